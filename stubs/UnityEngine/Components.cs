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
        public AudioClip() { }
        public AudioClip(string name) { this.name = name; }
        public float length => 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop, mute, playOnAwake = true;
        public bool isPlaying { get; private set; }
        /// <summary>The clip that was started last (Play or PlayOneShot).</summary>
        public AudioClip lastPlayed { get; private set; }
        public void Play() { isPlaying = true; lastPlayed = clip; }
        public void Play(ulong delay) => Play();
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip c) { lastPlayed = c; }
        public void PlayOneShot(AudioClip c, float volumeScale) { lastPlayed = c; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isStopped => !isPlaying;
        public bool loop;
        public void Play() => isPlaying = true;
        public void Play(bool withChildren) => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Stop(bool withChildren) => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void Clear() { }
        public void Emit(int count) { }
    }

    public class AnimationClip : Object
    {
        public AnimationClip() { }
        public AnimationClip(string name) { this.name = name; }
        public float length = 1f;
    }

    public class AnimationState
    {
        public string name;
        public float speed = 1f, time, weight = 1f;
        public AnimationClip clip;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        /// <summary>The clip name that was started last (Play or CrossFade).</summary>
        public string playing { get; private set; }
        public bool isPlaying => playing != null;
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState { name = name };
        public bool Play() { playing = clip?.name; return clip != null; }
        public bool Play(string name) { playing = name; return true; }
        public bool Play(string name, PlayMode mode) => Play(name);
        public void CrossFade(string name) => playing = name;
        public void CrossFade(string name, float fadeLength) => playing = name;
        public void CrossFade(string name, float fadeLength, PlayMode mode) => playing = name;
        public void Stop() => playing = null;
        public bool IsPlaying(string name) => playing == name;
        public void AddClip(AnimationClip c, string name) { this[name].clip = c; }
    }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public class Texture : Object
    {
        public Texture() { }
        public Texture(string name) { this.name = name; }
        public int width, height;
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;
        public Shader shader;
        public Material() { }
        public Material(Material source) { mainTexture = source.mainTexture; color = source.color; shader = source.shader; name = source.name; }
        public Material(Shader shader) { this.shader = shader; }
        public void SetColor(string property, Color c) { if (property == "_Color") color = c; }
        public Color GetColor(string property) => color;
        public void SetTexture(string property, Texture t) { if (property == "_MainTex") mainTexture = t; }
        public Texture GetTexture(string property) => mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] mats = { new Material() };
        [NonSerialized] bool ownMaterials;
        /// <summary>As in Unity, the first use of material(s) gives this renderer its own copies.</summary>
        public Material material { get => Own()[0]; set => Own()[0] = value; }
        public Material sharedMaterial { get => mats[0]; set => mats[0] = value; }
        public Material[] materials { get => Own(); set { mats = value; ownMaterials = true; } }
        Material[] Own()
        {
            if (!ownMaterials) { mats = mats.Select(m => m == null ? null : new Material(m)).ToArray(); ownMaterials = true; }
            return mats;
        }
        public Material[] sharedMaterials { get => mats; set => mats = value; }
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class TrailRenderer : Renderer { public float time = 1f; public void Clear() { } }
    public class LineRenderer : Renderer { }

    public enum LightShadows { None, Hard, Soft }
    public class Light : Behaviour
    {
        public LightShadows shadows;
        public float intensity = 1f;
        public Color color = Color.white;
    }

    /// <summary>A simple orthographic mapping: the view is 2·orthographicSize high, centred on the
    /// camera's x/y, with Screen's aspect.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic = true;
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f, farClipPlane = 1000f;
        public Color backgroundColor;
        public int cullingMask = -1;
        public float depth;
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
        public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
        public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        public Ray ScreenPointToRay(Vector3 s) => new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)), transform.forward);
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) : this(time, value, 0, 0) { }
        public Keyframe(float time, float value, float inTangent, float outTangent)
        { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }

    /// <summary>Evaluates its keys with cubic Hermite segments (Unity's tangents), clamped at the ends.</summary>
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public WrapMode preWrapMode, postWrapMode;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }
        public int length => keys.Length;
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1)
        {
            var s = (v1 - v0) / (t1 - t0);
            return new AnimationCurve(new Keyframe(t0, v0, 0, s), new Keyframe(t1, v1, s, 0));
        }
        public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) =>
            new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1));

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

    /// <summary>The game's Resources folder: assets that a host registers by path, else a text file
    /// that an assembly embeds as Resources/&lt;path&gt;.&lt;extension&gt; (as a TextAsset); null when neither.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static void Register(string path, Object asset) => assets[path] = asset;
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
        public static Object Load(string path, Type type) => Load(path);
    }

    public class TextAsset : Object
    {
        public string text;
        public TextAsset(string text) { this.text = text; }
        public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
    }
}
