// Stand-in for the Unity engine, which is not rebuilt.
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// A plain field here, so setting it calls no OnEnable or OnDisable, unlike Unity, where
        /// enabled is a property that does.
        /// </summary>
        public bool enabled = true;

        public void SendMessage(string methodName, object value = null)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, value == null ? null : new[] { value });
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color green => new(0, 1, 0, 1);
        public static Color red => new(1, 0, 0, 1);
    }

    public class Animator
    {
        readonly Dictionary<string, bool> bools = new();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public enum KeyCode { None, E }

    public static class Input
    {
        public static KeyCode keyPressed;

        public static bool GetKeyDown(KeyCode key) => key == keyPressed;
    }

    public record GameObject(int layer);

    public record Collider2D(GameObject gameObject);

    public static class LayerMask
    {
        public static List<string> names = new() { "Default" };

        public static int NameToLayer(string name) => names.IndexOf(name);
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action listeners;

        public void AddListener(Action call) => listeners += call;

        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.Rendering.Universal
{
    public class Light2D
    {
        public Color color;
    }
}
