// Stand-in for Unity: what the scripts call, and the frames that run them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z = 0)
{
    public float x = x, y = y, z = z;
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

public struct Color(float r, float g, float b, float a)
{
    public float r = r, g = g, b = b, a = a;
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        var clone = new GameObject(original.name);
        // Unlike Unity, the clone keeps the name without "(Clone)" and gets copies of only its
        // components' public fields.
        clone.transform = new Transform { position = position, parent = parent };
        foreach (var component in original.components)
        {
            var copy = clone.AddComponent(component.GetType());
            foreach (var field in component.GetType().GetFields())
            {
                field.SetValue(copy, field.GetValue(component));
            }
        }
        return clone;
    }

    /// <summary>
    /// Removal here is immediate, while Unity destroys at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);
    public static T FindObjectOfType<T>() => Engine.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform
{
    public Vector3 position;
    public Transform parent;
    public int hierarchyCount => 1 + Engine.scene.Where(o => o.transform.parent == this).Sum(o => o.transform.hierarchyCount);
}

public class GameObject : Object
{
    public string name;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.scene.Add(this);
    }

    public Component AddComponent(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T AddComponent<T>() => (T)(object)AddComponent(typeof(T));
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);
}

public class MonoBehaviour : Component
{
    internal bool started, inside;
}

public class SpriteRenderer : Component
{
    public Color color;
}

public class BoxCollider2D : Component
{
    public Vector3 size;
    internal bool Holds(Vector3 p) => Math.Abs(p.x - transform.position.x) * 2 <= size.x && Math.Abs(p.y - transform.position.y) * 2 <= size.y;
}

public static class Engine
{
    public static List<GameObject> scene = new();

    public static void Frame()
    {
        var behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (var behaviour in behaviours)
        {
            if (!behaviour.started)
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            // Triggers here come from the behaviour's position lying in any BoxCollider2D, not
            // from physics contacts as in Unity.
            bool inside = scene.Any(o => o.GetComponent<BoxCollider2D>()?.Holds(behaviour.transform.position) == true);
            if (inside != behaviour.inside)
            {
                behaviour.inside = inside;
                Send(behaviour, inside ? "OnTriggerEnter2D" : "OnTriggerExit2D");
            }
        }
        behaviours.ForEach(b => Send(b, "Update"));
    }

    /// <summary>
    /// Only non-public methods get messages here, while Unity also calls public ones.
    /// </summary>
    static void Send(MonoBehaviour behaviour, string message) =>
        behaviour.GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(behaviour, null);
}

public static class Input
{
    public static HashSet<string> keys = new();
    public static bool GetKey(string name) => keys.Contains(name);
}

public static class Application
{
    public static bool quit;
    public static void Quit() => quit = true;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Random
{
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}
