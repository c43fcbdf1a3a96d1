// Generated binding code of this project: the typed push and update routines that
// IniterAdderUnityEngineVector2.Init registers and the wraps call, and the one generic Get.
using System;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class ObjectTranslator
    {
        /// <summary>
        /// Creating this instance when ObjectTranslator's static fields are initialized runs
        /// IniterAdderUnityEngineVector2's static constructor. Without this field, Init would only
        /// be added if other code touched that class.
        /// </summary>
        static IniterAdderUnityEngineVector2 s_IniterAdderUnityEngineVector2_dumb_obj = new IniterAdderUnityEngineVector2();

        private partial class IniterAdderUnityEngineVector2
        {
            /// <summary>
            /// The runtime runs a static constructor at most once per AppDomain, so Init is added
            /// to LuaEnv's initers only once, however many instances exist.
            /// </summary>
            static IniterAdderUnityEngineVector2()
            {
                LuaEnv.AddIniter(Init);
            }
        }

        /// <summary>
        /// Reads any registered type: value types and enums come back typed, nil as their default.
        /// </summary>
        public void Get<T>(RealStatePtr L, int index, out T val)
        {
            // ToType converts the Lua value at index toward typeof(T). The cast then unboxes a
            // value type or enum, and it throws InvalidCastException if ToType returns an object
            // of another type.
            object obj = ToType(L, index, typeof(T));
            // A null from ToType becomes default(T): 0 for an int or enum, (0, 0) for a Vector2,
            // and null for a reference type.
            val = obj == null ? default(T) : (T)obj;
        }

        /// <summary>
        /// Every Push in this class hands val unchanged to PushObject, and every Update hands index
        /// and val to UpdateObject. The pairs differ only in parameter type, so supporting one more
        /// type means adding one more pair of the same two one-line methods.
        /// </summary>
        public void PushUnityEngineVector2(RealStatePtr L, UnityEngine.Vector2 val)
        {
            PushObject(L, val);
        }

        /// <summary>
        /// Vector2 is a struct passed by value, so val is the caller's copy. Changes the caller
        /// makes to its own variable after this call do not reach the Lua side through it.
        /// </summary>
        public void UpdateUnityEngineVector2(RealStatePtr L, int index, UnityEngine.Vector2 val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineVector3(RealStatePtr L, UnityEngine.Vector3 val)
        {
            PushObject(L, val);
        }

        /// <summary>
        /// index is a Lua stack index. By Lua convention, 1 is the bottom slot and -1 the topmost.
        /// </summary>
        public void UpdateUnityEngineVector3(RealStatePtr L, int index, UnityEngine.Vector3 val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineVector4(RealStatePtr L, UnityEngine.Vector4 val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineVector4(RealStatePtr L, int index, UnityEngine.Vector4 val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// Color holds r, g, b and a as floats from 0 to 1, so opaque red is (1, 0, 0, 1), not the
        /// 0 to 255 scale of Color32, which has no pair here.
        /// </summary>
        public void PushUnityEngineColor(RealStatePtr L, UnityEngine.Color val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineColor(RealStatePtr L, int index, UnityEngine.Color val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// A Quaternion holds the x, y, z and w of a rotation, not Euler angles. The identity
        /// rotation is (0, 0, 0, 1).
        /// </summary>
        public void PushUnityEngineQuaternion(RealStatePtr L, UnityEngine.Quaternion val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineQuaternion(RealStatePtr L, int index, UnityEngine.Quaternion val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// Unity's Ray constructor normalizes the direction, so a Ray built with direction (0, 0,
        /// 2) carries (0, 0, 1) through this pair.
        /// </summary>
        public void PushUnityEngineRay(RealStatePtr L, UnityEngine.Ray val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRay(RealStatePtr L, int index, UnityEngine.Ray val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// Bounds stores a center and extents, which are half the size, so a box of size (2, 2, 2)
        /// at the origin has extents (1, 1, 1).
        /// </summary>
        public void PushUnityEngineBounds(RealStatePtr L, UnityEngine.Bounds val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineBounds(RealStatePtr L, int index, UnityEngine.Bounds val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineRay2D(RealStatePtr L, UnityEngine.Ray2D val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRay2D(RealStatePtr L, int index, UnityEngine.Ray2D val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// From here on, every pair carries an enum rather than a struct. val keeps its enum type
        /// at the call, and Get&lt;T&gt; with the same T reads it back typed.
        /// </summary>
        public void PushUnityEngineAudioType(RealStatePtr L, UnityEngine.AudioType val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineAudioType(RealStatePtr L, int index, UnityEngine.AudioType val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineCameraType(RealStatePtr L, UnityEngine.CameraType val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineCameraType(RealStatePtr L, int index, UnityEngine.CameraType val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineDeviceType(RealStatePtr L, UnityEngine.DeviceType val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineDeviceType(RealStatePtr L, int index, UnityEngine.DeviceType val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineEventType(RealStatePtr L, UnityEngine.EventType val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineEventType(RealStatePtr L, int index, UnityEngine.EventType val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineFogMode(RealStatePtr L, UnityEngine.FogMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineFogMode(RealStatePtr L, int index, UnityEngine.FogMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineFocusType(RealStatePtr L, UnityEngine.FocusType val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineFocusType(RealStatePtr L, int index, UnityEngine.FocusType val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineFontStyle(RealStatePtr L, UnityEngine.FontStyle val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineFontStyle(RealStatePtr L, int index, UnityEngine.FontStyle val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// ForceMode's numbers do not follow declaration order: Force 0, Impulse 1, VelocityChange
        /// 2, Acceleration 5.
        /// </summary>
        public void PushUnityEngineForceMode(RealStatePtr L, UnityEngine.ForceMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineForceMode(RealStatePtr L, int index, UnityEngine.ForceMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineForceMode2D(RealStatePtr L, UnityEngine.ForceMode2D val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineForceMode2D(RealStatePtr L, int index, UnityEngine.ForceMode2D val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineFullScreenMode(RealStatePtr L, UnityEngine.FullScreenMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineFullScreenMode(RealStatePtr L, int index, UnityEngine.FullScreenMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineFullScreenMovieControlMode(RealStatePtr L, UnityEngine.FullScreenMovieControlMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineFullScreenMovieControlMode(RealStatePtr L, int index, UnityEngine.FullScreenMovieControlMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineFullScreenMovieScalingMode(RealStatePtr L, UnityEngine.FullScreenMovieScalingMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineFullScreenMovieScalingMode(RealStatePtr L, int index, UnityEngine.FullScreenMovieScalingMode val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// HideFlags is a [Flags] enum, so one val may combine several members. For example,
        /// DontSave is DontSaveInEditor 4 | DontSaveInBuild 16 | DontUnloadUnusedAsset 32 = 52.
        /// </summary>
        public void PushUnityEngineHideFlags(RealStatePtr L, UnityEngine.HideFlags val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineHideFlags(RealStatePtr L, int index, UnityEngine.HideFlags val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineHorizontalWrapMode(RealStatePtr L, UnityEngine.HorizontalWrapMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineHorizontalWrapMode(RealStatePtr L, int index, UnityEngine.HorizontalWrapMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineImagePosition(RealStatePtr L, UnityEngine.ImagePosition val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineImagePosition(RealStatePtr L, int index, UnityEngine.ImagePosition val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// KeyCode's letter members equal the lowercase ASCII codes, so KeyCode.A is 97 whenever a
        /// script meets it as a number.
        /// </summary>
        public void PushUnityEngineKeyCode(RealStatePtr L, UnityEngine.KeyCode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineKeyCode(RealStatePtr L, int index, UnityEngine.KeyCode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineLightType(RealStatePtr L, UnityEngine.LightType val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineLightType(RealStatePtr L, int index, UnityEngine.LightType val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineLightShadows(RealStatePtr L, UnityEngine.LightShadows val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineLightShadows(RealStatePtr L, int index, UnityEngine.LightShadows val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// LogType is ordered Error 0, Assert 1, Warning 2, Log 3, Exception 4, so its numbers do
        /// not rise with severity.
        /// </summary>
        public void PushUnityEngineLogType(RealStatePtr L, UnityEngine.LogType val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineLogType(RealStatePtr L, int index, UnityEngine.LogType val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineLODFadeMode(RealStatePtr L, UnityEngine.LODFadeMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineLODFadeMode(RealStatePtr L, int index, UnityEngine.LODFadeMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineMeshTopology(RealStatePtr L, UnityEngine.MeshTopology val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineMeshTopology(RealStatePtr L, int index, UnityEngine.MeshTopology val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineMixedLightingMode(RealStatePtr L, UnityEngine.MixedLightingMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineMixedLightingMode(RealStatePtr L, int index, UnityEngine.MixedLightingMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineParticleSystemSortMode(RealStatePtr L, UnityEngine.ParticleSystemSortMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineParticleSystemSortMode(RealStatePtr L, int index, UnityEngine.ParticleSystemSortMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEnginePlayMode(RealStatePtr L, UnityEngine.PlayMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEnginePlayMode(RealStatePtr L, int index, UnityEngine.PlayMode val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// RenderMode is the Canvas mode: ScreenSpaceOverlay 0, ScreenSpaceCamera 1, WorldSpace 2.
        /// </summary>
        public void PushUnityEngineRenderMode(RealStatePtr L, UnityEngine.RenderMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRenderMode(RealStatePtr L, int index, UnityEngine.RenderMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineRenderingPath(RealStatePtr L, UnityEngine.RenderingPath val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRenderingPath(RealStatePtr L, int index, UnityEngine.RenderingPath val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineRenderTextureFormat(RealStatePtr L, UnityEngine.RenderTextureFormat val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRenderTextureFormat(RealStatePtr L, int index, UnityEngine.RenderTextureFormat val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineRenderTextureReadWrite(RealStatePtr L, UnityEngine.RenderTextureReadWrite val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRenderTextureReadWrite(RealStatePtr L, int index, UnityEngine.RenderTextureReadWrite val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// RigidbodyType2D has Dynamic 0, Kinematic 1 and Static 2.
        /// </summary>
        public void PushUnityEngineRigidbodyType2D(RealStatePtr L, UnityEngine.RigidbodyType2D val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRigidbodyType2D(RealStatePtr L, int index, UnityEngine.RigidbodyType2D val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineRotationDriveMode(RealStatePtr L, UnityEngine.RotationDriveMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRotationDriveMode(RealStatePtr L, int index, UnityEngine.RotationDriveMode val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineRuntimePlatform(RealStatePtr L, UnityEngine.RuntimePlatform val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineRuntimePlatform(RealStatePtr L, int index, UnityEngine.RuntimePlatform val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineScaleMode(RealStatePtr L, UnityEngine.ScaleMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineScaleMode(RealStatePtr L, int index, UnityEngine.ScaleMode val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// Method names join the namespace and the type name with the dots removed, so
        /// UnityEngine.SceneManagement.LoadSceneMode gives
        /// PushUnityEngineSceneManagementLoadSceneMode. LoadSceneMode itself has Single 0, which
        /// unloads the open scenes, and Additive 1, which keeps them.
        /// </summary>
        public void PushUnityEngineSceneManagementLoadSceneMode(RealStatePtr L, UnityEngine.SceneManagement.LoadSceneMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineSceneManagementLoadSceneMode(RealStatePtr L, int index, UnityEngine.SceneManagement.LoadSceneMode val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// SendMessageOptions has RequireReceiver 0, under which Unity logs an error when no
        /// receiver exists, and DontRequireReceiver 1.
        /// </summary>
        public void PushUnityEngineSendMessageOptions(RealStatePtr L, UnityEngine.SendMessageOptions val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineSendMessageOptions(RealStatePtr L, int index, UnityEngine.SendMessageOptions val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineShadowQuality(RealStatePtr L, UnityEngine.ShadowQuality val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineShadowQuality(RealStatePtr L, int index, UnityEngine.ShadowQuality val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineShadowmaskMode(RealStatePtr L, UnityEngine.ShadowmaskMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineShadowmaskMode(RealStatePtr L, int index, UnityEngine.ShadowmaskMode val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// Space has World 0 and Self 1.
        /// </summary>
        public void PushUnityEngineSpace(RealStatePtr L, UnityEngine.Space val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineSpace(RealStatePtr L, int index, UnityEngine.Space val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineSystemLanguage(RealStatePtr L, UnityEngine.SystemLanguage val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineSystemLanguage(RealStatePtr L, int index, UnityEngine.SystemLanguage val)
        {
            UpdateObject(L, index, val);
        }

        public void PushUnityEngineTextClipping(RealStatePtr L, UnityEngine.TextClipping val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineTextClipping(RealStatePtr L, int index, UnityEngine.TextClipping val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// TextureWrapMode has Repeat 0, Clamp 1, Mirror 2 and MirrorOnce 3.
        /// </summary>
        public void PushUnityEngineTextureWrapMode(RealStatePtr L, UnityEngine.TextureWrapMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineTextureWrapMode(RealStatePtr L, int index, UnityEngine.TextureWrapMode val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// WrapMode has Default 0, Once 1, Loop 2, PingPong 4 and ClampForever 8. Clamp shares 1
        /// with Once, so a value of 1 cannot tell those two apart.
        /// </summary>
        public void PushUnityEngineWrapMode(RealStatePtr L, UnityEngine.WrapMode val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineWrapMode(RealStatePtr L, int index, UnityEngine.WrapMode val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// CanvasUpdate has Prelayout 0, Layout 1, PostLayout 2, PreRender 3 and LatePreRender 4,
        /// with MaxUpdateValue 5 as a count rather than a stage. This type also has a wrap
        /// registered in XLua_Gen_Initer_Register__.
        /// </summary>
        public void PushUnityEngineUICanvasUpdate(RealStatePtr L, UnityEngine.UI.CanvasUpdate val)
        {
            PushObject(L, val);
        }

        public void UpdateUnityEngineUICanvasUpdate(RealStatePtr L, int index, UnityEngine.UI.CanvasUpdate val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// BindingFlags is a [Flags] enum, so this pair can carry a combination such as Instance 4
        /// | Public 16 = 20 as one value.
        /// </summary>
        public void PushSystemReflectionBindingFlags(RealStatePtr L, System.Reflection.BindingFlags val)
        {
            PushObject(L, val);
        }

        public void UpdateSystemReflectionBindingFlags(RealStatePtr L, int index, System.Reflection.BindingFlags val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// TcpStatus, NetMsgParseStatus, TweenType and TweenLoopType also get a wrap through
        /// DelayWrapLoader in XLua_Gen_Initer_Register__. Renaming any of them means changing both
        /// files.
        /// </summary>
        public void PushServiceTcpStatus(RealStatePtr L, Service.TcpStatus val)
        {
            PushObject(L, val);
        }

        public void UpdateServiceTcpStatus(RealStatePtr L, int index, Service.TcpStatus val)
        {
            UpdateObject(L, index, val);
        }

        public void PushServiceNetMsgParseStatus(RealStatePtr L, Service.NetMsgParseStatus val)
        {
            PushObject(L, val);
        }

        public void UpdateServiceNetMsgParseStatus(RealStatePtr L, int index, Service.NetMsgParseStatus val)
        {
            UpdateObject(L, index, val);
        }

        /// <summary>
        /// The Tween enums are in the global namespace, so their method names carry no namespace
        /// prefix, and the name is PushTweenType.
        /// </summary>
        public void PushTweenType(RealStatePtr L, TweenType val)
        {
            PushObject(L, val);
        }

        public void UpdateTweenType(RealStatePtr L, int index, TweenType val)
        {
            UpdateObject(L, index, val);
        }

        public void PushTweenLoopType(RealStatePtr L, TweenLoopType val)
        {
            PushObject(L, val);
        }

        public void UpdateTweenLoopType(RealStatePtr L, int index, TweenLoopType val)
        {
            UpdateObject(L, index, val);
        }
    }
}
