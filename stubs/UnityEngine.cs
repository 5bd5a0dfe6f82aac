// Stand-in for the parts of Unity's UnityEngine API that the game's scripts call. Engine.cs beside
// this file plays the player's part: frames, Start and Update, coroutines and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>Takes a component off its GameObject; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            // Unity defers Destroy to the end of the frame and also destroys whole GameObjects.
            // This stub removes a component at once and ignores anything else.
            if (obj is Component component)
                component.gameObject.components.Remove(component);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly string name;
        bool active = true;
        public string tag;
        public readonly Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public bool activeSelf => active;

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(behaviour, methodName, value);
        }

        public static GameObject Find(string name) => Engine.Objects.Find(o => o.active && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);

        public void StartCoroutine(string methodName) => Engine.Step((IEnumerator)Engine.Call(this, methodName));

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Has no parent, so its rotation and localRotation are one value.</summary>
    public class Transform
    {
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);

        public Quaternion localRotation
        {
            get => rotation;
            set => rotation = value;
        }

        /// <summary>
        /// Unity gives Euler angles in 0 to 360. This stub gives negative angles, e.g. -30 rather
        /// than 330.
        /// </summary>
        public Vector3 localEulerAngles => rotation.eulerAngles;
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

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>Rotates about z, then x, then y, by angles in degrees.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            double h = Math.PI / 360;
            double sx = Math.Sin(x * h), cx = Math.Cos(x * h), sy = Math.Sin(y * h), cy = Math.Cos(y * h);
            double sz = Math.Sin(z * h), cz = Math.Cos(z * h);
            return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz),
                (float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
        }

        /// <summary>The angles in degrees that Euler turns back into this unit rotation.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double d = 180 / Math.PI;
                double ax = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
                double ay = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                double az = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3((float)(ax * d), (float)(ay * d), (float)(az * d));
            }
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Application
    {
        public static string loadedLevelName;

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

        public static void OpenURL(string url) => Debug.Log("open: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
