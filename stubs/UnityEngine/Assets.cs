// Stand-in for Unity's engine API (assets, Resources, AssetBundle, Caching) with blank placeholders for art that is not shipped, written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(string name, byte[] data) { this.name = name; this.data = data; }
        public string text => Assets.Text(data);
        public override string ToString() => text;
    }
    public class Texture : Object
    {
        public int width { get; } = 100;
        public int height { get; } = 100;
    }
    public class Texture2D : Texture { }
    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture?.name ?? "" };
    }
    public class Font : Object { }
    public sealed class AudioClip : Object { public float length { get; } }                 // placeholder sounds last 0 s
    public sealed class AnimationClip : Object { public float length { get; } = 1; }

    internal static class Assets
    {
        internal static string Text(byte[] b)
        {
            if (b == null) return null;
            int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(b, skip, b.Length - skip);
        }

        // a placeholder asset of a Unity object type that is not a component
        internal static Object Make(Type t, string name)
        {
            Object o;
            if (t == typeof(Sprite)) o = new Sprite();
            else if (t == typeof(Texture) || t == typeof(Texture2D)) o = new Texture2D();
            else if (t == typeof(TextAsset)) o = new TextAsset(name, new byte[0]);
            else if (t.IsAbstract || typeof(Component).IsAssignableFrom(t) || t == typeof(GameObject) || t.GetConstructor(Type.EmptyTypes) == null) return null;
            else o = (Object)Activator.CreateInstance(t);
            o.name = name;
            return o;
        }

        // what an untyped load of a missing asset most likely is, from the words around it
        internal static Type Guess(string where)
        {
            where = where.ToLowerInvariant();
            if (where.Contains("anim")) return typeof(AnimationClip);
            if (where.Contains("audio") || where.Contains("sound") || where.Contains("music")) return typeof(AudioClip);
            if (where.Contains("texture") || where.Contains("sprite") || where.Contains("image")) return typeof(Texture2D);
            return typeof(GameObject);
        }

        internal static Object Placeholder(string name, Type t)
        {
            if (t == null || t == typeof(Object) || t == typeof(GameObject)) return Engine.Placeholder(name, true, null);
            if (typeof(Component).IsAssignableFrom(t)) return Engine.Placeholder(name, true, null).GetComponent(t);
            return Make(t, name);
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly string[] textExt = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        internal static void Clear() => cache.Clear();

        public static Object Load(string path) => Load(path, null);
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string key = path + "|" + type;
            if (cache.TryGetValue(key, out var hit) && hit != null) return hit;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            Object o = null;
            string file = Shipped(path);
            if (file != null && Array.IndexOf(textExt, Path.GetExtension(file).ToLowerInvariant()) >= 0 && (type == null || type.IsAssignableFrom(typeof(TextAsset))))
                o = new TextAsset(name, File.ReadAllBytes(file));
            else if (type != typeof(TextAsset))
                o = Assets.Placeholder(name, type ?? Assets.Guess(path.Substring(0, path.Length - name.Length)));
            return cache[key] = o;
        }

        static string Shipped(string path)
        {
            string full = Path.Combine(Application.dataPath, "Resources", path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.GetFiles(dir, Path.GetFileName(full) + ".*"))
                if (Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full) && !f.EndsWith(".meta") && !f.EndsWith(".cs")) return f;
            return null;
        }

        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }

    // a downloaded bundle: its assets are blank placeholders
    public sealed class AssetBundle : Object
    {
        public Object Load(string name) => Load(name, null);
        public Object Load(string name, Type type) =>
            Assets.Placeholder(name.Substring(name.LastIndexOf('/') + 1), type ?? Assets.Guess(this.name + "/" + name));
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public sealed class Caching
    {
        public static bool enabled => true;
        public static bool ready => true;
        public static bool CleanCache() => true;
    }
}
