// A plain stand-in for the Unity engine, with no physics, rendering or sound: only what src/ and
// the start call. What has no effect to see here is written to standard output.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// The object leaves the scene at once here, whereas Unity delays the actual destruction
        /// until after the current Update loop.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            GameObject.scene.Remove(obj);
            Console.WriteLine("destroyed " + obj.name);
        }

        public static void Instantiate(GameObject original, Vector2 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            GameObject.scene.Add(copy);
            Console.WriteLine("created " + copy.name + " at " + position);
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene, in the order they get their frames.
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public string tag;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public GameObject(string name) => this.name = name;

        public static GameObject Find(string name) => scene.Find(obj => obj.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method of that name, public or private, on each component that has one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName,
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector2 position;
        public Quaternion rotation;
    }

    public struct Vector2
    {
        public static Vector2 up = new Vector2(0, 1);
        public static Vector2 zero;
        public float x;
        public float y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);

        public override string ToString() => "(" + x + ", " + y + ")";
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public void AddForce(Vector2 force, ForceMode2D mode) => Console.WriteLine("pushed " + force);
    }

    public class Collider2D : Component { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("played " + gameObject.name);
    }

    public enum KeyCode { RightArrow, LeftArrow, Space }

    public static class Input
    {
        // The keys that went down or up this frame.
        public static HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    public static class Time
    {
        /// <summary>
        /// A writable field here, whereas Unity's Time.deltaTime has only a getter and is set by
        /// the engine each frame.
        /// </summary>
        public static float deltaTime;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Console.WriteLine("loaded scene " + sceneBuildIndex);
    }
}
