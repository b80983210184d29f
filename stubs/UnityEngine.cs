// A plain stand-in for the Unity engine: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float y;
    public static Vector3 down => new() { y = -1 };
    public static Vector3 operator +(Vector3 a, Vector3 b) => new() { y = a.y + b.y };
    public static Vector3 operator *(Vector3 a, float scale) => new() { y = a.y * scale };
}

public struct Quaternion
{
    public static Quaternion identity;
}

public enum KeyCode
{
    H
}

public static class Input
{
    public static KeyCode? Key;
    public static bool GetKeyDown(KeyCode key) => Key == key;
}

public static class Time
{
    /// <summary>
    /// This stub uses a fixed step, while Unity's deltaTime varies from frame to frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public class Animator
{
    private Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class GameObject
{
    public bool activeSelf = true;
    public Transform transform = new();
    internal MonoBehaviour behaviour;
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() where T : class => behaviour as T;
    /// <summary>
    /// This stub makes a new component with default field values, unlike Unity, which copies the
    /// original's values.
    /// </summary>
    public static GameObject Instantiate(GameObject original) => ((MonoBehaviour)Activator.CreateInstance(original.behaviour.GetType())).gameObject;
}

public class MonoBehaviour
{
    public static List<MonoBehaviour> All = new();
    public GameObject gameObject = new();

    public MonoBehaviour()
    {
        gameObject.behaviour = this;
        All.Add(this);
    }

    public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);

    public static void Frame()
    {
        foreach (MonoBehaviour behaviour in All.ToArray())
        {
            if (behaviour.gameObject.activeSelf)
            {
                behaviour.SendMessage("Update");
            }
        }
        Input.Key = null;
    }
}
