// Stand-in for the Unity engine (UnityEngine), the host program the scripts in src/ were made for.
// The engine is not rebuilt: this holds only the members the scripts call, written from their
// callers, and the engine's own ways for a host to drive them (GameObject.AddComponent<T>() and
// SendMessage). Nothing is drawn, animated or simulated; a host reports the physics' contacts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Every copy Instantiate has made, in order, so a host can show them; the host clears it.
        /// </summary>
        public static List<GameObject> copies = new List<GameObject>();

        /// <summary>
        /// Names the copy as the engine does, the original's name + "(Clone)".
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copies.Add(copy);
            return copy;
        }

        /// <summary>
        /// Takes a game object out of the scene; null, as the scripts pass for effects never made, is
        /// harmless.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.SetActive(false);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        List<Component> components = new List<Component>();

        public Transform transform { get; } = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }

        /// <summary>
        /// Attaches a new component. Unlike a scene load, it calls nothing: a host sets the fields
        /// as the inspector would, then sends Awake and Start.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, private or not, on every component that has one, as the
        /// engine calls Awake, Start, Update and OnCollisionEnter.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
                }
            }
        }
    }

    public class Transform
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Vector2
    {
    }

    public struct Quaternion
    {
    }

    public class Animation : Component
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>
        /// The clip last asked for; the art is not here, so nothing plays.
        /// </summary>
        public string playing { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name))
                {
                    states[name] = new AnimationState();
                }
                return states[name];
            }
        }

        public void CrossFade(string animation)
        {
            playing = animation;
        }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public static class Time
    {
        /// <summary>
        /// One fixed frame step; a host may set another.
        /// </summary>
        public static float deltaTime { get; set; } = 1f / 60;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static float value => (float)generator.NextDouble();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The build index last asked for, -1 before any; the scenes are not here, so none loads.
        /// </summary>
        public static int requested { get; private set; } = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            requested = sceneBuildIndex;
        }
    }
}
