// Stand-in for the Unity engine (UnityEngine), with only the members that the game's scripts call.
// Unity does not run here: this keeps the scene's GameObjects with their components and transform
// tree, and Engine.cs runs the frames as Unity does. Renderers, particles and sound only keep the
// values given to them; nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : (object)a == (object)b; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        // Collections compare objects by reference; only == and bool treat a destroyed object as null.
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }
        internal static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

        /// <summary>
        /// Only a GameObject can be cloned in this stub: passing a component fails the cast, unlike
        /// Unity, which clones the component's whole object and returns the copy's matching
        /// component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object { return (T)(Object)Engine.Clone((GameObject)(Object)original); }

        /// <summary>
        /// The rotation argument is ignored in this stub, unlike Unity, which also sets the copy's
        /// rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            ((GameObject)(Object)copy).transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj) { Engine.destroyQueue.Add(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.Root().keep = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Live().SelectMany(go => go.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, asset;
        internal bool active = true;
        public Transform transform;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(type);
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.Awaken();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (component is Behaviour) Engine.pendingAwake.Add((Behaviour)component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>()
        {
            return Tree(false).SelectMany(go => go.components).OfType<T>().ToArray();
        }

        /// <summary>
        /// Names are compared whole in this stub, unlike Unity, where a name containing '/' is read
        /// as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(go => go.name == name); }

        public void SendMessage(string methodName, object value = null)
        {
            Component receiver = components.FirstOrDefault(c => Engine.FindMethod(c.GetType(), methodName, value) != null);
            // Only the first component with a matching method is called in this stub, unlike
            // Unity, which calls every MonoBehaviour on the object that has it.
            if (receiver == null) Debug.LogError("SendMessage " + methodName + " has no receiver!");
            else Engine.Call(receiver, methodName, value);
        }

        internal GameObject Root() { return transform.parent == null ? this : transform.parent.gameObject.Root(); }

        /// <summary>This object and its descendants, leaving out inactive ones unless asked for.</summary>
        internal IEnumerable<GameObject> Tree(bool includeInactive)
        {
            yield return this;
            foreach (Transform child in transform.children)
                if (includeInactive || child.gameObject.activeSelf)
                    foreach (GameObject go in child.gameObject.Tree(includeInactive)) yield return go;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string methodName)
        {
            Engine.StartCoroutine(this, (System.Collections.IEnumerator)Engine.Call(this, methodName, null));
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            // World position adds up parents' positions only in this stub, unlike Unity, which
            // also applies each parent's rotation and scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Keeps the world position, as Unity's SetParent does by default.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            position = world;
        }

        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
    }

    /// <summary>Anchored at its parent's centre, so anchoredPosition is the local position's x and y.</summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color c && this == c; }
        public override int GetHashCode() { return (r, g, b, a).GetHashCode(); }
    }

    public static class Mathf
    {
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Clamp01(float value) { return Math.Max(0f, Math.Min(1f, value)); }
    }

    /// <summary>An orthographic camera at its transform's position, orthographicSize world units above and below it.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 5f;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float height = orthographicSize * 2, width = height * Screen.width / Screen.height;
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (p.x / Screen.width - 0.5f) * width, centre.y + (p.y / Screen.height - 0.5f) * height, centre.z + p.z);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 480 here unless a test changes them, unlike Unity, which reports the
        /// actual screen size.
        /// </summary>
        public static int width = 800;
        public static int height = 480;
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
    }

    public enum RuntimePlatform { LinuxPlayer, OSXEditor, OSXPlayer, OSXWebPlayer, WindowsWebPlayer, IPhonePlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Empty unless set, as the tests do, unlike Unity, which gives a writable folder for the
        /// platform.
        /// </summary>
        public static string persistentDataPath = "";

        /// <summary>Sends OnApplicationQuit to every component and ends the frames.</summary>
        public static void Quit()
        {
            foreach (Component component in Engine.Live().SelectMany(go => go.components).ToArray())
                if (Engine.FindMethod(component.GetType(), "OnApplicationQuit", null) != null) Engine.Call(component, "OnApplicationQuit", null);
            Engine.quit = true;
        }

        /// <summary>
        /// Only prints the URL in this stub, unlike Unity, which opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            return Engine.assets.TryGetValue(path, out asset) ? asset as T : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("ERROR " + message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
        public override string ToString() { return text; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material[] materials = { new Material() };
    }

    public class MeshRenderer : Renderer { }
    public class ParticleRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class ParticleEmitter : Component
    {
        public float minSize, maxSize, minEnergy, maxEnergy, minEmission, maxEmission;
        public Vector3 rndVelocity, worldVelocity;
        public float simulatedTime;
        public void Simulate(float deltaTime) { simulatedTime += deltaTime; }
    }

    public class ParticleAnimator : Component
    {
        public float sizeGrow;
    }

    public class ParticleSystem : Component
    {
        public float simulatedTime;
        public void Simulate(float t, bool withChildren, bool restart) { simulatedTime = restart ? t : simulatedTime + t; }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        public AudioClip lastOneShot;
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip oneShot) { lastOneShot = oneShot; }
    }
}
