// Stand-in for the Unity engine: the part of the engine that runs the game. The host (the example
// and the tests) registers the levels and their builders, builds objects, registers what
// Resources.Load returns and steps frames; the engine keeps the objects, calls the scripts'
// messages, runs coroutines, destroys objects and loads levels at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public Coroutine handle = new Coroutine();
            public int frame;
            public double until;
            public Coroutine waitFor;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static readonly List<string> levels = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
        static List<Routine> routines = new List<Routine>();
        static List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        static bool building;
        internal static string pendingLevel;
        internal static double time;
        internal static int frame;

        static GameObject floor;

        /// <summary>
        /// The flat ground at y = 0 that CharacterController.Move stands on; the host may give it
        /// another name or layer.
        /// </summary>
        public static GameObject Floor
        {
            get { return floor ?? (floor = Prefab("Floor")); }
        }

        /// <summary>
        /// Set by Application.Quit.
        /// </summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>
        /// Adds a level in build order, with the builder that makes its objects. Level names match
        /// without regard to case.
        /// </summary>
        public static void RegisterLevel(string name, Action builder)
        {
            if (!builders.ContainsKey(name))
                levels.Add(name);
            builders[name] = builder;
        }

        public static void RegisterResource(string path, Object asset)
        {
            resources[path] = asset;
        }

        /// <summary>
        /// An object kept out of the scene, as a prefab is: never woken, found or updated;
        /// Instantiate makes scene objects of it.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            go.asset = true;
            objects.Remove(go);
            return go;
        }

        /// <summary>
        /// Runs the builder, then gives Awake and OnEnable to what it made, so that every object
        /// exists before any Awake.
        /// </summary>
        public static void Build(Action builder)
        {
            building = true;
            try
            {
                builder();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in SceneObjects())
                if (go.transform.parent == null)
                    Wake(go);
        }

        /// <summary>
        /// Loads a level at once: the scene's objects not kept on load are destroyed, and the
        /// level's builder runs.
        /// </summary>
        public static void Load(string name)
        {
            pendingLevel = null;
            foreach (GameObject go in SceneObjects())
                if (go.transform.parent == null && !go.keepOnLoad)
                    DestroyNow(go);
            Application.loadedLevel = levels.FindIndex(level => string.Equals(level, name, StringComparison.OrdinalIgnoreCase));
            Application.loadedLevelName = levels[Application.loadedLevel];
            Build(builders[name]);
        }

        /// <summary>
        /// Advances frames of the given real duration until that many seconds have passed.
        /// </summary>
        public static void Run(float seconds, float frameSeconds = 1f / 60f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += frameSeconds)
                Step(frameSeconds);
        }

        /// <summary>
        /// One frame: Start where due, Update, coroutines, LateUpdate, then the destructions and
        /// the level load that the frame asked for.
        /// </summary>
        public static void Step(float seconds = 1f / 60f)
        {
            frame++;
            Time.realtimeSinceStartup += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;

            foreach (Behaviour b in Live())
                if (!b.started && b.gameObject.activeInHierarchy && b.enabled)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (Behaviour b in Live())
                if (b.started && b.gameObject.activeInHierarchy && b.enabled)
                    Call(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (r.handle.done)
                    continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
                    r.handle.done = true;
                else if (r.waitFor != null ? r.waitFor.done : r.until > 0 ? time >= r.until - 1e-6 : frame > r.frame)
                    Advance(r);
            }
            routines.RemoveAll(r => r.handle.done);
            foreach (Behaviour b in Live())
                if (b.started && b.gameObject.activeInHierarchy && b.enabled)
                    Call(b, "LateUpdate");

            foreach (var pair in doomed.ToArray())
                if (pair.Value <= time + 1e-6)
                {
                    doomed.Remove(pair);
                    DestroyNow(pair.Key);
                }
            if (pendingLevel != null)
                Load(pendingLevel);
        }

        /// <summary>
        /// Destroys every object and forgets coroutines, timers, time and the signed-in player, for a
        /// fresh start.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in SceneObjects())
                if (go.transform.parent == null)
                    DestroyNow(go);
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            resources.Clear();
            floor = null;
            pendingLevel = null;
            time = 0;
            Time.timeScale = 1f;
            QuitRequested = false;
            Social.localUser = new LocalUser();
            Application.loadedLevelName = null;
            Application.loadedLevel = -1;
        }

        internal static GameObject[] SceneObjects()
        {
            return objects.Where(go => !go.destroyed).ToArray();
        }

        static Behaviour[] Live()
        {
            return SceneObjects().SelectMany(go => go.components).OfType<MonoBehaviour>().ToArray();
        }

        internal static void Wake(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                Wake(c);
            foreach (Transform child in go.transform.children.ToArray())
                Wake(child.gameObject);
        }

        internal static void Wake(Component c)
        {
            var b = c as Behaviour;
            if (building || b == null || b.destroyed || c.gameObject.transform.root.gameObject.asset || !c.gameObject.activeInHierarchy)
                return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled && !b.live && !b.destroyed && c.gameObject.activeInHierarchy)
            {
                b.live = true;
                Call(b, "OnEnable");
            }
        }

        internal static void Sleep(Behaviour b)
        {
            if (b.live)
            {
                b.live = false;
                Call(b, "OnDisable");
            }
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            if (active)
            {
                Wake(go);
                return;
            }
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
                Sleep(b);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    ActiveChanged(child.gameObject, false);
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj != null)
                doomed.Add(new KeyValuePair<Object, double>(obj, time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null)
                return;
            var go = obj as GameObject;
            if (go == null)
            {
                var c = (Component)obj;
                var b = c as Behaviour;
                if (b != null)
                {
                    Sleep(b);
                    if (b.awoken)
                        Call(b, "OnDestroy");
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            foreach (Transform child in go.transform.children.ToArray())
                DestroyNow(child.gameObject);
            foreach (Component c in go.components.ToArray())
                if (!(c is Transform))
                    DestroyNow(c);
            go.destroyed = true;
            go.transform.destroyed = true;
            go.transform.SetParentRaw(null);
            objects.Remove(go);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            Advance(r);
            if (!r.handle.done)
                routines.Add(r);
            return r.handle;
        }

        static void Advance(Routine r)
        {
            while (true)
            {
                r.waitFor = null;
                r.until = 0;
                try
                {
                    if (!r.body.MoveNext())
                    {
                        r.handle.done = true;
                        return;
                    }
                }
                catch (Exception e)
                {
                    r.handle.done = true;
                    Debug.LogError(e);
                    return;
                }
                object current = r.body.Current;
                if (current is Coroutine)
                {
                    if (((Coroutine)current).done)
                        continue;
                    r.waitFor = (Coroutine)current;
                }
                else if (current is WaitForSeconds)
                    r.until = time + ((WaitForSeconds)current).seconds;
                r.frame = frame;
                return;
            }
        }

        /// <summary>
        /// Calls the named method of a script, declared in its class or a base class, with any
        /// visibility: with the value where it takes one, else without. A method that returns
        /// IEnumerator starts as a coroutine. Returns whether the script has such a method.
        /// </summary>
        internal static bool Call(Component target, string name, object value = null, bool message = false)
        {
            var script = target as MonoBehaviour;
            if (script == null)
                return false;
            MethodInfo method = null;
            foreach (MethodInfo m in Methods(script.GetType(), name))
            {
                ParameterInfo[] p = m.GetParameters();
                if (value != null && p.Length == 1 && p[0].ParameterType.IsInstanceOfType(value))
                {
                    method = m;
                    break;
                }
                if (p.Length == 0 && method == null)
                    method = m;
                if (message && value == null && p.Length == 1 && method == null)
                    method = m;
            }
            if (method == null)
                return false;
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value ?? DefaultOf(method.GetParameters()[0].ParameterType) };
            try
            {
                var routine = method.Invoke(script, args) as IEnumerator;
                if (routine != null)
                    StartRoutine(script, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            return true;
        }

        static object DefaultOf(Type type)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo[] found;
            if (!methods.TryGetValue(key, out found))
            {
                var list = new List<MethodInfo>();
                for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && !m.IsGenericMethod));
                methods[key] = found = list.ToArray();
            }
            return found;
        }
    }
}
