// Stand-in for the Unity engine (not Unity itself): the engine enums that the binding code names.
namespace UnityEngine
{
    public enum AudioType { UNKNOWN, OGGVORBIS, WAV, MPEG }

    public enum CameraType { Game, SceneView, Preview }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public enum EventType { MouseDown, MouseUp, KeyDown, KeyUp }

    public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

    public enum FocusType { Passive = 1, Keyboard }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum ForceMode { Force, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public enum ForceMode2D { Force, Impulse }

    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

    public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

    public enum HideFlags { None, HideInHierarchy, HideInInspector, DontSaveInEditor = 4 }

    public enum HorizontalWrapMode { Wrap, Overflow }

    public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }

    /// <summary>
    /// Only these key codes exist here, at Unity's values; Unity's enum has many more.
    /// </summary>
    public enum KeyCode { None, Space = 32, Escape = 27, Alpha0 = 48, Alpha1 = 49, Keypad1 = 257, Keypad2 = 258 }

    public enum LightType { Spot, Directional, Point }

    public enum LightShadows { None, Hard, Soft }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public enum LODFadeMode { None, CrossFade, SpeedTree }

    public enum MeshTopology { Triangles, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

    public enum MixedLightingMode { IndirectOnly, Shadowmask = 2, Subtractive = 1 }

    public enum ParticleSystemSortMode { None, Distance, OldestInFront, YoungestInFront }

    public enum PlayMode { StopSameLayer, StopAll = 4 }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public enum RenderingPath { UsePlayerSettings = -1, VertexLit, Forward, DeferredLighting, DeferredShading }

    public enum RenderTextureFormat { ARGB32, Depth, ARGBHalf }

    public enum RenderTextureReadWrite { Default, Linear, sRGB }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public enum RotationDriveMode { XYAndZ, Slerp }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum ShadowQuality { Disable, HardOnly, All }

    public enum ShadowmaskMode { Shadowmask, DistanceShadowmask }

    public enum Space { World, Self }

    public enum SystemLanguage { Arabic = 1, Chinese = 6, English = 10, French = 14, Indonesian = 20, Portuguese = 28, Spanish = 34, Turkish = 37, Unknown = 43, ChineseSimplified = 40, ChineseTraditional = 41 }

    public enum TextClipping { Overflow, Clip }

    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>The one scene the host builds.</summary>
        public static Scene GetActiveScene()
        {
            // Always a scene named Main; Unity returns the scene that is actually loaded and
            // active.
            return new Scene { name = "Main" };
        }
    }
}
