// Stand-in for the Unity engine: what the scripts call, and the running of frames.
using System.Collections;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> scene = new();

    public static void Frame()
    {
        // Type.GetMethod finds public methods only, so this stub skips a private Update or
        // LateUpdate, which Unity still calls.
        foreach (var step in new[] { "Update", null, "LateUpdate" })
            foreach (var script in scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                if (step == null) script.routines.RemoveAll(r => r.started < Time.time && !r.routine.MoveNext());
                else script.GetType().GetMethod(step)?.Invoke(script, null);
        Time.time += Time.deltaTime;
        scene.RemoveAll(g => g.destroyAt <= Time.time);
        Input.pressed.Clear();
    }
}

public class Object
{
    /// <summary>
    /// Unlike Unity, which copies the original, this stub ignores original and rotation and returns
    /// the Transform of a new empty GameObject at position.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => new GameObject { transform = { position = position } }.transform;
    public static void Destroy(GameObject gameObject, float t) => gameObject.destroyAt = Time.time + t;
}

public class GameObject : Object
{
    public List<Component> components = new();
    public Transform transform;
    public bool activeSelf = true;
    public float? destroyAt;
    public GameObject() { transform = AddComponent<Transform>(); Engine.scene.Add(this); }
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public void SetActive(bool value) => activeSelf = value;
}

public class Component : Object
{
    public GameObject gameObject;
    public Renderer renderer => GetComponent<Renderer>();
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    internal List<(IEnumerator routine, float started)> routines = new();
    // Runs at once up to the first yield, then a step each frame from the next one on.
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add((routine, Time.time)); }
    public static void print(object message) => Console.WriteLine(message);
}

public class Transform : Component { public Vector3 position; }
public class Renderer : Component { public Material material = new(); }
public class Material { public Color color; }
public record struct Color(float r, float g, float b, float a);
public record struct Vector3(float x, float y, float z);
public record struct Particle(float energy, Vector3 position);
public struct Quaternion { public static Quaternion identity; }

public class ParticleEmitter : Component
{
    Particle[] live = { };
    public float maxEnergy;
    public int particleCount => live.Length;
    public Particle[] particles { get => (Particle[])live.Clone(); set => live = value.Where(p => p.energy > 0).ToArray(); }
}

public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * t; }
public static class Time { public static float deltaTime = 0.02f, time; }
public enum KeyCode { F, G }

// The KeyCodes and mouse buttons pressed, released after a frame.
public static class Input
{
    public static HashSet<object> pressed = new();
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    public static bool GetMouseButtonDown(int button) => pressed.Contains(button);
}
