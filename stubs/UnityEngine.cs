// Stand-in for the part of Unity that src/ uses, and the frame loop the host runs: not Unity.
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public enum ForceMode { Force, Impulse, VelocityChange }

public class GameObject
{
    public static List<GameObject> scene = [];
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    public List<Component> components = [];

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value) => activeSelf = value;
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string name => gameObject.name;
    public string tag => gameObject.tag;
}

public class Transform : Component { public Vector3 position, localScale; }

public class MonoBehaviour : Component
{
    public bool enabled = true;

    public void Invoke(string methodName, float time) => Engine.invokes.Add((Time.time + time, this, methodName));
    public static T FindObjectOfType<T>() => Engine.All<T>().FirstOrDefault();
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    internal List<Collider> touches = [];
    public Vector3 position => transform.position;

    public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) =>
        velocity += new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.deltaTime : 1);
}

public class Collider : Component
{
    public bool isTrigger;

    // A box: centre position, size localScale.
    public bool Touches(Collider other)
    {
        Vector3 a = transform.position, b = other.transform.position, size = transform.localScale + other.transform.localScale;
        return Math.Abs(a.x - b.x) * 2 <= size.x && Math.Abs(a.y - b.y) * 2 <= size.y && Math.Abs(a.z - b.z) * 2 <= size.z;
    }
}

public class Collision { public Collider collider; }

public static class Input
{
    public static string[] held = [];
    public static bool GetKey(string name) => held.Contains(name);
}

public static class Time
{
    /// <summary>
    /// Fixed for every frame here; Unity's deltaTime varies with each frame's length.
    /// </summary>
    public const float deltaTime = 0.02f;
    public static float time;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application
{
    public static bool hasQuit;
    /// <summary>
    /// Only sets the flag the host checks; Unity ignores Quit in the editor.
    /// </summary>
    public static void Quit() => hasQuit = true;
}

public static class Engine
{
    public static List<(float time, MonoBehaviour target, string method)> invokes = [];

    public static List<T> All<T>() => GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToList();

    // Calls a method by name, private too, with the argument if it takes one.
    static void Call(IEnumerable<Component> targets, string method, object argument = null)
    {
        foreach (var target in targets)
        {
            var found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            found?.Invoke(target, found.GetParameters().Length == 0 ? null : [argument]);
        }
    }

    // Physics first (mass 1; a body on no solid falls), as in Unity, then Update, then due Invokes.
    public static void Frame()
    {
        Time.time += Time.deltaTime;
        foreach (var body in All<Rigidbody>())
        {
            body.transform.position += body.velocity * Time.deltaTime;
            var own = body.gameObject.components.OfType<Collider>().First();
            var touches = All<Collider>().Where(c => c != own && own.Touches(c)).ToList();
            foreach (var c in touches.Except(body.touches))
            {
                // OnTriggerEnter goes only to the trigger's object and OnCollisionEnter only to
                // the body's; Unity sends each to both objects.
                if (c.isTrigger) Call(c.gameObject.components, "OnTriggerEnter", own);
                else Call(body.gameObject.components, "OnCollisionEnter", new Collision { collider = c });
            }
            body.touches = touches;
            if (!touches.Any(c => !c.isTrigger)) body.velocity.y -= 9.81f * Time.deltaTime;
            else if (body.velocity.y < 0) body.velocity.y = 0;
        }
        // Only Update runs; Awake and Start are never called, unlike Unity.
        Call(All<MonoBehaviour>().Where(b => b.enabled), "Update");
        foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
        {
            invokes.Remove(due);
            Call([due.target], due.method);
        }
    }
}
