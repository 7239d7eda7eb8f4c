// A plain stand-in for the Unity engine, not the engine: the members that the scripts and the example call,
// and a small run-time (Engine). No rotation maths, no gravity, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator /(Vector2 v, float f) => new Vector2(v.x / f, v.y / f);
    }

    public struct Ray
    {
        public Vector3 direction;
    }

    public struct Touch
    {
        public Vector2 deltaPosition;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s for every frame in this stub; Unity's deltaTime is the measured length
        /// of the last frame and varies.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>
        /// Here the result never reaches max, since NextDouble stays below 1; Unity's float Range
        /// can also return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    // Holds what the player does for one frame; Engine.Frame clears it.
    public static class Input
    {
        public static bool mouseDown;
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.Load(name);
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            // The clone stands alone at the original's world position, active, with copies of its components.
            var clone = new GameObject { tag = original.tag };
            clone.transform.localPosition = original.transform.position;
            foreach (var component in original.components)
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            return clone;
        }

        public static void Destroy(GameObject obj, float seconds) => Engine.destroyAt[obj] = Time.time + seconds;

        public static T[] FindObjectsOfType<T>() where T : Component =>
            Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();

        public static T FindObjectOfType<T>() where T : Component => FindObjectsOfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject() { Engine.objects.Add(this); }
        public void SetActive(bool value) { activeSelf = value; }
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform
    {
        public Vector3 localPosition;
        public Transform parent;
        public Vector3 position => parent == null ? localPosition : parent.position + localPosition;
        // Nothing is drawn; only the way the object faces is kept.
        public Vector3 forward { get; private set; }
        public void LookAt(Vector3 point) { forward = (point - position).normalized; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        // Mass 1: a force changes the velocity by force times the step.
        public void AddForce(Vector3 force) { velocity = velocity + force * Time.deltaTime; }
    }

    // An axis-aligned box of the given size around the object's position.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position;
            return MathF.Abs(d.x) * 2 < size.x + other.size.x && MathF.Abs(d.y) * 2 < size.y + other.size.y
                && MathF.Abs(d.z) * 2 < size.z + other.size.z;
        }
    }

    // Looks along +z; the screen's origin is its bottom left pixel.
    public class Camera : Component
    {
        public float fieldOfView = 60, pixelWidth = 800, pixelHeight = 600;

        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");

        public Ray ScreenPointToRay(Vector3 pixel)
        {
            float scale = MathF.Tan(fieldOfView * MathF.PI / 360) / (pixelHeight / 2);
            var direction = new Vector3((pixel.x - pixelWidth / 2) * scale, (pixel.y - pixelHeight / 2) * scale, 1);
            return new Ray { direction = direction.normalized };
        }
    }

    // The engine's part: scenes by name, the objects of the loaded one, and one frame at a time.
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<GameObject, float> destroyAt = new Dictionary<GameObject, float>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Load(string name)
        {
            objects.Clear();
            destroyAt.Clear();
            touching.Clear();
            scenes[name]();
        }

        static MonoBehaviour[] Behaviours() => Object.FindObjectsOfType<MonoBehaviour>();

        // Calls a message by name, public or not, as the engine does.
        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, args);
        }

        // One frame with one physics step: Start, FixedUpdate, motion, trigger entries, Update.
        public static void Frame()
        {
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in Behaviours().Where(b => b.started))
            {
                Send(behaviour, "FixedUpdate");
            }
            foreach (var body in Object.FindObjectsOfType<Rigidbody>())
            {
                body.transform.localPosition = body.transform.localPosition + body.velocity * Time.deltaTime;
            }
            var colliders = Object.FindObjectsOfType<Collider>();
            foreach (var trigger in colliders.Where(c => c.isTrigger))
            {
                foreach (var other in colliders.Where(c => c != trigger))
                {
                    if (!trigger.Overlaps(other))
                    {
                        touching.Remove((trigger, other));
                    }
                    else if (touching.Add((trigger, other)))
                    {
                        // Only the trigger's own scripts get OnTriggerEnter here. Unity also sends
                        // it to the other collider's scripts, and it needs a Rigidbody on one of
                        // the two.
                        foreach (var behaviour in trigger.gameObject.components.OfType<MonoBehaviour>())
                        {
                            Send(behaviour, "OnTriggerEnter", other);
                        }
                    }
                }
            }
            foreach (var behaviour in Behaviours().Where(b => b.started && b.gameObject.activeSelf))
            {
                Send(behaviour, "Update");
            }
            Input.mouseDown = false;
            Input.touches = new Touch[0];
            Time.time += Time.deltaTime;
            foreach (var obj in destroyAt.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
            {
                objects.Remove(obj);
                destroyAt.Remove(obj);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public bool enabled = true;
    }
}

// Named by a using in UiController; nothing in it is called.
namespace UnityEngine.SceneManagement
{
}
