// Stands in for the Unity engine: only what src/ and the start program Program.cs call. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Holds the scene in static lists that Program clears and drives: GameObject.all for objects,
    /// and MonoBehaviour.waiting for coroutines with the Time.time they resume at.
    /// </summary>
    public struct Vector2
    {
        float x, y;
        Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 down => new Vector2(0, -1);
        public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        Transform parent;
        public Vector3 localPosition;
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
        public void Translate(Vector3 translation) => localPosition += translation;
        public void SetParent(Transform p)
        {
            var world = position;
            parent = p;
            position = world;
        }
    }

    public class GameObject
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal string name;
        internal List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public static GameObject Find(string name) => all.Find(o => o.name == name);
        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            foreach (var c in components)
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }

    public class MonoBehaviour : Component
    {
        internal static List<(float due, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();

        public void StartCoroutine(IEnumerator routine) => Run(routine);

        static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
        }

        internal static void ResumeDue()
        {
            foreach (var w in waiting.FindAll(w => w.due <= Time.time))
            {
                waiting.Remove(w);
                Run(w.routine);
            }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyUp(string name) => before.Contains(name) && !held.Contains(name);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        float current;
        public float maxValue = 1;
        /// <summary>
        /// Unity also reclamps value when maxValue is lowered; this stub doesn't.
        /// </summary>
        public float value { get => current; set => current = Math.Clamp(value, 0, maxValue); }
    }

    public class Text : Component
    {
        public string text;
    }
}
