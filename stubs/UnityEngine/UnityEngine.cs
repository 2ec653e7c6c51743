// A stand-in for Unity's engine, not the engine: only what this project's scripts and its start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeFieldAttribute : Attribute { }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion { public float x, y, z, w; }

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy always starts active and without children; Unity keeps the original's active
        // state and copies its hierarchy.
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        copy.transform.position = position;
        copy.transform.localRotation = rotation;
        foreach (var component in original.components)
        {
            var componentCopy = (Component)component.MemberwiseClone();
            componentCopy.gameObject = copy;
            copy.components.Add(componentCopy);
        }
        return copy;
    }
}

public class GameObject : Object
{
    static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    public string tag;
    public readonly Transform transform;
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        all.Add(this);
    }

    /// <summary>
    /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's scripts.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        // Unity runs Awake on a new script at once; this stub runs nothing.
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    public T GetComponentInChildren<T>() where T : class =>
        GetComponent<T>() ?? transform.children.Select(child => child.gameObject.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);

    public static GameObject Find(string name) => all.Find(found => found.activeSelf && found.name == name);

    public void SendMessage(string methodName, object value = null)
    {
        // A message no component handles is dropped silently; Unity logs an error by default.
        foreach (var component in components.ToArray())
            component.Call(methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string methodName, object value)
    {
        var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion localRotation;
    internal readonly List<Transform> children = new();

    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Time.Schedule(time, () => Call(methodName, null));
}

public static class Time
{
    static readonly List<(float due, Action action)> pending = new();
    static float time;

    internal static void Schedule(float seconds, Action action) => pending.Add((time + seconds, action));

    public static void Advance(float seconds)
    {
        var end = time + seconds;
        while (pending.Count > 0)
        {
            var next = pending.MinBy(invoke => invoke.due);
            if (next.due > end)
                break;
            pending.Remove(next);
            time = next.due;
            next.action();
        }
        time = end;
    }
}

public class Collider : Component { }
public class Collision { public Collider collider; }
public class Material : Object { }
public class MeshRenderer : Component { public Material material; }
public class AudioClip : Object { }

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
}

public static class AudioSource
{
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine($"sound {clip.name} at {position}");
}
