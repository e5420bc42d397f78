// Stand-in for the Unity player itself (the host's side): scenes registered by index, scene
// loading, and the frame loop that calls the scripts' Awake, Start, Update and LateUpdate, runs
// Invoke and coroutines, moves rigidbodies, and carries out destroys and pending scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal sealed class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static int pendingLoad = -1;
        static int pendingAsyncDone = -1;
        internal static AsyncOperation asyncLoad;
        static bool building;

        /// <summary>Exceptions thrown by the scripts; Unity logs them and goes on, and so does this.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        /// <summary>The index of the scene loaded last, -1 before any.</summary>
        public static int loadedScene = -1;

        /// <summary>Registers the builder that creates a scene's objects, as the scene file would.</summary>
        public static void RegisterScene(int index, Action build) { scenes[index] = build; }

        /// <summary>Forgets every object, scene, invoke, coroutine, saved pref and input, and resets time.</summary>
        public static void Reset()
        {
            ClearScene();
            scenes.Clear();
            errors.Clear();
            loadedScene = -1;
            Time.Reset();
            PlayerPrefs.values.Clear();
            Input.Reset();
            AudioListener.pause = false;
            Random.source = new System.Random(0);
        }

        /// <summary>Loads a scene now: the old scene's objects are destroyed, the builder runs, and
        /// the new active objects are awoken.</summary>
        public static void LoadScene(int index)
        {
            ClearScene();
            loadedScene = index;
            Action build;
            if (scenes.TryGetValue(index, out build))
            {
                building = true;
                try { build(); }
                finally { building = false; }
            }
            foreach (var go in objects.ToArray())
                if (go.transform.parent == null) AwakeTree(go.transform);
        }

        static void ClearScene()
        {
            // Objects are only marked destroyed; unlike Unity, no OnDisable or OnDestroy is called
            // when a scene unloads.
            foreach (var go in objects) MarkDestroyed(go);
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            pendingLoad = pendingAsyncDone = -1;
            asyncLoad = null;
        }

        internal static void RequestLoad(int index) { pendingLoad = index; }

        /// <summary>Runs one frame of the given length in seconds (before Time.timeScale).</summary>
        public static void Step(float seconds)
        {
            Time.Advance(seconds);
            foreach (var go in objects.ToArray())
                if (go.transform.parent == null) AwakeTree(go.transform);

            foreach (var mb in Behaviours())
            {
                if (mb.started || !mb.enabled || !Live(mb)) continue;
                mb.started = true;
                Call(mb, "Start", null);
            }

            // Physics is one move per frame by velocity times deltaTime, before Update; unlike
            // Unity, no FixedUpdate is called, and this loop adds no gravity or drag.
            foreach (var go in objects.ToArray())
            {
                var body = go.GetComponent<Rigidbody>();
                if (body != null && !body.isKinematic && go.activeInHierarchy)
                    go.transform.position = go.transform.position + body.velocity * Time.deltaTime;
            }

            foreach (var mb in Behaviours())
                if (mb.started && mb.enabled && Live(mb)) Call(mb, "Update", null);

            foreach (var inv in invokes.ToArray())
            {
                if (inv.due > Time.time || inv.frame >= Time.frameCount) continue;
                invokes.Remove(inv);
                if (!inv.target.destroyed && !inv.target.gameObject.destroyed) Call(inv.target, inv.method, null);
            }

            foreach (var co in coroutines.ToArray())
                if (!co.done && co.frame < Time.frameCount && co.resumeAt <= Time.time) Resume(co);
            coroutines.RemoveAll(c => c.done);

            foreach (var mb in Behaviours())
                if (mb.started && mb.enabled && Live(mb)) Call(mb, "LateUpdate", null);

            foreach (var d in destroys.ToArray())
            {
                if (d.Value > Time.time) continue;
                destroys.Remove(d);
                Remove(d.Key);
            }

            if (asyncLoad != null)
            {
                // Unlike Unity, where progress follows the real load, it moves in fixed steps. A
                // load requested earlier in a frame reads 0.3 after that frame, then 0.6, then
                // 0.9, then 1 with isDone set, and the scene is loaded one frame later: the fifth
                // frame counting the one of the call. isDone is thus true while the old scene
                // still runs.
                if (pendingAsyncDone == Time.frameCount - 1) pendingLoad = asyncLoad.scene;
                else if (!asyncLoad.isDone && asyncLoad.progress >= 0.9f)
                {
                    asyncLoad.progress = 1f;
                    asyncLoad.isDone = true;
                    pendingAsyncDone = Time.frameCount;
                }
                else if (!asyncLoad.isDone) asyncLoad.progress = Math.Min(0.9f, asyncLoad.progress + 0.3f);
            }
            if (pendingLoad >= 0) LoadScene(pendingLoad);
        }

        static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in objects.ToArray())
                foreach (var c in go.components)
                    if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        /// <summary>Awake for each script in the tree that is active and not yet awoken.</summary>
        internal static void AwakeTree(Transform t)
        {
            if (building || !t.gameObject.activeInHierarchy) return;
            foreach (var c in t.gameObject.components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb == null || mb.awoken) continue;
                mb.awoken = true;
                Call(mb, "Awake", null);
            }
            foreach (var child in t.children.ToArray()) AwakeTree(child);
        }

        /// <summary>A deactivated object's coroutines end, as in Unity.</summary>
        internal static void StopCoroutines(Transform t)
        {
            foreach (var co in coroutines)
                if (co.owner.gameObject == t.gameObject) co.done = true;
            foreach (var child in t.children) StopCoroutines(child);
        }

        internal static void Resume(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more)
            {
                co.done = true;
                return;
            }
            var wait = co.routine.Current as WaitForSeconds;
            // Any yielded value other than WaitForSeconds, an AsyncOperation included, resumes on
            // the next frame, whereas Unity waits on an AsyncOperation until it is done.
            co.resumeAt = Time.time + (wait == null ? 0f : wait.seconds);
            co.frame = Time.frameCount;
        }

        /// <summary>Calls a script's method by name, public or not, with no argument or the one given.</summary>
        internal static void Call(MonoBehaviour target, string name, object value)
        {
            MethodInfo method = null;
            for (var type = target.GetType(); type != null && method == null; type = type.BaseType)
            {
                foreach (var m in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1) { method = m; break; }
            }
            if (method == null) return;
            try
            {
                object result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value });
                if (result is IEnumerator) target.StartCoroutine((IEnumerator)result);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static void Report(Exception e)
        {
            errors.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static void ScheduleDestroy(Object obj, float when)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, when));
        }

        static void Remove(Object obj)
        {
            var go = obj as GameObject;
            if (go != null)
            {
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                MarkDestroyed(go);
                objects.RemoveAll(o => o.destroyed);
                return;
            }
            var c = obj as Component;
            // Destroying a Transform is silently ignored here, while Unity refuses it with an
            // error.
            if (c != null && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            foreach (var child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        /// <summary>Copies an object with its children and components; references inside the copied
        /// tree point at the copies, as Instantiate does in Unity.</summary>
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var root = CloneTree(original, parent, map);
            foreach (var pair in map)
            {
                if (pair.Value is Transform) continue;
                for (var type = pair.Value.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
                {
                    foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        // Only fields holding an Object directly are remapped, so references
                        // inside arrays or lists still point at the originals; Unity's Instantiate
                        // remaps serialized references inside arrays as well.
                        var o = f.GetValue(pair.Value) as Object;
                        Object copy;
                        if (!ReferenceEquals(o, null) && map.TryGetValue(o, out copy)) f.SetValue(pair.Value, copy);
                    }
                }
            }
            return root;
        }

        static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(original.name);
            go.tag = original.tag;
            go.active = original.active;
            map[original] = go;
            map[original.transform] = go.transform;
            go.transform.SetParent(parent, false);
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localRotation = original.transform.localRotation;
            go.transform.localScale = original.transform.localScale;
            foreach (var c in original.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)c.ShallowCopy();
                copy.owner = go;
                var mb = copy as MonoBehaviour;
                if (mb != null) mb.awoken = mb.started = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in original.transform.children.ToArray()) CloneTree(child.gameObject, go.transform, map);
            return go;
        }
    }

    public static class Time
    {
        public static float time, deltaTime;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount;

        internal static void Advance(float seconds)
        {
            frameCount++;
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = 0f;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
            frameCount = 0;
        }
    }

    public static class Application
    {
        /// <summary>Loads the scene at the end of this frame.</summary>
        public static void LoadLevel(int index) { Host.RequestLoad(index); }

        /// <summary>Loads the scene over the next frames; progress and isDone follow the load.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            Host.asyncLoad = new AsyncOperation { scene = index };
            return Host.asyncLoad;
        }
    }

    public class AsyncOperation
    {
        internal int scene;
        public float progress;
        public bool isDone;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, while Unity's PlayerPrefs persist between
        /// runs.
        /// </summary>
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int v;
            return values.TryGetValue(key, out v) ? v : 0;
        }

        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public enum KeyCode { Mouse0 = 323, Mouse1 = 324 }

    /// <summary>Device state, set by the host.</summary>
    public static class Input
    {
        static readonly Dictionary<KeyCode, int> pressedSince = new Dictionary<KeyCode, int>();
        public static Vector3 mousePosition;

        /// <summary>Host side: presses or releases a key from the next frame on.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (!down) pressedSince.Remove(key);
            else if (!pressedSince.ContainsKey(key)) pressedSince[key] = Time.frameCount + 1;
        }

        public static bool GetKey(KeyCode key) { return pressedSince.ContainsKey(key); }

        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return pressedSince.TryGetValue(key, out frame) && frame == Time.frameCount;
        }

        internal static void Reset()
        {
            pressedSince.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public enum ScreenOrientation { LandscapeLeft = 3 }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 landscape screen that never follows a device, as Unity's Screen
        /// does.
        /// </summary>
        public static int width = 1280, height = 720;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }
}
