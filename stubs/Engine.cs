// Stand-in for the Unity engine: the host's side, which Unity itself does when the game runs.
// It runs frames (Awake, then Start once before the first Update, Update, coroutines, LateUpdate,
// then the objects destroyed in the frame), holds keys down, keeps the assets that Resources.Load
// finds and the scenes that SceneManager.LoadScene builds, and copies prefabs for Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> pendingAwake = new List<Behaviour>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>True once Application.Quit has run: the host runs no more frames.</summary>
        public static bool quit { get; internal set; }

        /// <summary>Ends the running game: every object, asset and scene is dropped.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            objects.Clear();
            pendingAwake.Clear();
            destroyQueue.Clear();
            assets.Clear();
            scenes.Clear();
            coroutines.Clear();
            keysDown.Clear();
            Time.timeScale = 1f;
            quit = false;
        }

        /// <summary>Marks a GameObject as a prefab, which never runs, and registers it for Resources.Load when a path is given.</summary>
        public static T Asset<T>(T asset, string path = null) where T : Object
        {
            GameObject go = asset as GameObject;
            if (go != null) go.asset = true;
            if (path != null) assets[path] = asset;
            return asset;
        }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        public static void HoldKey(KeyCode key) { keysDown.Add(key); }

        /// <summary>The active root objects of the loaded scene and of DontDestroyOnLoad, in the order they were made.</summary>
        public static GameObject[] Roots() { return Live().Where(go => go.transform.parent == null).ToArray(); }

        internal static void LoadScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not registered");
                return;
            }
            foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keep && !g.asset).ToArray()) DestroyNow(go);
            build();
            Awaken();
        }

        public static void RunFrame(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.realtimeSinceStartup += seconds;
            Awaken();
            Behaviour[] live = Live().SelectMany(go => go.components).OfType<Behaviour>().ToArray();
            foreach (Behaviour b in live)
            {
                if (!b.started && Alive(b))
                {
                    b.started = true;
                    CallIfAny(b, "Start");
                }
            }
            foreach (Behaviour b in live) if (b.started && Alive(b)) CallIfAny(b, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                co.wait -= Time.deltaTime;
                // Any yielded value other than WaitForSeconds resumes the routine next frame in
                // this stub. Unity instead waits on a yielded Coroutine or WaitForEndOfFrame.
                if (!Alive(co.owner) || (co.wait <= 0 && !co.Step())) coroutines.Remove(co);
            }
            foreach (Behaviour b in live) if (b.started && Alive(b)) CallIfAny(b, "LateUpdate");
            foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
            destroyQueue.Clear();
            keysDown.Clear();
        }

        internal static List<GameObject> Live() { return objects.Where(go => !go.Root().asset && go.activeInHierarchy).ToList(); }

        private static bool Alive(Behaviour b) { return !b.destroyed && !b.gameObject.Root().asset && b.gameObject.activeInHierarchy; }

        /// <summary>Calls Awake on each component whose object is active, once.</summary>
        internal static void Awaken()
        {
            while (true)
            {
                Behaviour next = pendingAwake.FirstOrDefault(Alive);
                pendingAwake.RemoveAll(b => b.destroyed || b.gameObject.Root().asset);
                if (next == null) return;
                pendingAwake.Remove(next);
                CallIfAny(next, "Awake");
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            if (co.Step()) coroutines.Add(co);
        }

        private class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float wait;

            /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
            public bool Step()
            {
                if (!routine.MoveNext()) return false;
                WaitForSeconds w = routine.Current as WaitForSeconds;
                wait = w == null ? 0 : w.seconds;
                return true;
            }
        }

        internal static void DestroyNow(Object o)
        {
            GameObject go = o as GameObject;
            if (Object.IsNull(o)) return;
            if (go == null)
            {
                o.destroyed = true;
                ((Component)o).gameObject.components.Remove((Component)o);
                return;
            }
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            foreach (GameObject g in go.Tree(true).ToArray())
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
        }

        /// <summary>A method of the type or a base type, public or not, taking one argument when one is given.</summary>
        internal static MethodInfo FindMethod(Type type, string name, object arg)
        {
            int count = arg == null ? 0 : 1;
            for (; type != null; type = type.BaseType)
            {
                foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == count) return m;
            }
            return null;
        }

        internal static object Call(object target, string name, object arg)
        {
            MethodInfo m = FindMethod(target.GetType(), name, arg);
            try
            {
                return m.Invoke(m.IsStatic ? null : target, arg == null ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static void CallIfAny(object target, string name)
        {
            if (FindMethod(target.GetType(), name, null) != null) Call(target, name, null);
        }

        /// <summary>Copies a prefab's whole tree with its components; references inside the tree point at the copies.</summary>
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is GameObject) continue;
                for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    // This stub copies non-public fields too, unlike Unity's Instantiate. Unity
                    // copies only serialized fields and leaves other private fields at their
                    // initial values.
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (t != typeof(Behaviour) && (t != typeof(Transform) || f.IsPublic)) f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
                }
            }
            Awaken();
            return copy;
        }

        private static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, src.transform.GetType()) { tag = src.tag };
            go.active = src.activeSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (Component c in src.components.Skip(1)) map[c] = go.AddComponent(c.GetType());
            go.transform.SetParent(parent);
            foreach (Transform child in src.transform.children) CopyTree(child.gameObject, go.transform, map);
            return go;
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if (o != null && map.TryGetValue(o, out mapped)) return mapped;
            Button.ButtonClickedEvent e = value as Button.ButtonClickedEvent;
            if (e != null) return e.Copy(target => (Object)Remap(target, map));
            Array array = value as Array;
            if (array == null || !typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) return value;
            Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
            for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
            return copy;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// This stub builds and awakens the scene at once inside the call, while Unity's
        /// SceneManager.LoadScene completes the load in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
    }
}
