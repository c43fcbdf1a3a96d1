/*
 * Registers Lua conversion delegates for a fixed set of Unity value types and enums, plus
 * BindingFlags and a few project enums, and declares the delegate shapes and log-level enum used
 * alongside them. Init hands each type a trio to the translator: a type-specific Push method, the
 * shared generic Get, and a type-specific Update method. The first eight registrations cover math
 * and geometry structs. The rest cover enums. The using directives for System.Reflection,
 * SceneManagement and UI exist so that BindingFlags, LoadSceneMode and CanvasUpdate can be named
 * unqualified in those registrations.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace XLua
{
    public partial class ObjectTranslator
    {
        private partial class IniterAdderUnityEngineVector2
        {
            /// <summary>
            /// Makes one RegisterPushAndGetAndUpdate call per type on the translator it is given,
            /// 55 in all, and each type appears only once. Adding a type means adding one line
            /// here, with its own Push and Update methods passed in the first and third slots. The
            /// type argument must match the type those two methods handle, or the call will not
            /// compile. luaenv is not read in this body.
            /// </summary>
            private static void Init(LuaEnv luaenv, ObjectTranslator translator)
            {
                // The unqualified translator.Get is a method group. For each call the compiler
                // infers the type argument of the one generic Get<T>(IntPtr, int, out T) from the
                // registered type, so a new line here needs no Get of its own.
                translator.RegisterPushAndGetAndUpdate<Vector2>(translator.PushUnityEngineVector2, translator.Get, translator.UpdateUnityEngineVector2);
                // The struct entries follow one pattern and differ only in the type argument and
                // the matching method names. For example, Vector3 pairs PushUnityEngineVector3
                // with UpdateUnityEngineVector3.
                translator.RegisterPushAndGetAndUpdate<Vector3>(translator.PushUnityEngineVector3, translator.Get, translator.UpdateUnityEngineVector3);
                translator.RegisterPushAndGetAndUpdate<Vector4>(translator.PushUnityEngineVector4, translator.Get, translator.UpdateUnityEngineVector4);
                translator.RegisterPushAndGetAndUpdate<Color>(translator.PushUnityEngineColor, translator.Get, translator.UpdateUnityEngineColor);
                translator.RegisterPushAndGetAndUpdate<Quaternion>(translator.PushUnityEngineQuaternion, translator.Get, translator.UpdateUnityEngineQuaternion);
                translator.RegisterPushAndGetAndUpdate<Ray>(translator.PushUnityEngineRay, translator.Get, translator.UpdateUnityEngineRay);
                translator.RegisterPushAndGetAndUpdate<Bounds>(translator.PushUnityEngineBounds, translator.Get, translator.UpdateUnityEngineBounds);
                translator.RegisterPushAndGetAndUpdate<Ray2D>(translator.PushUnityEngineRay2D, translator.Get, translator.UpdateUnityEngineRay2D);
                // From here on every entry is an enum. Each still gets its own Push and Update
                // pair, and the generic Get reads a Lua value back for that enum typed rather
                // than boxed.
                translator.RegisterPushAndGetAndUpdate<AudioType>(translator.PushUnityEngineAudioType, translator.Get, translator.UpdateUnityEngineAudioType);
                translator.RegisterPushAndGetAndUpdate<CameraType>(translator.PushUnityEngineCameraType, translator.Get, translator.UpdateUnityEngineCameraType);
                translator.RegisterPushAndGetAndUpdate<DeviceType>(translator.PushUnityEngineDeviceType, translator.Get, translator.UpdateUnityEngineDeviceType);
                translator.RegisterPushAndGetAndUpdate<EventType>(translator.PushUnityEngineEventType, translator.Get, translator.UpdateUnityEngineEventType);
                translator.RegisterPushAndGetAndUpdate<FogMode>(translator.PushUnityEngineFogMode, translator.Get, translator.UpdateUnityEngineFogMode);
                translator.RegisterPushAndGetAndUpdate<FocusType>(translator.PushUnityEngineFocusType, translator.Get, translator.UpdateUnityEngineFocusType);
                translator.RegisterPushAndGetAndUpdate<FontStyle>(translator.PushUnityEngineFontStyle, translator.Get, translator.UpdateUnityEngineFontStyle);
                translator.RegisterPushAndGetAndUpdate<ForceMode>(translator.PushUnityEngineForceMode, translator.Get, translator.UpdateUnityEngineForceMode);
                translator.RegisterPushAndGetAndUpdate<ForceMode2D>(translator.PushUnityEngineForceMode2D, translator.Get, translator.UpdateUnityEngineForceMode2D);
                translator.RegisterPushAndGetAndUpdate<FullScreenMode>(translator.PushUnityEngineFullScreenMode, translator.Get, translator.UpdateUnityEngineFullScreenMode);
                translator.RegisterPushAndGetAndUpdate<FullScreenMovieControlMode>(translator.PushUnityEngineFullScreenMovieControlMode, translator.Get, translator.UpdateUnityEngineFullScreenMovieControlMode);
                translator.RegisterPushAndGetAndUpdate<FullScreenMovieScalingMode>(translator.PushUnityEngineFullScreenMovieScalingMode, translator.Get, translator.UpdateUnityEngineFullScreenMovieScalingMode);
                // HideFlags is a flags enum in UnityEngine. A value of this type can be a bitwise
                // combination of named members, not just a single one.
                translator.RegisterPushAndGetAndUpdate<HideFlags>(translator.PushUnityEngineHideFlags, translator.Get, translator.UpdateUnityEngineHideFlags);
                translator.RegisterPushAndGetAndUpdate<HorizontalWrapMode>(translator.PushUnityEngineHorizontalWrapMode, translator.Get, translator.UpdateUnityEngineHorizontalWrapMode);
                translator.RegisterPushAndGetAndUpdate<ImagePosition>(translator.PushUnityEngineImagePosition, translator.Get, translator.UpdateUnityEngineImagePosition);
                translator.RegisterPushAndGetAndUpdate<KeyCode>(translator.PushUnityEngineKeyCode, translator.Get, translator.UpdateUnityEngineKeyCode);
                translator.RegisterPushAndGetAndUpdate<LightType>(translator.PushUnityEngineLightType, translator.Get, translator.UpdateUnityEngineLightType);
                translator.RegisterPushAndGetAndUpdate<LightShadows>(translator.PushUnityEngineLightShadows, translator.Get, translator.UpdateUnityEngineLightShadows);
                translator.RegisterPushAndGetAndUpdate<LogType>(translator.PushUnityEngineLogType, translator.Get, translator.UpdateUnityEngineLogType);
                translator.RegisterPushAndGetAndUpdate<LODFadeMode>(translator.PushUnityEngineLODFadeMode, translator.Get, translator.UpdateUnityEngineLODFadeMode);
                translator.RegisterPushAndGetAndUpdate<MeshTopology>(translator.PushUnityEngineMeshTopology, translator.Get, translator.UpdateUnityEngineMeshTopology);
                translator.RegisterPushAndGetAndUpdate<MixedLightingMode>(translator.PushUnityEngineMixedLightingMode, translator.Get, translator.UpdateUnityEngineMixedLightingMode);
                translator.RegisterPushAndGetAndUpdate<ParticleSystemSortMode>(translator.PushUnityEngineParticleSystemSortMode, translator.Get, translator.UpdateUnityEngineParticleSystemSortMode);
                translator.RegisterPushAndGetAndUpdate<PlayMode>(translator.PushUnityEnginePlayMode, translator.Get, translator.UpdateUnityEnginePlayMode);
                translator.RegisterPushAndGetAndUpdate<RenderMode>(translator.PushUnityEngineRenderMode, translator.Get, translator.UpdateUnityEngineRenderMode);
                translator.RegisterPushAndGetAndUpdate<RenderingPath>(translator.PushUnityEngineRenderingPath, translator.Get, translator.UpdateUnityEngineRenderingPath);
                translator.RegisterPushAndGetAndUpdate<RenderTextureFormat>(translator.PushUnityEngineRenderTextureFormat, translator.Get, translator.UpdateUnityEngineRenderTextureFormat);
                translator.RegisterPushAndGetAndUpdate<RenderTextureReadWrite>(translator.PushUnityEngineRenderTextureReadWrite, translator.Get, translator.UpdateUnityEngineRenderTextureReadWrite);
                translator.RegisterPushAndGetAndUpdate<RigidbodyType2D>(translator.PushUnityEngineRigidbodyType2D, translator.Get, translator.UpdateUnityEngineRigidbodyType2D);
                translator.RegisterPushAndGetAndUpdate<RotationDriveMode>(translator.PushUnityEngineRotationDriveMode, translator.Get, translator.UpdateUnityEngineRotationDriveMode);
                translator.RegisterPushAndGetAndUpdate<RuntimePlatform>(translator.PushUnityEngineRuntimePlatform, translator.Get, translator.UpdateUnityEngineRuntimePlatform);
                translator.RegisterPushAndGetAndUpdate<ScaleMode>(translator.PushUnityEngineScaleMode, translator.Get, translator.UpdateUnityEngineScaleMode);
                // LoadSceneMode comes from UnityEngine.SceneManagement. Its method names therefore
                // carry the longer SceneManagement prefix, not just UnityEngine.
                translator.RegisterPushAndGetAndUpdate<LoadSceneMode>(translator.PushUnityEngineSceneManagementLoadSceneMode, translator.Get, translator.UpdateUnityEngineSceneManagementLoadSceneMode);
                // SendMessageOptions is registered like any other enum here. A value read back is
                // typed as SendMessageOptions, not as a plain integer.
                translator.RegisterPushAndGetAndUpdate<SendMessageOptions>(translator.PushUnityEngineSendMessageOptions, translator.Get, translator.UpdateUnityEngineSendMessageOptions);
                translator.RegisterPushAndGetAndUpdate<ShadowQuality>(translator.PushUnityEngineShadowQuality, translator.Get, translator.UpdateUnityEngineShadowQuality);
                translator.RegisterPushAndGetAndUpdate<ShadowmaskMode>(translator.PushUnityEngineShadowmaskMode, translator.Get, translator.UpdateUnityEngineShadowmaskMode);
                translator.RegisterPushAndGetAndUpdate<Space>(translator.PushUnityEngineSpace, translator.Get, translator.UpdateUnityEngineSpace);
                translator.RegisterPushAndGetAndUpdate<SystemLanguage>(translator.PushUnityEngineSystemLanguage, translator.Get, translator.UpdateUnityEngineSystemLanguage);
                translator.RegisterPushAndGetAndUpdate<TextClipping>(translator.PushUnityEngineTextClipping, translator.Get, translator.UpdateUnityEngineTextClipping);
                translator.RegisterPushAndGetAndUpdate<TextureWrapMode>(translator.PushUnityEngineTextureWrapMode, translator.Get, translator.UpdateUnityEngineTextureWrapMode);
                translator.RegisterPushAndGetAndUpdate<WrapMode>(translator.PushUnityEngineWrapMode, translator.Get, translator.UpdateUnityEngineWrapMode);
                // CanvasUpdate lives in UnityEngine.UI. The UnityEngineUI prefix in its method
                // names mirrors that namespace.
                translator.RegisterPushAndGetAndUpdate<CanvasUpdate>(translator.PushUnityEngineUICanvasUpdate, translator.Get, translator.UpdateUnityEngineUICanvasUpdate);
                // BindingFlags is a flags enum from System.Reflection, so a value can combine
                // several members, for example Public together with Instance. Its methods use a
                // SystemReflection prefix, since it does not come from UnityEngine.
                translator.RegisterPushAndGetAndUpdate<BindingFlags>(translator.PushSystemReflectionBindingFlags, translator.Get, translator.UpdateSystemReflectionBindingFlags);
                // The Service qualifier is kept in the type argument. The Push and Update names
                // for this entry drop the UnityEngine prefix, so they follow the same naming as
                // the other non-Unity entries.
                translator.RegisterPushAndGetAndUpdate<Service.TcpStatus>(translator.PushServiceTcpStatus, translator.Get, translator.UpdateServiceTcpStatus);
                translator.RegisterPushAndGetAndUpdate<Service.NetMsgParseStatus>(translator.PushServiceNetMsgParseStatus, translator.Get, translator.UpdateServiceNetMsgParseStatus);
                // TweenType and TweenLoopType are named without a namespace. Their methods
                // therefore carry only the bare type name after Push and Update.
                translator.RegisterPushAndGetAndUpdate<TweenType>(translator.PushTweenType, translator.Get, translator.UpdateTweenType);
                translator.RegisterPushAndGetAndUpdate<TweenLoopType>(translator.PushTweenLoopType, translator.Get, translator.UpdateTweenLoopType);
            }
        }

        /// <summary>
        /// Untyped read delegate: it returns the value at stack position idx as object, so any
        /// value type comes back boxed. The caller must cast or unbox it to the expected type.
        /// </summary>
        public delegate object GetCSObject(IntPtr L, int idx);

        /// <summary>
        /// Typed counterpart of GetCSObject: the result is written to the out parameter as T, so a
        /// struct or enum such as Vector2 is delivered without boxing. The shared Get passed in
        /// Init fits this shape for each registered T.
        /// </summary>
        public delegate void GetFunc<T>(IntPtr L, int idx, out T val);

        /// <summary>
        /// The backing type is int, and the values rise from NO at 0 to ERROR at 3. A numeric
        /// comparison such as level &gt;= WARN therefore selects WARN and ERROR.
        /// </summary>
        internal enum LOGLEVEL : int
        {
            /// <summary>
            /// As the member with value 0, NO is what default(LOGLEVEL) and an unassigned LOGLEVEL
            /// field hold.
            /// </summary>
            NO = 0,
            INFO = 1,
            WARN = 2,
            ERROR = 3,
        }

        /// <summary>
        /// Untyped push delegate: the value arrives as object, so a struct passed through it is
        /// boxed before the delegate sees it.
        /// </summary>
        public delegate void PushCSObject(IntPtr L, object obj);

        /// <summary>
        /// Takes both a stack position idx and an object. It is the untyped shape that pairs with
        /// the Update methods, which are passed in the third slot of each registration in Init.
        /// </summary>
        public delegate void UpdateCSObject(IntPtr L, int idx, object obj);
    }
}
