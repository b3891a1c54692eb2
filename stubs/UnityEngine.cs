// Stand-in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Unlike Unity, the copy keeps the original's name without "(Clone)", and each component is a
    /// memberwise copy with no reference remapping.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        var copy = (GameObject)original.MemberwiseClone();
        copy.transform = new() { position = position };
        copy.components = original.components.ConvertAll(c => (Component)c.MemberwiseClone());
        copy.components.ForEach(c => c.gameObject = copy);
        Engine.Objects.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, where Unity destroys at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.Objects.Remove(obj);
}

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    public List<Component> components = new();

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    /// <summary>
    /// A tag with no match gives null here, while Unity throws for an undefined tag.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => Engine.Active.Find(o => o.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component
{
    public bool enabled = true;

    /// <summary>
    /// Unlike Unity, only WaitForSeconds yields work here, and the routine keeps running while its
    /// object is inactive.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
}

public class Transform
{
    public Vector2 position;
}

public class Rigidbody2D : Component
{
    public float gravityScale = 1, drag;
    public Vector2 velocity;

    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force * 0.02f;
}

public class Collider2D : Component
{
    public Vector2 size;
    public string name => gameObject.name;
    public bool OverlapPoint(Vector2 point) => gameObject.transform.position is var (x, y) && Math.Abs(point.x - x) * 2 <= size.x && Math.Abs(point.y - y) * 2 <= size.y;
}

public record struct Vector2(float x, float y)
{
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float b) => new(a.x * b, a.y * b);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public record struct Color(float r, float g, float b);

public enum KeyCode { LeftArrow, RightArrow, Escape }

public enum ForceMode2D { Force }

public static class Input
{
    public static string[] held;
    public static bool firstFrame;

    public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
    public static bool GetKeyDown(KeyCode key) => firstFrame && GetKey(key);
}

public static class Time
{
    public static float timeScale = 1f;
}

public static class Application
{
    public static bool quitting;

    public static void Quit() => quitting = true;
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    public static Color ColorHSV() => new(Range(0f, 1f), Range(0f, 1f), Range(0f, 1f));
}

public record WaitForSeconds(float seconds);

public class SerializeField : Attribute { }

public class HideInInspector : Attribute { }

public static class Engine
{
    public static List<GameObject> Objects = new();
    public static Dictionary<string, Action> Layouts;
    private static List<(MonoBehaviour owner, IEnumerator routine, decimal resumeAt)> _coroutines = new();
    private static decimal _time;

    public static List<GameObject> Active => Objects.FindAll(o => o.activeSelf);
    public static List<T> All<T>() => Active.SelectMany(o => o.components.OfType<T>()).ToList();

    public static T Fill<T>(this T component, string field, object value)
    {
        typeof(T).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, value);
        return component;
    }

    public static void Send(string message, GameObject target = null, params object[] args)
    {
        foreach (var script in All<MonoBehaviour>().Where(s => s.enabled && (target == null || s.gameObject == target)))
        {
            script.GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, args);
        }
    }

    public static void Resume(MonoBehaviour owner, IEnumerator routine)
    {
        if (Objects.Contains(owner.gameObject) && routine.MoveNext())
        {
            _coroutines.Add((owner, routine, _time + (decimal)((WaitForSeconds)routine.Current).seconds));
        }
    }

    public static void Run(string[] keys, int frames)
    {
        Input.held = keys;
        for (Input.firstFrame = true; frames-- > 0; Input.firstFrame = false)
        {
            if (Time.timeScale > 0)
            {
                Send("FixedUpdate");
                Step(0.02f * Time.timeScale);
            }
            Send("Update");
            var due = _coroutines.FindAll(c => c.resumeAt <= _time);
            _coroutines.RemoveAll(due.Contains);
            due.ForEach(c => Resume(c.owner, c.routine));
        }
    } // Run()

    private static void Step(float step)
    {
        _time += (decimal)step;
        foreach (var body in All<Rigidbody2D>())
        {
            body.velocity = (body.velocity + new Vector2(0, -9.81f * body.gravityScale * step)) * (1 - body.drag * step);
            var position = body.gameObject.transform.position += body.velocity * step;
            // Unlike Unity, which sends OnTriggerEnter2D once when contact starts, this sends it
            // on every step the body's position lies inside a collider, including one on its own
            // object.
            All<Collider2D>().FindAll(c => c.OverlapPoint(position)).ForEach(c => Send("OnTriggerEnter2D", body.gameObject, c));
        }
    }
}
