// Stand-in for Unity's input, time, application, preferences, screen, resources and GUI API:
// the host sets the input and the screen, and reads what the scripts loaded, drew and asked for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { Escape, Menu, O }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public int fingerId;
    }

    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();
        internal static List<Touch> touches = new List<Touch>();
        internal static Vector3 lastTouch;

        internal static string Name(KeyCode key) => key.ToString().ToLowerInvariant();
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(string name) => held.Contains(name) && !heldBefore.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        public static bool GetKeyUp(string name) => !held.Contains(name) && heldBefore.Contains(name);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static Vector3 mousePosition => touches.Count > 0 ? touches[0].position : lastTouch;
    }

    public static class Time
    {
        internal const float frameTime = 1 / 60f;
        public static float timeScale = 1;
        public static float time { get; internal set; }
        /// <summary>
        /// Every frame counts as exactly 1/60 s times timeScale, unlike Unity, which measures the
        /// real time between frames.
        /// </summary>
        public static float deltaTime => frameTime * timeScale;
        public static float fixedDeltaTime => 0.02f;
    }

    public static class Application
    {
        public static int loadedLevel { get; set; }
        public static bool quitRequested;
        public static readonly List<string> openedUrls = new List<string>();

        /// <summary>Sets the level and destroys every object that DontDestroyOnLoad does not keep.</summary>
        public static void LoadLevel(int index)
        {
            // Only the index changes and objects are destroyed; nothing of the new scene is
            // created, unlike Unity, which loads that scene's objects.
            loadedLevel = index;
            foreach (var o in Host.objects.Where(o => !o.persistent && o.transform.parent == null).ToList())
                Object.Destroy(o);
        }

        /// <summary>
        /// Only a flag is set and the process keeps running, unlike Unity, whose player closes.
        /// </summary>
        public static void Quit() => quitRequested = true;
        public static void OpenURL(string url) => openedUrls.Add(url);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are lost when the process ends, unlike Unity, which
        /// stores them on the device.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
        public static int sleepTimeout { get; set; }
        public static Resolution currentResolution => new Resolution { width = width, height = height };

        /// <summary>
        /// The fullscreen flag and refresh rate are ignored, unlike Unity, which applies them.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class SystemInfo
    {
        public static int systemMemorySize { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        internal readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle> { ["label"] = new GUIStyle() };
        public GUIStyle FindStyle(string styleName) => styles.TryGetValue(styleName, out var s) ? s : null;
        public GUIStyle GetStyle(string styleName) => FindStyle(styleName);
    }

    /// <summary>A label as it was drawn: its place, text, colour and font size at the call.</summary>
    public struct DrawnLabel
    {
        public Rect position;
        public string text;
        public Color color;
        public int fontSize;
    }

    public static class GUI
    {
        public static Color backgroundColor = Color.white;
        public static readonly List<DrawnLabel> labels = new List<DrawnLabel>();
        public static readonly List<Texture> textures = new List<Texture>();
        internal static Vector2? click;

        public static bool Button(Rect position, Texture image) => click.HasValue && position.Contains(click.Value);

        public static void Label(Rect position, string text, GUIStyle style) =>
            labels.Add(new DrawnLabel { position = position, text = text, color = style.normal.textColor, fontSize = style.fontSize });

        public static void DrawTexture(Rect position, Texture image) => textures.Add(image);
    }

    /// <summary>Loads the blank placeholders under Resources/ beside the build, by path, ignoring case and extension.</summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            string key = path.ToLowerInvariant();
            if (loaded.TryGetValue(key, out var asset)) return asset;
            string root = Path.Combine(AppContext.BaseDirectory, "Resources");
            string file = Directory.Exists(root)
                ? Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories).FirstOrDefault(f =>
                    Path.ChangeExtension(Path.GetRelativePath(root, f), null).Replace('\\', '/').ToLowerInvariant() == key)
                : null;
            if (file == null) return null;
            asset = Path.GetExtension(file).ToLowerInvariant() switch
            {
                ".png" => new Texture2D(),
                ".wav" => new AudioClip(),
                ".guiskin" => new GUISkin(),
                _ => null
            };
            if (asset != null) asset.name = Path.GetFileNameWithoutExtension(file);
            return loaded[key] = asset;
        }
    }
}
