// Stand-in for Unity's API (UnityEngine): a plain replacement for the engine, holding only the
// members that the scripts in src/ and the start in host/ call, so that the project's code runs
// without Unity. Nothing here is Unity's own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Destroy's empty body leaves the object whole: unlike Unity, a destroyed GameObject stays
    /// active and keeps its components.
    /// </summary>
    public class Object
    {
        public string name;

        // Memory is left to the garbage collector.
        public static void Destroy(Object obj) { }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) { this.name = name; }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return default;
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color white => new Color(1f, 1f, 1f);
        public static Color black => new Color(0f, 0f, 0f);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color red => new Color(1f, 0f, 0f);
        public static Color green => new Color(0f, 1f, 0f);
        public static Color yellow => new Color(1f, 0.92f, 0.016f);

        public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        public static bool operator !=(Color x, Color y) => !(x == y);
        public override bool Equals(object other) => other is Color color && this == color;
        public override int GetHashCode() => HashCode.Combine(r, g, b, a);
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);

        public static implicit operator Color32(Color c) => new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));

        private static byte ToByte(float channel) => (byte)Math.Round(Math.Clamp(channel, 0f, 1f) * 255f);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>Pixels held in memory, y counted from the bottom row as in Unity.</summary>
    public class Texture2D : Object
    {
        public readonly int width, height;
        private readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && x < width && y >= 0 && y < height) pixels[y * width + x] = color;
        }

        public Color GetPixel(int x, int y) => pixels[y * width + x];

        /// <summary>
        /// Empty, unlike Unity, where Apply uploads the changed pixels to the GPU; here SetPixel
        /// already changes what GetPixel returns.
        /// </summary>
        public void Apply() { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored: unlike Unity, adding a script with this attribute adds no required
        /// component.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Pow(float f, float p) => (float)Math.Pow(f, p);
        public static float Abs(float f) => Math.Abs(f);
        public static int Abs(int value) => Math.Abs(value);
        public static float Sqrt(float f) => (float)Math.Sqrt(f);
        public static float Log10(float f) => (float)Math.Log10(f);
        public static float Log(float f) => (float)Math.Log(f);
        public static float Floor(float f) => (float)Math.Floor(f);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Round(float f) => (float)Math.Round(f);
        // NaN, or a value outside int, gives int.MinValue, as the player's conversion does.
        public static int RoundToInt(float f)
        {
            double r = Math.Round(f);
            return r >= int.MinValue && r <= int.MaxValue ? (int)r : int.MinValue;
        }
        public static int Max(int a, int b) => Math.Max(a, b);

        // An empty array gives 0.
        public static float Min(params float[] values)
        {
            if (values.Length == 0) return 0f;
            float result = values[0];
            foreach (float value in values) result = Math.Min(result, value);
            return result;
        }

        public static float Max(params float[] values)
        {
            if (values.Length == 0) return 0f;
            float result = values[0];
            foreach (float value in values) result = Math.Max(result, value);
            return result;
        }
    }

    /// <summary>The window. The start sets its size, and SetResolution changes it at once.</summary>
    public static class Screen
    {
        /// <summary>
        /// Writable fields, unlike Unity's read-only properties; the start and the resize command
        /// set them directly.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;

        /// <summary>
        /// The fullscreen flag is ignored and the size changes at once, while Unity switches only
        /// when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        /// <summary>Set by Quit; the start ends the program after the current click.</summary>
        public static bool quitRequested;

        /// <summary>The program's data folder: $KANKUSIM_DATA, else ~/.kankusim.</summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("KANKUSIM_DATA") is string path && path != ""
                ? path
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".kankusim");

        public static void Quit() { quitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    /// <summary>Unity's settings store: typed values kept in PlayerPrefs.json in the data folder.</summary>
    public static class PlayerPrefs
    {
        private static readonly KeyValueFile file = new KeyValueFile("PlayerPrefs.json");

        public static string GetString(string key, string defaultValue = "") => file.Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => file.Get(key, defaultValue);
        public static int GetInt(string key, int defaultValue = 0) => file.Get(key, defaultValue);
        public static void SetString(string key, string value) { file.Set(key, value); }
        public static void SetFloat(string key, float value) { file.Set(key, value); }
        public static void SetInt(string key, int value) { file.Set(key, value); }
        public static bool HasKey(string key) => file.Has(key);
        public static void Save() { file.Write(); }
    }

    /// <summary>
    /// Typed values (float, int, string) in one JSON file of the data folder, read again whenever
    /// the data folder changes. A value asked for as another type than it was kept as gives the
    /// default, as in PlayerPrefs.
    /// </summary>
    internal class KeyValueFile
    {
        private readonly string fileName;
        private string loadedPath;
        private Dictionary<string, string[]> values;

        public KeyValueFile(string fileName) { this.fileName = fileName; }

        private string FilePath => Path.Combine(Application.persistentDataPath, fileName);

        private Dictionary<string, string[]> Values
        {
            get
            {
                if (loadedPath != FilePath)
                {
                    loadedPath = FilePath;
                    values = File.Exists(loadedPath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(loadedPath))
                        : new Dictionary<string, string[]>();
                }
                return values;
            }
        }

        public bool Has(string key) => Values.ContainsKey(key);

        public T Get<T>(string key, T defaultValue)
        {
            if (!Values.TryGetValue(key, out string[] entry) || entry[0] != typeof(T).Name) return defaultValue;
            return (T)Convert.ChangeType(entry[1], typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Set<T>(string key, T value)
        {
            Values[key] = new[] { typeof(T).Name, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) };
        }

        public void Write()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = Color.white;
    }

    public class RawImage : Component
    {
        public Texture2D texture;
        public Color color = Color.white;
        public RectTransform rectTransform = new RectTransform();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene asked for; the start loads it once the current click is done.</summary>
        public static string requestedScene;

        public static void LoadScene(string sceneName) { requestedScene = sceneName; }
    }
}
