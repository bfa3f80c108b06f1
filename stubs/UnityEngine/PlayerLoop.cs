// Stand-in for the Unity player's loop: the host API (not Unity API) the Player and the tests drive, written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        // fresh engine: no objects, Time 0, PlayerPrefs kept in a file in that folder
        public static void Reset(string persistentDataPath)
        {
            Engine.Clear();
            Time.Reset();
            Input.Reset();
            Resources.Clear();
            Application.loadedLevelName = "";
            Application.persistentDataPath = Path.GetFullPath(persistentDataPath);
            Directory.CreateDirectory(Application.persistentDataPath);
            PlayerPrefs.Load();
        }

        public static void Run(float seconds, float dt = 0.02f)
        {
            int n = Math.Max(1, (int)Math.Ceiling(seconds / dt - 1e-4));
            for (int i = 0; i < n; i++) Engine.Frame(dt);
        }

        public static string Look()
        {
            var sb = new StringBuilder();
            sb.Append("scene \"").Append(Application.loadedLevelName).Append("\" at ").Append(Time.time.ToString("F2", CultureInfo.InvariantCulture)).AppendLine("s");
            foreach (var r in Engine.Roots()) Dump(sb, r, 1);
            return sb.ToString();
        }

        static void Dump(StringBuilder sb, GameObject g, int depth)
        {
            sb.Append(' ', depth * 2).Append(g.name);
            if (!g.activeSelf) { sb.AppendLine(" (inactive)"); return; }
            var kinds = new List<string>();
            var says = new List<string>();
            foreach (var c in g.components)
            {
                if (c is Transform || c.destroyed) continue;
                bool on = !(c is Behaviour b) || b.enabled;
                kinds.Add(on ? c.GetType().Name : c.GetType().Name + "(off)");
                string d = null;
                if (on) { try { d = c.HostDescribe(); } catch (Exception e) { d = "?" + e.GetType().Name; } }
                if (!string.IsNullOrEmpty(d)) says.Add(d);
            }
            if (kinds.Count > 0) sb.Append(" [").Append(string.Join(", ", kinds)).Append(']');
            if (says.Count > 0) sb.Append("  ").Append(string.Join("; ", says));
            sb.AppendLine();
            foreach (var ch in g.tr.children.ToArray()) if (!ch.destroyed) Dump(sb, ch.go, depth + 1);
        }

        public static GameObject FindActive(string nameOrPath) => string.IsNullOrEmpty(nameOrPath) ? null : Engine.FindActive(nameOrPath);

        // the first active object: its OnClick (NGUI's UIEventListener calls onClick) and OnMouseDown; a disabled collider blocks it.
        // Where no object has that name, the first active label showing that text (the word the user taps).
        // True when something took the click.
        public static bool Click(string nameOrPath)
        {
            var g = FindActive(nameOrPath) ?? Labelled(nameOrPath);
            if (g == null) return false;
            bool hasCollider = false, enabledCollider = false;
            foreach (var c in g.components)
            {
                if (c.destroyed) continue;
                if (c is Collider col) { hasCollider = true; enabledCollider |= col.enabled; }
                if (c is Collider2D c2) { hasCollider = true; enabledCollider |= c2.enabled; }
            }
            if (hasCollider && !enabledCollider) return false;
            bool any = Engine.Send(g, "OnClick", null, false, SendMessageOptions.DontRequireReceiver);
            return Engine.Send(g, "OnMouseDown", null, false, SendMessageOptions.DontRequireReceiver) || any;
        }

        static GameObject Labelled(string text)
        {
            foreach (var r in Engine.Roots())
                foreach (var g in Engine.Tree(r))
                    if (g.activeInHierarchy && g.components.Exists(c => !c.destroyed && c is UILabel l && l.text == text)) return g;
            return null;
        }

        public static bool Type(string nameOrPath, string text)
        {
            var g = FindActive(nameOrPath);
            bool any = false;
            if (g != null) foreach (var c in g.components.ToArray()) if (!c.destroyed) any |= c.HostType(text);
            return any;
        }

        public static bool Trigger(string nameOrPath, string tag)
        {
            var g = FindActive(nameOrPath);
            bool any = false;
            if (g != null) foreach (var c in g.components.ToArray()) if (!c.destroyed) any |= c.HostTrigger(tag);
            return any;
        }

        public static void PressKey(KeyCode key) => Input.pressed = key;

        // NGUI's press, drag in steps of at most 20 units a frame, release on the first active object of that name
        public static bool Drag(string nameOrPath, Vector2 delta)
        {
            var g = FindActive(nameOrPath);
            if (g == null || !Engine.Send(g, "OnPress", true, true, SendMessageOptions.DontRequireReceiver)) return false;
            int steps = Math.Max(1, (int)Math.Ceiling(Math.Max(Math.Abs(delta.x), Math.Abs(delta.y)) / 20f));
            for (int i = 0; i < steps; i++)
            {
                Engine.Send(g, "OnDrag", new Vector2(delta.x / steps, delta.y / steps), true, SendMessageOptions.DontRequireReceiver);
                Run(0.02f);
            }
            Engine.Send(g, "OnPress", false, true, SendMessageOptions.DontRequireReceiver);
            return true;
        }

        // an object of the (not shipped) scene carrying that script with those serialized values;
        // "PARENT/CLASS" puts it under the first active object at PARENT, as the scene would nest it (a blank one where none is).
        // With "@prefab" the values are the content of the blank prefabs carrying that script: given in place to those
        // the game has made, and to each it makes later before its Awake.
        public static GameObject Open(string className, IDictionary<string, string> fields)
        {
            int slash = className.LastIndexOf('/');
            var parent = slash < 0 ? null : GameObject.Find(className.Substring(0, slash));
            if (slash >= 0 && parent == null) { Debug.LogError("open: no active object " + className.Substring(0, slash)); return null; }
            className = className.Substring(slash + 1);
            var type = Engine.ProjectType(className, true);
            if (type == null) { Debug.LogError("open: no component class " + className); return null; }
            Action<Component> init = c =>
            {
                if (fields == null) return;
                foreach (var kv in fields)
                {
                    // "@name=N", "@tag=T": the scene object's own name and tag
                    if (kv.Key == "@name") { c.gameObject.name = kv.Value; continue; }
                    if (kv.Key == "@tag") { c.gameObject.tag = kv.Value; continue; }
                    if (kv.Key == "@prefab") continue;
                    // "@inactive=a,b/c": parts of the prefab that it holds hidden
                    if (kv.Key == "@inactive") { foreach (var p in kv.Value.Split(',')) Part(c.gameObject, p).SetActive(false); continue; }
                    // "a.b=V": field b of the object that field a refers to (the scene holds its values too); "a.2.b": of its third element
                    object o = c;
                    System.Reflection.FieldInfo f = null;
                    bool held = false;
                    foreach (var part in kv.Key.Split('.'))
                    {
                        if (f != null) o = f.GetValue(o);
                        if (o is System.Collections.IList l && int.TryParse(part, out int i)) { o = i < l.Count ? l[i] : null; f = null; continue; }
                        // "a.0.Animation.Title.UISprite.mSpriteName", "a.5.UISetting", "gameObject.UIDragScrollView": an object's child of that name, or the script it carries
                        if (o is Component oc && part == "gameObject") { o = oc.gameObject; f = null; continue; }
                        if (o is GameObject og) { var st = Engine.ProjectType(part, true); o = st != null ? og.GetComponent(st) : Part(og, part); held = st != null; f = null; continue; }
                        held = false;
                        f = o?.GetType().GetField(part, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase);
                        if (f == null) break;
                    }
                    if (held && o != null) continue;          // the object carries that script
                    if (f == null) { Debug.LogError("open: " + className + " has no field " + kv.Key); continue; }
                    try { f.SetValue(o, Parse(kv.Value, f.FieldType, ((Component)o).gameObject, f.Name)); }
                    catch (Exception e) { Debug.LogError("open: " + kv.Key + "=" + kv.Value + ": " + e.Message); }
                }
            };
            if (fields != null && fields.ContainsKey("@prefab"))
            {
                Engine.content.TryGetValue(type, out var given);
                Engine.content[type] = given + init;
                GameObject made = null;
                foreach (var g in Engine.assets.ToArray().Concat(Engine.objects.ToArray()))
                    if (g.placeholder && !g.destroyed)
                        foreach (var c in g.components.ToArray()) if (!c.destroyed && type.IsInstanceOfType(c)) { init(c); made = made ?? g; }
                return made;          // null: kept for the prefabs the game makes later
            }
            var go = new GameObject(className) { placeholder = true };
            if (parent != null) go.transform.SetParent(parent.transform, false);
            Engine.Add(go, type, init);
            return go;
        }

        // VALUE: a number, word or enum name; "a,b,c" for a list or array; for Unity objects the names of
        // placeholder children carrying that component (a count N for a list: children FIELD0..FIELD{N-1})
        static object Parse(string s, System.Type t, GameObject g, string field)
        {
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var parts = s.Length == 0 ? new string[0] : s.Split(',');
                string under = s.Substring(0, s.LastIndexOf('/') + 1);   // "a/N": the N children under the prefab's part a
                if (typeof(Object).IsAssignableFrom(et) && parts.Length == 1 && int.TryParse(parts[0].Substring(under.Length), out int n))
                {
                    parts = new string[n];
                    for (int i = 0; i < n; i++) parts[i] = under + field + i;
                }
                var arr = Array.CreateInstance(et, parts.Length);
                for (int i = 0; i < parts.Length; i++) arr.SetValue(Parse(parts[i].Trim(), et, g, field), i);
                return t.IsArray ? arr : Activator.CreateInstance(t, arr);
            }
            if (t == typeof(GameObject) || t == typeof(Object)) return Part(g, s);   // an Object field of a scene script: a prefab
            if (typeof(Component).IsAssignableFrom(t)) return Part(g, s).GetComponent(t);
            if (typeof(Object).IsAssignableFrom(t)) return Assets.Make(t, s);
            return t.IsEnum ? Enum.Parse(t, s, true) : Engine.Convert(s, t);
        }

        // "a/b": the blank child b of the blank child a (made where missing)
        static GameObject Part(GameObject g, string path)
        {
            foreach (var p in path.Split('/')) g = g.tr.Child(p, true).go;
            return g;
        }
    }
}
