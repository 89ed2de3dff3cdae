// Stand-in for the Unity player loop: the host (example/ or a test) registers scenes and runs
// frames; this class keeps the objects, calls the scripts' message methods as Unity does, and runs
// Invoke, coroutines, Destroy and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> pendingDestroy = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
        static string pendingScene;
        static bool building;
        static long invokeOrder;

        /// <summary>The path of the scene that was loaded last.</summary>
        public static string ActiveScene { get; private set; } = "";
        public static int FrameCount { get; private set; }

        class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public double time;
            public float rate;
            public long order;
        }

        /// <summary>Forgets every object, scene, pending call and timer (for tests).</summary>
        public static void Reset()
        {
            foreach (var go in objects)
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            objects.Clear();
            scenes.Clear();
            invokes.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            pendingScene = null;
            building = false;
            ActiveScene = "";
            FrameCount = 0;
            Time.Reset();
            Input.Reset();
            Physics.Reset();
            Application.Reset();
        }

        public static void RegisterScene(string path, Action build) => scenes[path] = build;

        /// <summary>A GameObject that lives outside the scene, as a prefab asset does: it gets no
        /// messages and is not found; Instantiate makes live copies of it.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        internal static void Register(GameObject go) => objects.Add(go);
        internal static IEnumerable<GameObject> Objects() => objects.Where(g => !g.destroyed);

        // ---------------------------------------------------------------- scenes
        internal static void RequestScene(string name) => pendingScene = name;

        /// <summary>Loads a scene at once (the host's first scene); scripts' loads wait for the frame end.</summary>
        public static void LoadScene(string name)
        {
            var key = scenes.ContainsKey(name) ? name : scenes.Keys.FirstOrDefault(k => LastPart(k) == LastPart(name));
            if (key == null)
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (var go in objects.ToList())
                if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad && !go.isPrefab) DestroyNow(go);
            pendingDestroy.RemoveAll(p => p.Key.destroyed);
            Physics.Reset();
            ActiveScene = key;
            Debug.Log("Loaded scene " + key);
            building = true;
            try { scenes[key](); }
            finally { building = false; }
            AwakenAll();
        }

        internal static string LastPart(string path) => path.Substring(path.LastIndexOf('/') + 1);

        // ---------------------------------------------------------------- frames
        /// <summary>Runs one frame: Start, FixedUpdate and physics, Update, Invoke, coroutines,
        /// LateUpdate, then the frame end (destroys, scene load).</summary>
        public static void Frame()
        {
            FrameCount++;
            Time.Advance();
            ForEachBehaviour(mb => { if (!mb.started) { mb.started = true; CallStart(mb); } }, false);
            if (Time.timeScale > 0)
            {
                // FixedUpdate and the physics step run exactly once per frame here, by the frame's
                // deltaTime; Unity runs them on the fixed timestep, zero or several times per
                // frame as time requires.
                ForEachBehaviour(mb => Call(mb, "FixedUpdate"), true);
                Physics.Step(Time.deltaTime);
            }
            ForEachBehaviour(mb => Call(mb, "Update"), true);
            RunInvokes();
            RunCoroutines();
            ForEachBehaviour(mb => Call(mb, "LateUpdate"), true);
            Input.EndFrame();
            EndOfFrame();
        }

        /// <summary>Runs frames until the given game-time span has passed (at time scale 1).</summary>
        public static void Run(float seconds)
        {
            var frames = (int)Math.Round(seconds / Time.fixedDeltaTime);
            for (int i = 0; i < frames; i++) Frame();
        }

        static void EndOfFrame()
        {
            var due = pendingDestroy.Where(p => p.Value <= Time.timeAsDouble).ToList();
            foreach (var p in due)
            {
                pendingDestroy.Remove(p);
                if (!p.Key.destroyed) DestroyNow(p.Key);
            }
            if (pendingScene != null)
            {
                var s = pendingScene;
                pendingScene = null;
                LoadScene(s);
            }
        }

        static void ForEachBehaviour(Action<MonoBehaviour> act, bool startedOnly)
        {
            foreach (var go in objects.ToList())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (var c in go.components.ToList())
                {
                    if (c is MonoBehaviour mb && !mb.destroyed && mb.awoken && mb.enabled && go.activeInHierarchy && (!startedOnly || mb.started))
                        act(mb);
                }
            }
        }

        static void CallStart(MonoBehaviour mb)
        {
            var m = FindMethod(mb.GetType(), "Start", 0);
            if (m == null) return;
            var r = Invoke(mb, m, null);
            if (r is IEnumerator e) StartCoroutine(mb, e);
        }

        // ---------------------------------------------------------------- life cycle
        static void AwakenAll()
        {
            foreach (var go in objects.ToList())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (var c in go.components.ToList()) Awaken(c);
        }

        internal static void Awaken(Component c)
        {
            if (building || !(c is MonoBehaviour mb) || mb.awoken || mb.destroyed) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void Activated(GameObject go)
        {
            if (building) return;
            foreach (var t in go.transform.SelfAndDescendants().ToList())
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (var c in t.gameObject.components.ToList())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    if (!mb.awoken) Awaken(mb);
                    else if (mb.enabled) Call(mb, "OnEnable");
                }
            }
        }

        internal static void Deactivating(GameObject go)
        {
            foreach (var t in go.transform.SelfAndDescendants())
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (var c in t.gameObject.components.ToList())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    StopCoroutines(mb, x => true);
                    if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                }
            }
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            if (!(b is MonoBehaviour mb) || building) return;
            if (!mb.awoken) { Awaken(mb); return; }
            Call(mb, enabled ? "OnEnable" : "OnDisable");
        }

        internal static void ScheduleDestroy(Object obj, float t) =>
            pendingDestroy.Add(new KeyValuePair<Object, double>(obj, Time.timeAsDouble + Math.Max(0, t)));

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivating(go);
                foreach (var t in go.transform.SelfAndDescendants().Reverse().ToList())
                {
                    foreach (var c in t.gameObject.components.ToList()) Retire(c);
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                go.transform.parentValue?.children.Remove(go.transform);
                go.transform.parentValue = null;
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb && mb.enabled && mb.awoken && c.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                Retire(c);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void Retire(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb)
            {
                if (mb.awoken) Call(mb, "OnDestroy");
                invokes.RemoveAll(i => i.target == mb);
                StopCoroutines(mb, x => true);
            }
            c.destroyed = true;
        }

        // ---------------------------------------------------------------- messages
        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            var key = (type, name, args);
            if (methodCache.TryGetValue(key, out var found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args && !m.IsGenericMethodDefinition);
            if (found == null && args == 0)
                for (var t = type; t != null && found == null; t = t.BaseType)
                    found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 1 && m.GetParameters()[0].IsOptional);
            methodCache[key] = found;
            return found;
        }

        /// <summary>Calls a message method if the script has it; an exception is logged and the frame goes on.</summary>
        internal static bool Call(MonoBehaviour mb, string name, object arg = null, bool withArg = false)
        {
            var m = FindMethod(mb.GetType(), name, withArg ? 1 : 0) ?? (withArg ? FindMethod(mb.GetType(), name, 0) : null);
            if (m == null) return false;
            var ps = m.GetParameters();
            var args = ps.Length == 0 ? null : new[] { withArg ? arg : Type.Missing };
            var r = Invoke(mb, m, args);
            // Any message whose name starts with On and that returns an IEnumerator is run as a
            // coroutine here, OnEnable and OnDisable included; Unity's documentation says those
            // two cannot be coroutines.
            if (r is IEnumerator e && (name.StartsWith("On") || name == "Start") && mb.gameObject.activeInHierarchy) StartCoroutine(mb, e);
            return true;
        }

        static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        internal static void SendMessage(GameObject go, string name, object value, SendMessageOptions options, bool broadcast)
        {
            var received = false;
            var targets = broadcast ? go.transform.SelfAndDescendants().Select(t => t.gameObject) : new[] { go };
            foreach (var g in targets.ToList())
            {
                if (!g.activeInHierarchy) continue;
                foreach (var c in g.components.ToList())
                    if (c is MonoBehaviour mb && !mb.destroyed)
                        received |= Call(mb, name, value, value != null);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        /// <summary>Delivers an engine message (OnTriggerEnter, OnApplicationPause, ...) to every script of an object.</summary>
        public static void Message(GameObject go, string name, object arg = null, bool withArg = false)
        {
            foreach (var c in go.components.ToList())
                if (c is MonoBehaviour mb && !mb.destroyed && mb.awoken) Call(mb, name, arg, withArg);
        }

        /// <summary>Delivers an engine message to every script of every active object.</summary>
        public static void MessageAll(string name, object arg = null, bool withArg = false)
        {
            foreach (var go in objects.ToList())
                if (!go.destroyed && go.activeInHierarchy) Message(go, name, arg, withArg);
        }

        // ---------------------------------------------------------------- Invoke
        internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
        {
            if (FindMethod(mb.GetType(), name, 0) == null)
            {
                Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
                return;
            }
            invokes.Add(new InvokeEntry { target = mb, method = name, time = Time.timeAsDouble + time, rate = rate, order = invokeOrder++ });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name) =>
            invokes.RemoveAll(i => i.target == mb && (name == null || i.method == name));

        static void RunInvokes()
        {
            var now = Time.timeAsDouble + 1e-6;
            foreach (var e in invokes.Where(i => i.time <= now).OrderBy(i => i.time).ThenBy(i => i.order).ToList())
            {
                for (int n = 0; n < 100 && invokes.Contains(e) && e.time <= now; n++)
                {
                    if (e.rate > 0) e.time += e.rate; else invokes.Remove(e);
                    if (e.target.destroyed) { invokes.Remove(e); break; }
                    Call(e.target, e.method);
                    if (e.rate <= 0) break;
                }
            }
        }

        // ---------------------------------------------------------------- coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            // A null routine returns null here with no error; Unity's StartCoroutine throws a
            // NullReferenceException for it.
            if (routine == null) return null;
            if (!mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = mb };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines.Where(c => c.owner == mb && which(c)).ToList())
            {
                c.done = true;
                coroutines.Remove(c);
            }
        }

        static void RunCoroutines()
        {
            var now = Time.timeAsDouble + 1e-6;
            foreach (var c in coroutines.ToList())
            {
                if (c.done || c.owner.destroyed) { coroutines.Remove(c); c.done = true; continue; }
                if (c.lastFrame == FrameCount) continue;
                if (c.waitFor != null && !c.waitFor.done) continue;
                if (c.waitUntil > now) continue;
                Advance(c);
            }
        }

        static void Advance(Coroutine c)
        {
            c.lastFrame = FrameCount;
            c.waitFor = null;
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); moved = false; c.stack.Clear(); }
                if (!moved)
                {
                    if (c.stack.Count > 0) c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; coroutines.Remove(c); }
                    continue;
                }
                switch (top.Current)
                {
                    case WaitForSeconds w: c.waitUntil = Time.timeAsDouble + w.seconds; return;
                    case Coroutine other: c.waitFor = other; return;
                    case IEnumerator nested: c.stack.Push(nested); continue;
                    default: return;
                }
            }
        }

        // ---------------------------------------------------------------- Instantiate
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            var sourceRoot = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var root = CopyHierarchy(sourceRoot.transform, map);
            root.name = sourceRoot.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
            var rt = root.transform;
            if (parent != null)
            {
                rt.parentValue = parent;
                parent.children.Add(rt);
            }
            if (position.HasValue) rt.position = position.Value;
            if (rotation.HasValue) rt.rotation = rotation.Value;
            root.isPrefab = false;
            if (root.activeInHierarchy) Activated(root);
            return map[original];
        }

        static GameObject CopyHierarchy(Transform src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.gameObject.name, true) { tag = src.gameObject.tag, layer = src.gameObject.layer };
            if (!src.gameObject.activeSelf) go.SetActive(false);
            map[src.gameObject] = go;
            var t = go.transform;
            map[src] = t;
            t.localPosition = src.localPosition;
            t.localRotation = src.localRotation;
            t.localScale = src.localScale;
            foreach (var c in src.gameObject.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (var child in src.children)
            {
                var cg = CopyHierarchy(child, map);
                cg.isPrefab = false;
                cg.transform.parentValue = t;
                t.children.Add(cg.transform);
            }
            return go;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            var engineType = typeof(Object).Assembly;
            for (var t = src.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || f.IsLiteral) continue;
                    // Every public script field is copied whatever its type, so a public
                    // Dictionary or interface-typed field carries over too; Unity copies only
                    // fields of types it can serialize and leaves the rest as the clone's
                    // constructor set them.
                    if (t.Assembly != engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(dst, MapValue(f.GetValue(src), map));
                }
            }
        }

        static object MapValue(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return o.destroyed ? null : map.TryGetValue(o, out var m) ? m : o;
            if (v is Array a && !a.GetType().GetElementType().IsValueType)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(MapValue(copy.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var item in list) copy.Add(MapValue(item, map));
                return copy;
            }
            // Arrays of value types and any other class instances also arrive here, so the clone's
            // field points at the very same array or instance as the original's; Unity's
            // Instantiate gives the clone its own copy of a serialized array or of a Serializable
            // class value.
            return v;
        }
    }
}
