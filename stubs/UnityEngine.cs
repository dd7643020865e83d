// Stand-in for the Unity engine (UnityEngine), which is not here: only the members the garage
// scripts call, and the Host class, the stand-in's own, through which a host program loads a scene
// and runs its frames. Scripts get Awake, OnEnable, OnDisable, Start and Update by method name, as
// in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Clones a GameObject with its children and components; references inside the copy point
        /// into the copy.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = Clone(source, copies);
            copy.name = source.name + "(Clone)";
            foreach (object part in copies.Values)
            {
                if (part is GameObject copied)
                {
                    copied.inScene = true;
                }
                for (Type type = part.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(part);
                        if (value != null && copies.TryGetValue(value, out object inCopy))
                        {
                            field.SetValue(part, inCopy);
                        }
                    }
                }
            }
            Host.Refresh(copy);
            return copy;
        }

        static GameObject Clone(GameObject source, Dictionary<object, object> copies)
        {
            // Out of the scene until the whole copy is wired, so that no script wakes early.
            GameObject copy = new GameObject(source.name);
            copy.inScene = false;
            copy.SetActive(source.activeSelf);
            copy.transform.localScale = source.transform.localScale;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component part in source.components)
            {
                if (part is Transform)
                {
                    continue;
                }
                Component partCopy = (Component)part.MemberwiseClone();
                if (partCopy is MonoBehaviour script)
                {
                    script.awoken = script.live = script.started = false;
                }
                copy.Attach(partCopy);
                copies[part] = partCopy;
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                Clone(source.transform.GetChild(i).gameObject, copies).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            DestroyImmediate(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject == null)
            {
                return;
            }
            Host.Unload(gameObject);
            gameObject.transform.SetParent(null, false);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; }
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        internal void Attach(Component part)
        {
            part.gameObject = this;
            components.Add(part);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Host.Refresh(this);
        }

        public T AddComponent<T>() where T : Component
        {
            T part = Activator.CreateInstance<T>();
            Attach(part);
            Host.Refresh(this);
            return part;
        }

        public T GetComponent<T>()
        {
            foreach (Component part in components)
            {
                if (part is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component part in components)
            {
                if (part is T one)
                {
                    found.Add(one);
                }
            }
            return found.ToArray();
        }

        /// <summary>The first active object of that name in the scene, else null.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject candidate in Host.objects)
            {
                if (candidate.name == name && candidate.activeInHierarchy)
                {
                    return candidate;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                Host.Refresh(gameObject);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.Timer timer = new Host.Timer { owner = this, routine = routine };
            Host.timers.Add(timer);
            timer.Step();
        }

        /// <summary>Stops that very enumerator; a new one from the same method stops nothing.</summary>
        public void StopCoroutine(IEnumerator routine)
        {
            Host.timers.RemoveAll(timer => timer.routine == routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Host.time + time, rate = repeatRate });
        }

        public void CancelInvoke()
        {
            Host.timers.RemoveAll(timer => timer.owner == this && timer.method != null);
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>The direct child of that name, else null.</summary>
        public Transform FindChild(string name)
        {
            return children.Find(child => child.gameObject.name == name);
        }

        /// <summary>There are no positions here, so worldPositionStays changes nothing.</summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
            Host.Refresh(gameObject);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }
        public static Color black
        {
            get { return new Color(0f, 0f, 0f, 1f); }
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        /// <summary>t is clamped to 0..1.</summary>
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        /// <summary>The main colour, the "_Color" property.</summary>
        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            colors.TryGetValue(name, out Color value);
            return value;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        /// <summary>The last frame's length, scaled by timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The upper bound is left out.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    /// <summary>Kept in memory for the life of the process; a missing key reads 0, 0 or "".</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float number ? number : 0f;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>Host call: a save as on a new install.</summary>
        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            assets.TryGetValue(path, out Object asset);
            return asset;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        /// <summary>Nothing is held beyond what is referenced, so nothing is freed.</summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Animation : Behaviour
    {
        /// <summary>The stand-in's own: the clip now playing.</summary>
        public string playing;

        public void CrossFade(string animation, float fadeLength)
        {
            playing = animation;
        }

        public void Play(string animation)
        {
            playing = animation;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>The stand-in's own: a silent clip of that length in seconds.</summary>
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        double startedAt = double.NegativeInfinity;

        public bool isPlaying
        {
            get { return clip != null && Host.realTime - startedAt < clip.length; }
        }

        public void Play()
        {
            startedAt = Host.realTime;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public static class SystemInfo
    {
        /// <summary>This machine's memory in MB.</summary>
        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }
    }

    /// <summary>
    /// The stand-in's own, not Unity's: what a host program calls to load a scene, register the
    /// assets Resources serves and run frames.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static double time, realTime;
        internal static int buildIndex;
        static bool loading;

        /// <summary>Every object of the scene, shown or hidden, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects
        {
            get { return objects; }
        }

        public static IReadOnlyDictionary<string, object> Prefs
        {
            get { return PlayerPrefs.values; }
        }

        /// <summary>The build index SceneManager.LoadSceneAsync last asked for, else null.</summary>
        public static int? sceneAskedFor;

        /// <summary>
        /// Empties the scene and starts loading the one of that build index: objects made until
        /// the next Frame get no Awake or OnEnable before it, so the host can fill their fields.
        /// </summary>
        public static void NewScene(int buildIndex)
        {
            foreach (GameObject old in objects)
            {
                old.inScene = false;
            }
            objects.Clear();
            timers.Clear();
            Host.buildIndex = buildIndex;
            sceneAskedFor = null;
            Time.timeScale = 1f;
            loading = true;
        }

        /// <summary>A prefab or asset that Resources.Load serves under that path.</summary>
        public static void AddResource(string path, Object asset)
        {
            Resources.assets[path] = asset;
            if (asset is GameObject prefab)
            {
                Unload(prefab);
            }
        }

        /// <summary>
        /// Runs one frame of that many seconds: the load's Awake and OnEnable on the first, then
        /// Start where due, Update, and the coroutines and repeating invokes, on scaled time.
        /// </summary>
        public static void Frame(float seconds)
        {
            if (loading)
            {
                loading = false;
                foreach (GameObject root in objects.ToArray())
                {
                    if (root.transform.parent == null)
                    {
                        Refresh(root);
                    }
                }
            }
            realTime += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;

            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject each in objects.ToArray())
            {
                scripts.AddRange(each.GetComponents<MonoBehaviour>());
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.live && !script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.live && script.started)
                {
                    Call(script, "Update");
                }
            }
            foreach (Timer timer in timers.ToArray())
            {
                if (timers.Contains(timer) && timer.due <= time + 1e-6)
                {
                    timer.Run();
                }
            }
        }

        /// <summary>
        /// Brings the scripts in and below the object in line with whether they are shown and
        /// enabled: Awake the first time the object is active, then OnEnable or OnDisable.
        /// </summary>
        internal static void Refresh(GameObject root)
        {
            if (loading || root == null)
            {
                return;
            }
            foreach (MonoBehaviour script in root.GetComponents<MonoBehaviour>())
            {
                if (!script.awoken && root.inScene && root.activeInHierarchy)
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
                bool live = script.awoken && root.inScene && root.activeInHierarchy && script.enabled;
                if (live != script.live)
                {
                    script.live = live;
                    Call(script, live ? "OnEnable" : "OnDisable");
                }
            }
            for (int i = 0; i < root.transform.childCount; i++)
            {
                Refresh(root.transform.GetChild(i).gameObject);
            }
        }

        /// <summary>Takes the object and its children out of the scene.</summary>
        internal static void Unload(GameObject gone)
        {
            for (int i = 0; i < gone.transform.childCount; i++)
            {
                Unload(gone.transform.GetChild(i).gameObject);
            }
            gone.inScene = false;
            objects.Remove(gone);
            timers.RemoveAll(timer => timer.owner.gameObject == gone);
            Refresh(gone);
        }

        /// <summary>As Unity does, an exception in a script is logged and the frame goes on.</summary>
        static void Call(object target, string method)
        {
            MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                found?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        /// <summary>A running coroutine, or a repeating invoke by method name.</summary>
        internal class Timer
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string method;
            public double due;
            public float rate;

            public void Run()
            {
                if (method != null)
                {
                    due += rate;
                    Call(owner, method);
                }
                else if (!owner.gameObject.activeInHierarchy)
                {
                    timers.Remove(this);
                }
                else
                {
                    Step();
                }
            }

            public void Step()
            {
                bool more;
                try
                {
                    more = routine.MoveNext();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    more = false;
                }
                if (!more)
                {
                    timers.Remove(this);
                    return;
                }
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                due = time + (wait != null ? wait.seconds : 0f);
            }
        }
    }
}
