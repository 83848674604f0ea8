// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement). It is not
// Unity: it holds only the members the game's scripts call, and Engine, through which the host runs
// the frames that Unity would run (Awake, Start, Update, coroutines, Destroy, scene loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>
        /// Any original that is not a GameObject throws an InvalidCastException in this stub,
        /// whereas Unity can also copy a component along with its object.
        /// </summary>
        public static Object Instantiate(Object original) => Engine.Copy((GameObject)original);

        /// <summary>
        /// Position and rotation are ignored here, while Unity places the copy there.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Copy((GameObject)original);

        public static T Instantiate<T>(T original) where T : Object => (T)(Object)Engine.Copy((GameObject)(Object)original);

        public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

        internal Object Clone() => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly bool prefab;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool prefab)
        {
            this.name = name;
            this.prefab = prefab;
            components.Add(new Transform { gameObject = this });
            if (!prefab)
                Engine.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => active;

        /// <summary>
        /// Only sets the flag in this stub; Unity also sends OnEnable or OnDisable to the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => active = value;

        /// <summary>
        /// Matches the whole name only, whereas Unity also accepts a path such as a parent and
        /// child joined by a slash.
        /// </summary>
        public static GameObject Find(string name) => Engine.scene.Find(g => g.active && g.name == name);

        /// <summary>
        /// A tag that is not defined gives matches or an empty array here, unlike Unity, which
        /// throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(g => g.active && g.tag == tag).ToArray();

        public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c));

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            // Awake runs at once even on an inactive object here, whereas Unity waits for
            // activation and also calls OnEnable.
            if (!prefab)
                Engine.Call(c, "Awake");
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public Component GetComponent(string type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Returns nothing in this stub, whereas Unity returns a Coroutine that StopCoroutine can
        /// take.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component, IEnumerable
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();

        public int childCount => children.Count;

        /// <summary>
        /// worldPositionStays is ignored, since transforms here hold no position.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color black => new Color(0, 0, 0, 1);

        /// <summary>
        /// Plain float formatting here, unlike Unity, which prints three decimals per channel.
        /// </summary>
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Texture2D mainTexture;
        public Vector2 mainTextureOffset;

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            // Any property name other than "_MainTex" is ignored in this stub, whereas Unity sets
            // the offset of whichever texture property is named.
            if (propertyName == "_MainTex")
                mainTextureOffset = offset;
        }
    }

    public class Renderer : Component
    {
        public Material[] materials;

        // No camera here: a renderer on an active object counts as visible.
        public bool isVisible => gameObject.activeSelf && !destroyed;
    }

    public class HideInInspector : Attribute { }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        /// <summary>
        /// A fixed thirtieth of a second per frame, not measured time as in Unity.
        /// </summary>
        public static float deltaTime => Engine.frameTime;
    }

    public static class Random
    {
        static System.Random rnd = new System.Random();

        /// <summary>
        /// The result never reaches max here, since NextDouble stays below 1, whereas Unity's float
        /// Range can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rnd.NextDouble() * (max - min);

        public static int Range(int min, int max) => max > min ? rnd.Next(min, max) : min;
    }

    /// <summary>Kept in memory for the run of the process.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => ints[key] = value;

        public static int GetInt(string key) => GetInt(key, 0);

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int v) ? v : defaultValue;
    }

    public static class Application
    {
        public static event Action quitting;

        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "gamestudio");

        /// <summary>
        /// Only raises quitting; Unity also ends the application, while this process keeps running.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    /// <summary>
    /// The host's side of the engine: it runs the frames. Start once for each new script before its
    /// first Update, Update on active scripts, coroutine steps, then the frame's Destroy calls and a
    /// pending scene load, after which SceneManager.sceneLoaded lets the host build the new scene.
    /// </summary>
    public static class Engine
    {
        public const float frameTime = 1f / 30f;
        internal static float time;
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static string pendingScene;
        static HashSet<Component> started = new HashSet<Component>();
        static List<Routine> routines = new List<Routine>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float resumeAt;
        }

        /// <summary>A prefab: not in the scene, so Find does not see it and its scripts do not run.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        public static void RunFrame()
        {
            time += frameTime;
            List<Component> behaviours = new List<Component>();
            foreach (GameObject g in scene.ToArray())
                if (g.active)
                    behaviours.AddRange(g.components.FindAll(c => c is MonoBehaviour));
            foreach (Component b in behaviours)
                if (b && started.Add(b))
                    Call(b, "Start");
            foreach (Component b in behaviours)
                if (b && b.gameObject.active)
                    Call(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (!r.owner || !r.owner.gameObject.active)
                    routines.Remove(r);
                else if (time >= r.resumeAt && !Step(r))
                    routines.Remove(r);
            }
            EndFrame();
        }

        /// <summary>Applies the frame's Destroy calls, then a pending scene load.</summary>
        public static void EndFrame()
        {
            foreach (Object o in destroyQueue.ToArray())
            {
                if (o is GameObject g)
                    Remove(g);
                else if (o is Component c)
                {
                    c.gameObject.components.Remove(c);
                    c.destroyed = true;
                }
            }
            destroyQueue.Clear();
            if (pendingScene == null)
                return;
            foreach (GameObject g in scene.ToArray())
                Remove(g);
            routines.Clear();
            started.Clear();
            SceneManager.active = new Scene { name = pendingScene };
            pendingScene = null;
            SceneManager.sceneLoaded?.Invoke(SceneManager.active);
        }

        static void Remove(GameObject g)
        {
            if (g.destroyed)
                return;
            g.destroyed = true;
            scene.Remove(g);
            g.transform.SetParent(null, false);
            foreach (Transform child in g.transform)
                Remove(child.gameObject);
            foreach (Component c in g.components)
                c.destroyed = true;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine r = new Routine { owner = owner, steps = steps };
            if (Step(r))
                routines.Add(r);
        }

        static bool Step(Routine r)
        {
            if (!r.steps.MoveNext())
                return false;
            r.resumeAt = r.steps.Current is WaitForSeconds w ? time + w.seconds : 0;
            return true;
        }

        internal static void Call(Component c, string message)
        {
            if (!methods.TryGetValue((c.GetType(), message), out MethodInfo m))
                methods[(c.GetType(), message)] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                m?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// Copies the whole hierarchy: every component with its array fields copied, and every
        /// reference into the original's hierarchy pointed at the copy's counterpart.
        /// </summary>
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component> copies = new List<Component>();
            GameObject root = CopyTree(original, null, map, copies);
            root.name = original.name + "(Clone)";
            foreach (Component c in copies)
            {
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (v is Object o && map.TryGetValue(o, out Object counterpart))
                            f.SetValue(c, counterpart);
                        else if (v is Array a)
                        {
                            Array copy = (Array)a.Clone();
                            for (int i = 0; i < copy.Length; i++)
                                if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object ec))
                                    copy.SetValue(ec, i);
                            f.SetValue(c, copy);
                        }
                    }
                }
            }
            foreach (Component c in copies)
                Call(c, "Awake");
            return root;
        }

        static GameObject CopyTree(GameObject o, Transform parent, Dictionary<Object, Object> map, List<Component> copies)
        {
            GameObject g = new GameObject(o.name) { tag = o.tag, active = o.active };
            map[o] = g;
            map[o.transform] = g.transform;
            g.transform.SetParent(parent, false);
            foreach (Component c in o.components)
            {
                if (c is Transform)
                    continue;
                // A shallow copy: non-array references such as lists stay shared with the
                // original, whereas Unity deep-copies serialized lists.
                Component k = (Component)c.Clone();
                map[c] = k;
                g.components.Add(k);
                copies.Add(k);
            }
            foreach (Transform child in o.transform)
                CopyTree(child.gameObject, g.transform, map, copies);
            return g;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static Scene active;

        /// <summary>The engine's hook after a scene load: the host builds the scene's objects here.</summary>
        public static Action<Scene> sceneLoaded;

        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        public static Scene GetActiveScene() => active;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.black;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        public float value;
    }
}
