// Stand-in for the Unity engine: keeps what the scripts hand it; nothing is drawn.
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z = 0);
public struct Quaternion { }
public record struct Touch(Vector2 position);
public class Sprite { }

public class GameObject
{
    public static List<GameObject> scene = new();
    public string tag;
    public Transform transform;
    List<Component> components = new();

    public GameObject() { scene.Add(this); transform = AddComponent<Transform>(); }
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);

    /// <summary>
    /// Only non-public instance methods are found here; Unity's SendMessage also calls public ones.
    /// </summary>
    public void SendMessage(string method) => components.ForEach(c => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null));
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new() { transform = { position = position } };
    /// <summary>
    /// Does nothing; Unity would remove the object after t seconds.
    /// </summary>
    public static void Destroy(GameObject obj, float t) { }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    List<Transform> children = new();
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class Animator : Component
{
    public Dictionary<string, bool> parameters = new();
    public void SetTrigger(string name) => parameters[name] = true;
    public void SetBool(string name, bool value) => parameters[name] = value;
}

public class Rigidbody2D : Component { public Vector2 velocity; }
public class Camera : Component { public static Camera main; }
public class SpriteRenderer : Component { public Sprite sprite; }
public class LineRenderer : Component { public Vector3[] positions = new Vector3[2]; public void SetPosition(int i, Vector3 p) => positions[i] = p; }
public static class Screen { public static int width = 1080; }
public static class Mathf { public static float Abs(float f) => Math.Abs(f); }
public static class Input { public static Touch[] touches = []; public static Dictionary<string, float> axes = new(); public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName); }
public static class PlayerPrefs { public static Dictionary<string, int> ints = new(); public static int GetInt(string key) => ints.GetValueOrDefault(key); }
