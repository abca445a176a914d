// Stand-in for the Unity engine, which does not run here.
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
    public class SerializeField : System.Attribute { }
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera }
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public record struct Vector4(float x, float y, float z, float w);
    public record struct Rect(float x, float y, float width, float height)
    {
        public Vector2 min => new(x, y);
        public Vector2 max => new(x + width, y + height);
    }
    /// <summary>
    /// Fixed at 1920 by 1080 here, unlike Unity, where these report the current screen size.
    /// </summary>
    public static class Screen { public static int width = 1920, height = 1080; }
    public static class RectTransformUtility
    {
        // Nothing is rendered: world units are screen pixels, as on a Screen Space canvas, whatever the camera.
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 point) => new(point.x, point.y);
    }
    public class GameObject
    {
        public List<Component> components = new();
        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(component, null);
        }
    }
    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
        // No parents here: looks at the object itself.
        public T GetComponentInParent<T>() => GetComponent<T>();
    }
    public class MonoBehaviour : Component { }
    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// Set only by hand here: assigning position leaves it as it was, unlike Unity, which sets
        /// hasChanged whenever the transform changes.
        /// </summary>
        public bool hasChanged = true;
        public Vector3 TransformPoint(Vector2 point) => new(point.x + position.x, point.y + position.y, position.z);
    }
    public class RectTransform : Transform { public Rect rect; }
    public class Material
    {
        Dictionary<string, Vector4> vectors = new();
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
        public Vector4 GetVector(string name) => vectors.GetValueOrDefault(name);
    }
    public class Camera { public static Camera main; }
    public class Canvas : Component { public RenderMode renderMode; public Camera worldCamera; }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour { public Material material; }
}
