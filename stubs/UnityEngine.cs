// A plain stand-in of the Unity engine (UnityEngine and UnityEngine.UI), not Unity itself: only the
// members that src/ calls, and Host, the loop that runs the scripts frame by frame the way the engine
// does. No rendering, sound or real physics: objects have a position, colliders a box, audio a state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies a prefab object with its components at the given place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied, and any other Object fails this cast; Unity also
            // copies from a component. The copy keeps the prefab's name, where Unity appends
            // "(Clone)", and since this stub has no parent links, no child objects come along.
            var source = (GameObject)original;
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            foreach (var component in source.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.Call(copy, "Awake");
            return copy;
        }

        /// <summary>Takes effect at the frame's end.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is destroyed. A component passed here stays in place, whereas
            // Unity removes it.
            if (obj is GameObject gameObject)
                Host.dead.Add(gameObject);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A scene object, as the scene being built or a script makes it.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
                Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public void SendMessage(string methodName)
        {
            if (!Host.Call(this, methodName))
                Console.Error.WriteLine($"SendMessage {methodName} has no receiver! ({name})");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(Vector3 eulers) => rotation = new Quaternion(rotation.q * Quaternion.Euler(eulers).q);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;

        // Mass 1, the force acting over one fixed step.
        public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
        public void AddTorque(Vector3 torque) => angularVelocity = angularVelocity + torque * Time.deltaTime;
    }

    /// <summary>A box of the given size around the object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
                && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
                && Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }
    }

    public struct Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material = new Material { color = new Color(1, 1, 1) };
        internal bool seen;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = new Color(1, 1, 1);
    }

    public class Camera : Component
    {
        /// <summary>The camera tagged MainCamera.</summary>
        public static Camera main => Host.objects.Where(o => o.active && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No clip has a length here, so isPlaying stays true until Stop is called. In Unity it
        /// turns false when a clip that does not loop comes to its end.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Quaternion
    {
        internal System.Numerics.Quaternion q;
        internal Quaternion(System.Numerics.Quaternion q) { this.q = q; }
        public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

        /// <summary>Degrees about z, then x, then y, as Unity turns them.</summary>
        public static Quaternion Euler(Vector3 e) => new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(
            e.y * MathF.PI / 180, e.x * MathF.PI / 180, e.z * MathF.PI / 180));
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    public enum KeyCode { DownArrow, UpArrow, Return, LeftControl }

    public enum TouchPhase { Began, Stationary, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>Fed by the host each frame with the keys held, by Unity's names, and the touches.</summary>
    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
        internal static Touch[] touches = new Touch[0];
        static string Name(KeyCode key) => key switch
        {
            KeyCode.DownArrow => "down",
            KeyCode.UpArrow => "up",
            KeyCode.Return => "return",
            _ => "left ctrl",
        };

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        public static bool GetKeyUp(KeyCode key) => before.Contains(Name(key)) && !held.Contains(Name(key));
        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) =>
            index < touches.Length ? touches[index] : throw new ArgumentException("Index out of bounds.");
    }

    public static class Screen
    {
        /// <summary>
        /// These sizes are fixed, whereas Unity reports the real size of the window or device
        /// screen.
        /// </summary>
        public static int width => 1024;
        public static int height => 768;
    }

    public static class Time
    {
        /// <summary>
        /// Always the fixed step of 0.02 s, in Update as in FixedUpdate. In Unity, Update sees the
        /// time the last frame actually took.
        /// </summary>
        public static float deltaTime => Host.step;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The max is left out.</summary>
        public static int Range(int min, int max) => random.Next(min, max);

        /// <summary>The max is included.</summary>
        public static float Range(float min, float max) => min + (max - min) * random.Next((1 << 24) + 1) / (1 << 24);
    }

    /// <summary>A plain text file in the working folder, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        internal static Dictionary<string, string> data;

        static Dictionary<string, string> Data
        {
            get
            {
                if (data == null)
                {
                    data = new Dictionary<string, string>();
                    if (System.IO.File.Exists(file))
                        foreach (var line in System.IO.File.ReadAllLines(file))
                            data[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
                return data;
            }
        }

        public static int GetInt(string key) => Data.TryGetValue(key, out var value) ? int.Parse(value) : 0;
        public static void SetInt(string key, int value) => Data[key] = value.ToString();
        public static string GetString(string key) => Data.TryGetValue(key, out var value) ? value : "";
        public static void SetString(string key, string value) => Data[key] = value;
        public static void Save() => System.IO.File.WriteAllLines(file, Data.Select(p => p.Key + "=" + p.Value));
    }

    public static class Application
    {
        /// <summary>Takes effect at the frame's end.</summary>
        public static void LoadLevel(string name) => Host.next = name;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The host's side of the engine: the scenes it registers, the objects of the loaded scene and
    /// the frame loop. A frame of 0.02 s runs Start (before an object's first update), FixedUpdate,
    /// one physics step, Update, the coroutines that are due and OnBecameVisible, then destroys what
    /// was destroyed and loads the level asked for.
    /// </summary>
    public static class Host
    {
        public const float step = 0.02f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        public static double time;
        internal static readonly HashSet<GameObject> dead = new HashSet<GameObject>();
        internal static string next;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour script, IEnumerator routine, double at)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly HashSet<string> reported = new HashSet<string>();

        public static void Register(string name, Action build) => scenes[name] = build;

        /// <summary>A prefab: an object outside the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Starts the game at the named scene, with PlayerPrefs read anew at first use.</summary>
        public static void Play(string name)
        {
            PlayerPrefs.data = null;
            time = 0;
            Input.held.Clear();
            Load(name);
        }

        static void Load(string name)
        {
            objects.Clear();
            routines.Clear();
            touching.Clear();
            dead.Clear();
            next = null;
            scene = name;
            scenes[name]();
            foreach (var gameObject in objects.ToList())
                Call(gameObject, "Awake");
        }

        /// <summary>Runs one frame with these keys held (by Unity's names) and these touches.</summary>
        public static void Frame(IEnumerable<string> keys, params Touch[] touches)
        {
            time += step;
            Input.before = Input.held;
            Input.held = new HashSet<string>(keys);
            Input.touches = touches;
            foreach (var gameObject in Live())
                foreach (var script in gameObject.components.OfType<MonoBehaviour>().Where(s => !s.started).ToList())
                {
                    script.started = true;
                    Invoke(script, "Start");
                }
            foreach (var gameObject in Live())
                Call(gameObject, "FixedUpdate");
            Physics();
            foreach (var gameObject in Live())
                Call(gameObject, "Update");
            foreach (var due in routines.Where(r => r.at <= time + 1e-6).ToList())
            {
                routines.Remove(due);
                if (objects.Contains(due.script.gameObject) && due.script.gameObject.active)
                    Resume(due.script, due.routine);
            }
            foreach (var gameObject in Live())
                if (gameObject.GetComponent<Renderer>() is Renderer renderer && !renderer.seen)
                {
                    renderer.seen = true;
                    // Sent once, in the first frame that finds the object active, whatever the
                    // camera sees. Unity sends it when a camera starts to render the object, and
                    // again after each OnBecameInvisible.
                    Call(gameObject, "OnBecameVisible");
                }
            objects.RemoveAll(dead.Contains);
            routines.RemoveAll(r => dead.Contains(r.script.gameObject));
            touching.RemoveWhere(p => dead.Contains(p.Item1.gameObject) || dead.Contains(p.Item2.gameObject));
            dead.Clear();
            if (next != null)
                Load(next);
        }

        static List<GameObject> Live() => objects.Where(o => o.active).ToList();

        /// <summary>Moves the bodies one fixed step; boxes that start to overlap get OnTriggerEnter.</summary>
        static void Physics()
        {
            foreach (var gameObject in Live())
                if (gameObject.GetComponent<Rigidbody>() is Rigidbody body)
                {
                    var transform = gameObject.transform;
                    transform.position = transform.position + body.velocity * step;
                    var spin = new System.Numerics.Vector3(body.angularVelocity.x, body.angularVelocity.y, body.angularVelocity.z);
                    if (spin.Length() > 0)
                        transform.rotation = new Quaternion(System.Numerics.Quaternion.CreateFromAxisAngle(
                            System.Numerics.Vector3.Normalize(spin), spin.Length() * step) * transform.rotation.q);
                }
            var colliders = Live().Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    if (!pair.Item1.Overlaps(pair.Item2))
                        touching.Remove(pair);
                    else if (touching.Add(pair))
                    {
                        // Any two overlapping colliders get OnTriggerEnter on both objects, and
                        // OnTriggerExit is never sent. Unity sends trigger messages only when one
                        // of the two colliders is a trigger and one of the objects has a
                        // Rigidbody.
                        Call(pair.Item1.gameObject, "OnTriggerEnter", pair.Item2);
                        Call(pair.Item2.gameObject, "OnTriggerEnter", pair.Item1);
                    }
                }
        }

        /// <summary>Calls the named method on each script of the object that has it.</summary>
        internal static bool Call(GameObject gameObject, string method, params object[] args)
        {
            bool found = false;
            foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
                found |= Invoke(script, method, args);
            return found;
        }

        static bool Invoke(MonoBehaviour script, string name, params object[] args)
        {
            var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            try
            {
                if (method.Invoke(script, args) is IEnumerator routine)
                    Resume(script, routine);
            }
            catch (TargetInvocationException e)
            {
                Report(script, e.InnerException);
            }
            return true;
        }

        /// <summary>Runs a coroutine to its next yield; a WaitForSeconds puts off the rest.</summary>
        static void Resume(MonoBehaviour script, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                    routines.Add((script, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
            catch (Exception e)
            {
                Report(script, e);
            }
        }

        /// <summary>An exception goes to standard error, each distinct one once; the frame goes on.</summary>
        static void Report(MonoBehaviour script, Exception e)
        {
            var text = $"{script.GetType().Name} ({script.gameObject.name}): {e.GetType().Name}: {e.Message}";
            if (reported.Add(text))
                Console.Error.WriteLine(text);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color = new Color(1, 1, 1);
    }

    public class InputField : Component
    {
        public string text = "";
    }
}
