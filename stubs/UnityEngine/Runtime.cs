// Stand-in for Unity's engine API (Time, Debug, PlayerPrefs, Application, Input, Event, Screen, GUI, attributes), written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static double t, real;
        public static float time => (float)t;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup => (float)real;
        public static float timeScale { get; set; } = 1;
        public static int frameCount { get; private set; }
        internal static void Reset() { t = real = 0; deltaTime = unscaledDeltaTime = 0; timeScale = 1; frameCount = 0; }
        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            t += deltaTime;
            real += dt;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(Text(message));
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + Text(message));
        public static void LogError(object message) => Console.WriteLine("Error: " + Text(message));
        public static void LogException(Exception exception) => Console.WriteLine("Exception: " + exception);
        static string Text(object m) => m == null ? "Null" : m.ToString();
    }

    // kept for real: a file in persistentDataPath, written at every change
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        internal static void Load()
        {
            prefs.Clear();
            if (!System.IO.File.Exists(File)) return;
            foreach (var line in System.IO.File.ReadAllLines(File, Encoding.UTF8))
            {
                var p = line.Split('\t');
                if (p.Length != 3) continue;
                string k = Unescape(p[1]), v = Unescape(p[2]);
                prefs[k] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : (object)v;
            }
        }
        public static void Save()
        {
            if (string.IsNullOrEmpty(Application.persistentDataPath)) return;
            var sb = new StringBuilder();
            foreach (var kv in prefs)
            {
                string kind = kv.Value is int ? "i" : "s";
                string v = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllText(File, sb.ToString(), new UTF8Encoding(false));
        }
        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
        static void Set(string key, object v) { prefs[key] = v; Save(); }

        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static void SetInt(string key, int value) => Set(key, value);
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
    }

    public static class Application
    {
        static string root;
        // <repo>/src/Assets: the repo root is the folder holding Game.sln above the program
        public static string dataPath
        {
            get
            {
                if (root == null)
                {
                    foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                        for (var d = new DirectoryInfo(start); d != null && root == null; d = d.Parent)
                            if (System.IO.File.Exists(Path.Combine(d.FullName, "Game.sln"))) root = d.FullName;
                    root = root ?? Directory.GetCurrentDirectory();
                }
                return Path.Combine(root, "src", "Assets").Replace('\\', '/');
            }
        }
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static string persistentDataPath { get; internal set; } = Path.Combine(Path.GetTempPath(), "game-player");
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) => Engine.pendingLevel = name;   // done at the end of the frame
        public static void OpenURL(string url) => Debug.Log("[OpenURL] " + url);
        public static void Quit() => Debug.Log("[Application.Quit]");   // as in the editor: the player keeps running
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, KeypadEnter = 271, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2, JoystickButton0 = 330,
    }

    // a key the host presses is down, held and released within one frame
    public static class Input
    {
        internal static KeyCode pressed;
        static KeyCode current;
        internal static void BeginFrame() { current = pressed; pressed = KeyCode.None; Event.current.Set(current); }
        internal static void EndFrame() { current = KeyCode.None; Event.current.Set(current); }
        internal static void Reset() { pressed = KeyCode.None; EndFrame(); }
        static bool Is(KeyCode k) => k != KeyCode.None && current == k;
        public static bool GetMouseButtonUp(int button) => false;
        public static bool GetKeyDown(KeyCode key) => Is(key);
        public static bool GetButtonUp(string buttonName) => Button(buttonName);
        static bool Button(string name)
        {
            switch (name)
            {
                case "Fire1": return Is(KeyCode.LeftControl) || Is(KeyCode.Mouse0) || Is(KeyCode.JoystickButton0);
                case "Enter": return Is(KeyCode.Return) || Is(KeyCode.KeypadEnter);
                case "Left": return Is(KeyCode.LeftArrow);
                case "Right": return Is(KeyCode.RightArrow);
                case "Up": return Is(KeyCode.UpArrow);
                case "Down": return Is(KeyCode.DownArrow);
                default: return Enum.TryParse(name, true, out KeyCode k) && Is(k);
            }
        }
    }

    public class Event
    {
        static readonly Event cur = new Event();
        public static Event current => cur;
        public bool isKey { get; private set; }
        public KeyCode keyCode { get; private set; }
        internal void Set(KeyCode k) { isKey = k != KeyCode.None; keyCode = k; }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text) => false;
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    // host-side (not Unity API): a blank placeholder puts a field of this widget type inside a frame of its own, as prefabs do
    [AttributeUsage(AttributeTargets.Class)] internal sealed class PlaceholderFrameAttribute : Attribute { }
}
