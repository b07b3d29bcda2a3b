// Stand-in for the Unity engine, not the engine: no physics and no rendering. It holds the members
// the game's scripts call, and the little a host needs to run them (Engine: scenes, frames,
// coroutines, messages). What a player would hear or see happen prints one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator -(Vector3 v) => v * -1;
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public struct Color
    {
        public float r, g, b;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        /// <summary>
        /// For a negative t the remainder here is negative, giving other results than Unity's
        /// PingPong, which wraps t into 0 to twice length first.
        /// </summary>
        public static float PingPong(float t, float length) => length - Math.Abs(t % (length * 2) - length);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>
        /// The max is never returned here; Unity's float Range includes it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>This frame's seconds, scaled by timeScale.</summary>
        public static float deltaTime;
        /// <summary>Scaled seconds since the start.</summary>
        public static float time;
    }

    public static class Input
    {
        internal static bool tapped;
        /// <summary>
        /// The button number is ignored: any tap counts, and only a frame run with tap true sets
        /// it.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => tapped;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed, settable sizes; Unity's Screen reports the real screen through read-only
        /// properties.
        /// </summary>
        public static int width = 1080, height = 1920;
    }

    public class GUISkin { }

    public static class GUI
    {
        public static GUISkin skin;
        /// <summary>
        /// Draws nothing and ignores position and GUI.skin; the text is only collected for the
        /// console.
        /// </summary>
        public static void Label(Rect position, string text) => Engine.labels.Add(text);
    }

    /// <summary>Ints kept in memory; Save writes them as key=value lines to a file in the folder the game runs in.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> values = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void Save() => File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        public static void DeleteAll() => values.Clear();
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioClip
    {
        public string name;
    }

    public class Transform
    {
        public Vector3 position;
        /// <summary>
        /// Always world up here, whereas Unity's follows the object's rotation.
        /// </summary>
        public Vector3 up => new Vector3(0, 1, 0);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Collider2D : Component
    {
        public bool enabled = true;
    }

    public class CircleCollider2D : Collider2D { }

    public class BoxCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
        /// <summary>
        /// Only prints; no body moves, so a position changes only where code sets it.
        /// </summary>
        public void AddForce(Vector2 force) => Console.WriteLine($"{gameObject.name}: force {force}");
    }

    public class ParticleSystem : Component
    {
        public void Play() => Console.WriteLine($"{gameObject.name}: particles");
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => Console.WriteLine($"{gameObject.name}: sound {clip.name}");
    }

    public class GameObject
    {
        public string name;
        /// <summary>
        /// Any string is taken; Unity throws when a tag is set that is not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        public bool activeSelf { get; private set; } = true;

        /// <summary>A new object joins the open scene; a prefab stays out of it.</summary>
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            if (!prefab) Engine.objects.Add(this);
        }

        internal bool Live => activeSelf && Engine.objects.Contains(this);

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (Live)
            {
                Engine.Send(c, "Awake");
                Engine.Send(c, "OnEnable");
            }
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool inScene = Engine.objects.Contains(this);
            activeSelf = value;
            if (!inScene) return;
            foreach (var c in components.ToList()) Engine.Send(c, value ? "OnEnable" : "OnDisable");
            if (!value) Engine.coroutines.RemoveAll(r => r.owner.gameObject == this);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Engine.Routine { owner = this, body = routine };
            Engine.coroutines.Add(r);
            Engine.Step(r);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)", true) { tag = original.tag };
            copy.transform.position = position;
            copy.SetActive(original.activeSelf);
            Engine.objects.Add(copy);
            foreach (var c in original.components) copy.Attach(c.Copy());
            return copy;
        }

        public static void Destroy(GameObject obj, float t = 0f) => Engine.destroys.Add((obj, Time.time + t));

        public static void DontDestroyOnLoad(GameObject target) => target.keep = true;
    }

    public static class Social
    {
        public static ISocialPlatform Active;
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }

    /// <summary>
    /// The host's part of the engine: the open scene's objects, frames (Start once, then Update,
    /// coroutines and OnGUI on active objects, then pending destroys and scene loads) and messages
    /// sent to scripts by name.
    /// </summary>
    public static class Engine
    {
        public const float frameTime = 0.02f;
        /// <summary>Builds each scene by name.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        /// <summary>The texts GUI.Label drew in the last frame.</summary>
        public static readonly List<string> labels = new List<string>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        internal static readonly List<Routine> coroutines = new List<Routine>();
        internal static readonly List<(GameObject obj, float at)> destroys = new List<(GameObject, float)>();
        internal static string sceneToLoad;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float at;
        }

        internal static void Step(Routine r)
        {
            if (!r.body.MoveNext()) coroutines.Remove(r);
            else r.at = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0f);
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        public static void Frame(bool tap = false)
        {
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.tapped = tap;
            var behaviours = Behaviours();
            foreach (var b in behaviours.Where(b => !b.started && b.gameObject.Live))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours.Where(b => b.started && b.gameObject.Live)) Send(b, "Update");
            foreach (var r in coroutines.Where(r => r.at <= Time.time).ToList())
                if (coroutines.Contains(r)) Step(r);
            labels.Clear();
            foreach (var b in Behaviours()) Send(b, "OnGUI");
            foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                Remove(d.obj);
            }
            Input.tapped = false;
            if (sceneToLoad != null) Load(sceneToLoad);
        }

        /// <summary>Drops the open scene's objects, but those kept by DontDestroyOnLoad, and builds the named scene.</summary>
        public static void Load(string name)
        {
            sceneToLoad = null;
            foreach (var o in objects.Where(o => !o.keep).ToList()) Remove(o);
            scene = name;
            Console.WriteLine("scene " + name);
            scenes[name]();
        }

        static void Remove(GameObject o)
        {
            if (!objects.Contains(o)) return;
            o.SetActive(false);
            objects.Remove(o);
        }

        /// <summary>Calls the method of that name, public or private, if the script has one.</summary>
        public static void Send(Component c, string message, params object[] args)
        {
            var method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                // As the engine does, an error in a script is logged and the frame goes on.
                Console.WriteLine($"{c.GetType().Name}.{message}: {e.InnerException}");
            }
        }

        public static void SendMessage(GameObject o, string message, params object[] args)
        {
            foreach (var c in o.components.ToList()) Send(c, message, args);
        }

        /// <summary>A contact as the physics would report it, to both sides.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                SendMessage(self, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
                SendMessage(self, "OnCollisionEnter2D", new Collision2D { gameObject = other });
            }
        }

        public static void Quit()
        {
            foreach (var o in objects.ToList()) SendMessage(o, "OnApplicationQuit");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }

    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

// Named by using lines only; nothing in them is called.
namespace UnityEngine.UI { }

namespace UnityEngine.Advertisements { }
