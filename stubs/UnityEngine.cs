// A plain stand-in for the Unity engine, not Unity: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// A scene object; as the engine does, it calls its components' Awake, OnEnable and OnDisable.
    /// </summary>
    public class GameObject
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject()
        {
            transform = new Transform { gameObject = this };
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // In this stub Awake runs at once, even on an inactive object, unlike Unity, which
            // runs Awake only when the object first becomes active.
            Call(component, "Awake");
            if (activeSelf)
            {
                Call(component, "OnEnable");
            }
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            foreach (Component component in components)
            {
                Call(component, value ? "OnEnable" : "OnDisable");
            }
        }

        static void Call(Component component, string name)
        {
            component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    /// <summary>
    /// Saved values, kept in memory for the run; a missing key reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
