// A plain stand-in of the Unity engine, not Unity: only the members that src/ calls, and in Engine the
// engine's part of running scripts, one frame at a time. No rendering, physics, sound or asset files:
// a Rigidbody2D keeps the sum of its forces, an AudioSource only says whether it plays, and the host
// (play/) makes each scene's objects and each prefab by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// This stub has only four keys, unlike Unity's full KeyCode list, so Play.Run reads any other
    /// key name as an object name.
    /// </summary>
    public enum KeyCode { A, D, Space, Escape }
    public enum Space { World, Self }

    public class SerializeFieldAttribute : Attribute { }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    // Keeps the Euler angles it stands for.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => default;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class QualitySettings { public static int vSyncCount; }
    public static class Application { public static int targetFrameRate; }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.held.Contains(key) && !Engine.last.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !Engine.held.Contains(key) && Engine.last.Contains(key);
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.prefabs(path);
    }

    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            // Each component is made afresh from its type, so no field value of the original
            // carries over, unlike Unity, which copies them into the clone.
            var copy = new GameObject(source.name + "(Clone)", source.GetComponents<Component>().Select(c => c.GetType()).ToArray()) { tag = source.tag };
            copy.transform.position = position;
            copy.transform.localEulerAngles = rotation.eulerAngles;
            Engine.Objects.Add(copy);
            return copy;
        }

        public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);
    }

    // Turns about z only: the game is 2D.
    public class Transform
    {
        public Vector3 position, localEulerAngles;
        public Vector3 up => Turn(0, 1);

        Vector3 Turn(float x, float y)
        {
            float a = localEulerAngles.z * MathF.PI / 180, c = MathF.Cos(a), s = MathF.Sin(a);
            return new Vector3(x * c - y * s, x * s + y * c, 0);
        }

        public void Translate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            var d = relativeTo == Space.World ? new Vector3(x, y, 0) : Turn(x, y);
            position = new Vector3(position.x + d.x, position.y + d.y, position.z + z);
        }

        public void Rotate(float x, float y, float z) =>
            localEulerAngles = new Vector3(localEulerAngles.x + x, localEulerAngles.y + y, localEulerAngles.z + z);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; } = new Transform();
        readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            foreach (var type in components) AddComponent(type);
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public static GameObject Find(string name) => Engine.Objects.Find(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.Find(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            // What the routine yields is ignored, and it resumes once on each later frame, so a
            // yielded wait is not honored as in Unity, where WaitForSeconds delays the resume.
            if (routine.MoveNext()) Engine.routines.Add((this, routine, Engine.Frames));
        }
    }

    public class Camera : Behaviour { }

    public class Rigidbody2D : Component
    {
        public Vector2 force;
        /// <summary>
        /// Forces are only summed and never move the body, unlike Unity, where the physics step
        /// turns them into motion.
        /// </summary>
        public void AddForce(Vector2 force) => this.force = new Vector2(this.force.x + force.x, this.force.y + force.y);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        public Collision2D(GameObject other) => gameObject = other;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play and Stop only flip isPlaying, so no sound plays and a clip never ends on its own,
        /// unlike Unity.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    // The engine's part: the scene's objects and the frame loop, in Unity's order.
    public static class Engine
    {
        public static List<GameObject> Objects = new List<GameObject>();
        public static string Scene;
        public static int Frames;
        static Func<string, GameObject[]> scenes;
        internal static Func<string, GameObject> prefabs;
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = held;
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static List<(MonoBehaviour owner, IEnumerator routine, int frame)> routines = new();
        internal static string next;

        public static void Start(Func<string, GameObject[]> scenes, Func<string, GameObject> prefabs, string first)
        {
            Engine.scenes = scenes;
            Engine.prefabs = prefabs;
            held = new HashSet<KeyCode>();
            Frames = 0;
            Load(first);
        }

        static void Load(string name)
        {
            Scene = name;
            next = null;
            routines.Clear();
            Objects = new List<GameObject>(scenes(name));
        }

        static IEnumerable<MonoBehaviour> Scripts() => Objects.SelectMany(o => o.GetComponents<MonoBehaviour>());

        static void Send(MonoBehaviour script, string message, params object[] args) =>
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);

        // One frame: the keys held, then each hit delivered to both objects.
        public static void Frame(IEnumerable<KeyCode> keys, params (GameObject, GameObject)[] hits)
        {
            last = held;
            held = new HashSet<KeyCode>(keys);
            Frames++;
            for (MonoBehaviour s; (s = Scripts().FirstOrDefault(m => m.enabled && !m.started)) != null;)
            {
                s.started = true;
                Send(s, "Start");
            }
            foreach (var (a, b) in hits)
            {
                foreach (var s in a.GetComponents<MonoBehaviour>()) Send(s, "OnCollisionEnter2D", new Collision2D(b));
                foreach (var s in b.GetComponents<MonoBehaviour>()) Send(s, "OnCollisionEnter2D", new Collision2D(a));
            }
            foreach (var s in Scripts().ToList()) if (s.started && s.enabled) Send(s, "Update");
            foreach (var r in routines.ToList()) if (r.frame < Frames && !r.routine.MoveNext()) routines.Remove(r);
            foreach (var s in Scripts().ToList()) if (s.started && s.enabled) Send(s, "LateUpdate");
            Objects.RemoveAll(destroyed.Contains);
            routines.RemoveAll(r => destroyed.Contains(r.owner.gameObject));
            destroyed.Clear();
            if (next != null) Load(next);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { public Color color; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.next = sceneName;
    }
}
