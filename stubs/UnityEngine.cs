// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode
{
    Return = 13,
    Space = 32,
    Mouse0 = 323
}

/// <summary>
/// The required type is ignored in this stub, while Unity adds that component when this one is
/// added.
/// </summary>
public class RequireComponent : Attribute
{
    public RequireComponent(Type type)
    {
    }
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public Vector2 normalized => MathF.Sqrt(x * x + y * y) is float length && length > 0 ? new(x / length, y / length) : this;
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, Vector2 b) => new(a.x * b.x, a.y * b.y);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator *(float d, Vector3 v) => new(d * v.x, d * v.y, d * v.z);
}

/// <summary>
/// Only a z angle in degrees is kept and products add angles, unlike Unity's full 3D rotation.
/// </summary>
public record struct Quaternion(float angle)
{
    public static readonly Quaternion identity;
    public static Quaternion Euler(Vector3 euler) => new(euler.z);
    public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.angle + b.angle);
}

public static class Screen
{
    public static int width = 1920, height = 1080;
}

public static class Input
{
    public static HashSet<KeyCode> keys = new();
    public static Dictionary<string, float> axes = new();
    public static bool anyKeyDown => keys.Count > 0;
    /// <summary>
    /// True for as long as the key is in the set, not only on the frame it is pressed as in Unity.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class Object
{
    internal static List<Component> all = new();

    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        GameObject copy = new();
        original.components.ForEach(component => copy.Add((Component)component.MemberwiseClone()));
        copy.transform.parent = parent;
        return copy;
    }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        GameObject copy = Instantiate(original, parent);
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        return copy;
    }

    public static T FindObjectOfType<T>() => all.OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public Transform transform => GetComponent<Transform>() ?? AddComponent<Transform>();
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        all.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string methodName) => components.ToList().ForEach(component =>
        component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component;

public class Transform : Component
{
    public Transform parent;
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 right => new((float)Math.Cos(rotation.angle * Math.PI / 180), (float)Math.Sin(rotation.angle * Math.PI / 180), 0);
    public Vector3 up => new(-right.y, right.x, 0);
}

public class RectTransform : Transform
{
    public Vector2 sizeDelta;
}

/// <summary>
/// Velocity here never moves the transform, unlike Unity, where physics moves the body by it.
/// </summary>
public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public float rotation => transform.rotation.angle;
    public void MoveRotation(Quaternion rotation) => transform.rotation = rotation;
}
