// Stand-in for the Unity engine: only the members that RallaLix, its example and its tests call, doing the plainest thing.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Logger { }

    public class ScriptableObject : Object { }

    public class MonoBehaviour : Object
    {
        // Runs the coroutine to its end at once, stepping into every IEnumerator it yields.
        public void StartCoroutine(IEnumerator routine)
        {
            // Unlike Unity, which resumes a coroutine on later frames, this runs it all within the
            // call, and a WaitForSeconds is passed over without waiting.
            while (routine.MoveNext())
            {
                if (routine.Current is IEnumerator nested) StartCoroutine(nested);
            }
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    public class GameObject : Object
    {
        public GameObject(string name) { this.name = name; }

        // Makes the component and calls its Awake, as Unity does.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { name = name };
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public enum FilterMode { Point }

    public class Texture2D : Object
    {
        public int width, height;
        public FilterMode filterMode;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public static class ImageConversion
    {
        // Takes width and height from the PNG header (IHDR, big-endian, at bytes 16 and 20).
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            ArgumentNullException.ThrowIfNull(data);
            tex.width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            tex.height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;
        public float pixelsPerUnit;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };
        }
    }
}
