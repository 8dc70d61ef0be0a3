// A plain stand-in for the Unity engine: no physics, no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        /// <summary>
        /// In this stub the rotation argument is ignored and the clone starts with zero angles,
        /// while Unity gives the clone that rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            var clone = new GameObject(original.name + "(Clone)");
            foreach (var c in original.components) {
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            Engine.scene.Add(clone);
            return clone;
        }

        public static void Destroy(GameObject obj, float t = 0) => Engine.dying[obj] = Engine.time + t;

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object {
        public string name;
        public readonly Transform transform = new();
        internal readonly List<Component> components = new();

        public GameObject(string name) { this.name = name; }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        // On each component, private or not.
        public void SendMessage(string methodName, object value = null) {
            foreach (var c in components) {
                var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component {}

    public class Transform {
        public Vector3 position, eulerAngles;

        // Along the object's own axes: the offset is turned by z, then x, then y degrees.
        public void Translate(float x, float y, float z) {
            (x, y) = Turn(x, y, eulerAngles.z);
            (y, z) = Turn(y, z, eulerAngles.x);
            (z, x) = Turn(z, x, eulerAngles.y);
            position += new Vector3(x, y, z);
        }

        static (float, float) Turn(float p, float q, float degrees) {
            float r = degrees * MathF.PI / 180;
            return (p * MathF.Cos(r) - q * MathF.Sin(r), p * MathF.Sin(r) + q * MathF.Cos(r));
        }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    // Only the identity is used.
    public struct Quaternion {
        public static readonly Quaternion identity;
    }

    public static class Time {
        /// <summary>
        /// This is fixed at one sixtieth of a second here, while Unity's deltaTime is the measured
        /// time of the last frame.
        /// </summary>
        public const float deltaTime = 1f / 60;
    }

    public enum KeyCode { W }

    // What the host sets for the frame; keys pressed are released when it ends.
    public static class Input {
        public static readonly Dictionary<string, float> axes = new();
        public static readonly HashSet<KeyCode> keysDown = new();
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Random {
        static readonly System.Random random = new();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public class Animator : Component {
        public readonly Dictionary<string, object> values = new();
        public void SetFloat(string name, float value) => values[name] = value;
        public void SetBool(string name, bool value) => values[name] = value;
    }

    public enum ForceMode { Impulse }

    public class Rigidbody : Component {
        /// <summary>
        /// In this stub velocity is only stored and never moves the object, while Unity's physics
        /// moves the body by its velocity and, by default, gravity changes it.
        /// </summary>
        public Vector3 velocity;

        // An impulse adds force / mass; the mass is 1.
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    }

    public class Collider : Component {}

    public class Collision {
        public Collider collider;
    }

    // The host's side: what is in the scene, and one frame.
    public static class Engine {
        public static readonly List<GameObject> scene = new();
        internal static readonly Dictionary<GameObject, double> dying = new();
        static readonly HashSet<GameObject> started = new();
        internal static double time;

        public static void NewScene() {
            scene.Clear();
            dying.Clear();
            started.Clear();
            time = 0;
        }

        public static void Frame() {
            // Clones made during a Start join this loop and start in the same frame.
            for (int i = 0; i < scene.Count; i++)
                if (started.Add(scene[i]))
                    scene[i].SendMessage("Start");
            foreach (var o in scene.ToList())
                o.SendMessage("Update");
            scene.RemoveAll(o => dying.TryGetValue(o, out var due) && due <= time);
            time += Time.deltaTime;
            Input.keysDown.Clear();
        }
    }
}
