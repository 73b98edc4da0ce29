// Stand-in for the parts of the Unity engine these scripts call: a GameObject keeps its components,
// SendMessage calls a method by name as the engine does, and a destroyed Object equals null.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    private bool destroyed;

    public static void Destroy(Object obj)
    {
        // Marks the object destroyed at once, unlike Unity, which destroys it only after the
        // current frame's update.
        obj.destroyed = true;
        if (obj is GameObject go)
        {
            foreach (Component c in go.components)
                c.destroyed = true;
        }
    }

    private static bool IsNull(Object o)
    {
        return ReferenceEquals(o, null) || o.destroyed;
    }

    public static bool operator ==(Object a, Object b)
    {
        return IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b)
    {
        return !(a == b);
    }

    public override bool Equals(object o)
    {
        return this == o as Object;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();
    public readonly Transform transform = new Transform();
    public bool activeSelf = true;

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T();
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public void SendMessage(string methodName)
    {
        foreach (Component c in components.ToArray())
        {
            MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A method that no component has is skipped silently here, while Unity's SendMessage
            // reports an error by default.
            if (m != null)
                m.Invoke(c, null);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform { get { return gameObject.transform; } }
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 localPosition;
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

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public class GUIUtility
{
    /// <summary>
    /// A plain property here, whereas in Unity it reads and writes the system clipboard.
    /// </summary>
    public static string systemCopyBuffer { get; set; }
}

// The bridge to a Java class: here it calls the static methods of the C# class of that name.
public class AndroidJavaClass
{
    private readonly Type type;

    public AndroidJavaClass(string className)
    {
        type = Type.GetType(className, true);
    }

    public void CallStatic(string methodName, params object[] args)
    {
        CallStatic<object>(methodName, args);
    }

    public T CallStatic<T>(string methodName, params object[] args)
    {
        return (T)type.GetMethod(methodName).Invoke(null, args);
    }
}
