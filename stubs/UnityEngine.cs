// Stand-in for Unity: what src/ and example/ use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow }

    public record struct Vector2(float x, float y)
    {
        public static Vector2 up => new(0, 1);
        public static Vector2 down => new(0, -1);
        public static Vector2 left => new(-1, 0);
        public static Vector2 right => new(1, 0);
    }

    public class Transform
    {
        public Vector2 position;
        /// <summary>
        /// This stub ignores z and rotation and adds straight to the position, while Unity's
        /// Translate moves in the object's own space by default.
        /// </summary>
        public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y);
    }

    public class GameObject
    {
        public string tag;
        public int layer;
        public bool activeSelf = true;
        public readonly Transform transform = new();
        public void SetActive(bool value) => activeSelf = value;
        /// <summary>
        /// Unity attaches the component to the object, but this stub only creates it and sets its
        /// gameObject.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class MonoBehaviour : Component { }

    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new();
        public static bool mouseDown;
        public static bool GetKey(KeyCode key) => held.Contains(key);
        /// <summary>
        /// This stub ignores the button argument, while Unity reports only the given button,
        /// pressed this frame.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => mouseDown;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, float> floats = new();
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public static class LayerMask
    {
        public static readonly string[] names = new string[32];
        public static int GetMask(params string[] layerNames) =>
            Enumerable.Range(0, 32).Where(i => layerNames.Contains(names[i])).Sum(i => 1 << i);
    }

    // A circle of radius 0.5.
    public class Collider2D : Component
    {
        public static readonly List<Collider2D> all = new();
        public Collider2D() => all.Add(this);
    }

    public struct RaycastHit2D { public Collider2D collider; }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D();
            foreach (var c in Collider2D.all.Where(c => (layerMask & 1 << c.gameObject.layer) != 0))
            {
                float x = c.transform.position.x - origin.x, y = c.transform.position.y - origin.y;
                float along = x * direction.x + y * direction.y, outside = x * x + y * y - 0.25f;
                if (along * along < outside || outside > 0 && along < 0) continue;
                float entry = Math.Max(0, along - MathF.Sqrt(along * along - outside));
                if (entry <= distance) (distance, hit.collider) = (entry, c);
            }
            return hit;
        }
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}

namespace UnityEngine.UI
{
    public class InputField : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded;
        public static void LoadScene(string sceneName) => loaded = sceneName;
    }
}
