// A plain stand-in for Unity, which is not on this machine and is not rebuilt: only the engine members that
// src/ and example/ call. No rendering and no physics: the start builds the scene, holds the keys and sends
// the collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject is removed, and at once. Destroying a component does nothing in this
        /// stub, while Unity removes it, and Unity destroys objects later in the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            SceneManager.objects.Remove(obj as GameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public void StartCoroutine(string methodName)
        {
            var routine = new Coroutine { name = methodName, steps = (IEnumerator)Send(methodName) };
            if (routine.Step())
            {
                coroutines.Add(routine);
            }
        }

        public void StopCoroutine(string methodName)
        {
            coroutines.RemoveAll(c => c.name == methodName);
        }

        // Calls a method of this script by name, private ones included, as the engine does for Start and Update.
        internal object Send(string methodName, params object[] args)
        {
            return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    class Coroutine
    {
        internal string name;
        internal IEnumerator steps;
        internal double resumeAt;

        // Runs to the next yield; false once the routine has ended.
        internal bool Step()
        {
            if (!steps.MoveNext())
            {
                return false;
            }
            resumeAt = PlayerLoop.time + ((steps.Current as WaitForSeconds)?.seconds ?? 0);
            return true;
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

    // One frame a call: Start once before a script's first Update, then Update, then the coroutines that are due.
    public static class PlayerLoop
    {
        internal static double time;

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            foreach (var script in scripts())
            {
                if (live(script) && !script.started)
                {
                    script.started = true;
                    script.Send("Start");
                }
            }
            foreach (var script in scripts())
            {
                if (live(script))
                {
                    script.Send("Update");
                }
            }
            foreach (var script in scripts())
            {
                foreach (var routine in script.coroutines.ToArray())
                {
                    // Here a routine of an inactive object waits and goes on once the object is
                    // shown again. Unity stops all coroutines of an object when it is deactivated.
                    if (script.gameObject.activeSelf && time >= routine.resumeAt && !routine.Step())
                    {
                        script.coroutines.Remove(routine);
                    }
                }
            }
        }

        static MonoBehaviour[] scripts()
        {
            return SceneManager.objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        }

        static bool live(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeSelf;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            SceneManager.objects.Add(this);
        }

        /// <summary>
        /// No Awake is called here, unlike Unity, which calls it as the component is added to an
        /// active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// This only sets the flag. Unlike Unity, no OnEnable or OnDisable is called.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject Find(string name)
        {
            return SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToArray())
            {
                script.Send(methodName, value);
            }
        }
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position += translation;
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

        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Space, W, S }

    public static class Input
    {
        // The keys that the start holds down.
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        // From min to max, both included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)(System.Random.Shared.Next() / (double)(int.MaxValue - 1));
        }
    }

    public class Collision
    {
        public readonly GameObject gameObject;

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        // The scene builds that the start registers, by build index.
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        /// <summary>
        /// Here the old objects go and the new scene is built within this call. Unity finishes the
        /// load in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            objects.Clear();
            scenes[sceneBuildIndex]();
        }
    }
}
