// Stand-in for the Unity engine, which is not rebuilt: only the members the scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public class Object
    {
        public string name;
        bool destroyed;
        /// <summary>
        /// In this stub Destroy marks the object at once, so it tests false immediately. Unity
        /// delays the destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj) => obj.destroyed = true;
        public static implicit operator bool(Object obj) => (object)obj != null && !obj.destroyed;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();
        public string tag;
        public bool activeSelf = true;
        public Transform transform;
        public GameObject gameObject => this;

        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(g => g.tag == tag && g.activeSelf && g);
        /// <summary>
        /// A method that no component defines is ignored here, whereas Unity's SendMessage logs an
        /// error by default when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value) { foreach (var c in components.ToList()) Engine.Call(c, methodName, value); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;
        /// <summary>
        /// Adds each angle to the stored Euler angles modulo 360, whereas Unity composes the
        /// rotation in local space. The two agree only for turns about one axis.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles = new Vector3((eulerAngles.x + x) % 360f, (eulerAngles.y + y) % 360f, (eulerAngles.z + z) % 360f);
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Collider : Component { }
    public class Rigidbody : Component { public Vector3 velocity; }
    public class AudioClip : Object { }
    public class AudioSource : Component { public AudioClip played; public void PlayOneShot(AudioClip clip) => played = clip; }
    public class Animator : Component { public string state; public void Play(string stateName) => state = stateName; }
    public class WaitForSeconds { public readonly float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
    public static class Time { public static float deltaTime, time; }

    public static class Engine
    {
        static readonly List<(IEnumerator routine, float due)> waiting = new();

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var behaviours = GameObject.scene.Where(g => g && g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
            foreach (var b in behaviours) Call(b, "Update");
            foreach (var w in waiting.Where(w => w.due <= Time.time).ToList()) { waiting.Remove(w); Resume(w.routine); }
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
        }

        internal static void Call(Component target, string methodName, params object[] args)
        {
            var method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager { }
}
