// Stand-in for the Unity engine, which is not rebuilt: only what the script and Example.cs call.
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine;

/// <summary>
/// Unity's RangeAttribute keeps min and max as fields; this stub discards them.
/// </summary>
public class RangeAttribute : System.Attribute { public RangeAttribute(float min, float max) { } }
public record struct Color(float r, float g, float b);
public record struct Vector2(float x, float y)
{
    public static Vector2 operator -(Vector2 v) => new(-v.x, -v.y);
}
public class Texture;
public class Texture2D : Texture;
public class RenderTexture : Texture;
public class Material
{
    readonly Dictionary<string, Texture> textures = new();
    readonly Dictionary<string, Vector2> offsets = new();
    public void SetTexture(string name, Texture texture) => textures[name] = texture;
    public Texture GetTexture(string name) => textures[name];
    public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;
    public Vector2 GetTextureOffset(string name) => offsets[name];
}
public class GameObject
{
    /// <summary>
    /// Unlike Unity, whose constructor names the object, this stub ignores name.
    /// </summary>
    public GameObject(string name) { }
    readonly List<Component> components = [];
    public T AddComponent<T>() where T : Component, new() { T component = new() { gameObject = this }; components.Add(component); return component; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}
public class Component
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class MonoBehaviour : Component;
public class Renderer : Component { public Material sharedMaterial; }
public class Camera : Component
{
    public bool enabled, orthographic;
    public float farClipPlane, depth, orthographicSize;
    public int cullingMask;
    public Color backgroundColor;
    public RenderTexture targetTexture;
}
