// Stand-in for the Unity engine (not Unity itself): assets read from files under
// Application.dataPath, made by their extension, and the asset-side components.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Font : Object { }

    public class Sprite : Object { }

    public class TextAsset : Object
    {
        public byte[] bytes { get; internal set; }

        public string text
        {
            get { return System.Text.Encoding.UTF8.GetString(bytes); }
        }
    }

    public static class Resources
    {
        /// <summary>Loads Resources/&lt;path&gt;.* under Application.dataPath; null when there is none.</summary>
        public static Object Load(string path)
        {
            string full = Application.dataPath + "/Resources/" + path;
            string folder = Path.GetDirectoryName(full);
            if (!Directory.Exists(folder))
            {
                return null;
            }
            string file = Directory.GetFiles(folder, Path.GetFileName(full) + ".*").FirstOrDefault(f => !f.EndsWith(".meta"));
            return file == null ? null : AssetFile.Load(file);
        }
    }

    internal static class AssetFile
    {
        /// <summary>Fonts, images and text files become their asset type; anything else a plain Object.</summary>
        internal static Object Load(string file)
        {
            Object asset;
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".ttf":
                case ".otf":
                    // Fonts and sprites are empty objects in this stub; Unity's carry the glyphs
                    // or pixels read from the file.
                    asset = new Font();
                    break;
                case ".png":
                case ".jpg":
                    asset = new Sprite();
                    break;
                case ".txt":
                case ".lua":
                case ".json":
                case ".xml":
                case ".bytes":
                    asset = new TextAsset { bytes = File.ReadAllBytes(file) };
                    break;
                default:
                    asset = new Object();
                    break;
            }
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class ParticleSystem : Component
    {
        private float duration = 5f;
        private MinMaxCurve rate = 10f;
        private Burst[] bursts = new Burst[1];

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }

        // The modules write straight through to the particle system, as the engine's do.
        public struct MainModule
        {
            private readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }

            public float duration
            {
                get { return system.duration; }
                set { system.duration = value; }
            }
        }

        public struct EmissionModule
        {
            private readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }

            public MinMaxCurve rateOverTime
            {
                get { return system.rate; }
                set { system.rate = value; }
            }

            public void SetBurst(int index, Burst burst) { system.bursts[index] = burst; }
            public Burst GetBurst(int index) { return system.bursts[index]; }
        }

        public struct Burst
        {
            public float time;
            public MinMaxCurve count;

            public Burst(float time, MinMaxCurve count) { this.time = time; this.count = count; }
        }

        /// <summary>
        /// Holds a constant only; Unity's MinMaxCurve also has curve and random-between-values
        /// modes, which this stub cannot express.
        /// </summary>
        public struct MinMaxCurve
        {
            public float constant;

            public MinMaxCurve(float constant) { this.constant = constant; }

            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>Evaluates linearly between keys, holding the end values outside them.</summary>
    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        /// <summary>
        /// Keys here have no tangents. Unity's curves interpolate along each key's tangents, so
        /// they agree with this straight blend only where those tangents are linear.
        /// </summary>
        public float Evaluate(float time)
        {
            if (time <= keys[0].time)
            {
                return keys[0].value;
            }
            for (int i = 1; i < keys.Length; i++)
            {
                if (time <= keys[i].time)
                {
                    float t = (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
                    return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * t;
                }
            }
            return keys[keys.Length - 1].value;
        }
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color color, float time) { this.color = color; this.time = time; }
    }

    /// <summary>Blends linearly between colour keys, clamping outside them.</summary>
    public class Gradient
    {
        /// <summary>
        /// Starts with no keys, so Evaluate throws until keys are set, and alpha comes from the
        /// colour keys. Unity's Gradient starts as white and takes alpha from separate alpha keys.
        /// </summary>
        public GradientColorKey[] colorKeys = new GradientColorKey[0];

        public Color Evaluate(float time)
        {
            if (time <= colorKeys[0].time)
            {
                return colorKeys[0].color;
            }
            for (int i = 1; i < colorKeys.Length; i++)
            {
                if (time <= colorKeys[i].time)
                {
                    GradientColorKey from = colorKeys[i - 1], to = colorKeys[i];
                    return Color.Lerp(from.color, to.color, (time - from.time) / (to.time - from.time));
                }
            }
            return colorKeys[colorKeys.Length - 1].color;
        }
    }
}

namespace UnityEditor
{
    public static class AssetDatabase
    {
        /// <summary>Reads "Assets/…" as the same path under Application.dataPath; null when the file is missing.</summary>
        public static UnityEngine.Object LoadAssetAtPath(string assetPath, Type type)
        {
            string file = UnityEngine.Application.dataPath + assetPath.Substring("Assets".Length);
            UnityEngine.Object asset = File.Exists(file) ? UnityEngine.AssetFile.Load(file) : null;
            return type.IsInstanceOfType(asset) ? asset : null;
        }
    }
}
