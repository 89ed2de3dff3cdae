// Stand-ins for Unity's inert components and assets (audio, particles, animation, renderers,
// materials, textures, light, camera, AnimationCurve, Resources): they keep and report what the
// scripts set, and draw or play nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        /// <summary>The clip that was started last (Play or PlayOneShot).</summary>
        public AudioClip lastPlayed { get; private set; }
        public void Play() { lastPlayed = clip; }
        public void Play(ulong delay) => Play();
        public void PlayOneShot(AudioClip c) { lastPlayed = c; }
        public void PlayOneShot(AudioClip c, float volumeScale) { lastPlayed = c; }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }

    public class AnimationClip : Object
    {
        public AnimationClip(string name) { this.name = name; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip name that was started last (CrossFade).</summary>
        public string playing { get; private set; }
        public void CrossFade(string name, float fadeLength) => playing = name;
    }

    public class Texture : Object
    {
        public Texture() { }
        public Texture(string name) { this.name = name; }
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Material() { }
        public Material(Material source) { mainTexture = source.mainTexture; name = source.name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat = new Material();
        [NonSerialized] bool ownMaterial;
        /// <summary>As in Unity, the first use of material gives this renderer its own copy.</summary>
        public Material material
        {
            get { if (!ownMaterial) { mat = mat == null ? null : new Material(mat); ownMaterial = true; } return mat; }
            set { mat = value; ownMaterial = true; }
        }
    }
    public class MeshRenderer : Renderer { }

    public enum LightShadows { None, Hard, Soft }
    public class Light : Behaviour
    {
        public LightShadows shadows;
    }

    /// <summary>A simple orthographic mapping: the view is 2·orthographicSize high, centred on the
    /// camera's x/y, with Screen's aspect.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public static Camera main { get { var go = GameObject.FindWithTag("MainCamera"); return go != null ? go.GetComponent<Camera>() : null; } }
        public float aspect => (float)Screen.width / Screen.height;
        float HalfWidth => orthographicSize * aspect;

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var local = transform.InverseTransformPoint(p);
            return new Vector3(local.x / (2 * HalfWidth) + 0.5f, local.y / (2 * orthographicSize) + 0.5f, local.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) =>
            transform.TransformPoint(new Vector3((v.x - 0.5f) * 2 * HalfWidth, (v.y - 0.5f) * 2 * orthographicSize, v.z));
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value, float inTangent, float outTangent)
        { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    /// <summary>Evaluates its keys with cubic Hermite segments (Unity's tangents), clamped at the ends.</summary>
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }

        public float Evaluate(float t)
        {
            if (keys.Length == 0) return 0;
            if (t <= keys[0].time) return keys[0].value;
            var last = keys[keys.Length - 1];
            if (t >= last.time) return last.value;
            int i = 0;
            while (keys[i + 1].time < t) i++;
            Keyframe a = keys[i], b = keys[i + 1];
            var dt = b.time - a.time;
            var s = (t - a.time) / dt;
            float s2 = s * s, s3 = s2 * s;
            return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent
                 + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
        }
    }

    /// <summary>The game's Resources folder: a text file that an assembly embeds as
    /// Resources/&lt;path&gt;.&lt;extension&gt; (as a TextAsset), loaded once; null when there is none.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static Object Load(string path)
        {
            if (assets.TryGetValue(path, out var a)) return a;
            var suffix = ".Resources." + path.Replace('/', '.') + ".";
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic) continue;
                var res = asm.GetManifestResourceNames().FirstOrDefault(n => n.Contains(suffix) && n.IndexOf('.', n.IndexOf(suffix) + suffix.Length) < 0);
                if (res == null) continue;
                using (var reader = new System.IO.StreamReader(asm.GetManifestResourceStream(res)))
                    return assets[path] = new TextAsset(reader.ReadToEnd()) { name = path };
            }
            return null;
        }
        public static T Load<T>(string path) where T : Object => Load(path) as T;
    }

    public class TextAsset : Object
    {
        public string text;
        public TextAsset(string text) { this.text = text; }
    }
}
