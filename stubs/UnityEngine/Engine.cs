// Stand-in for Unity's engine internals (scene, lifecycle, messages, cloning, placeholders), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();      // scene objects, creation order
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal class Pending { public MonoBehaviour owner; public string name; public double due; }
        static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        static readonly List<Component> toWake = new List<Component>();
        static int suspend, fillDepth;
        internal static string pendingLevel;
        internal static readonly List<GameObject> assets = new List<GameObject>();        // blank prefab assets (their content is the user's)
        internal static readonly Dictionary<Type, Action<Component>> content = new Dictionary<Type, Action<Component>>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static void Clear()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear(); toWake.Clear(); assets.Clear(); content.Clear();
            suspend = fillDepth = 0; pendingLevel = null;
        }

        // ---- hierarchy helpers
        internal static List<GameObject> Tree(GameObject g, List<GameObject> into = null)
        {
            into = into ?? new List<GameObject>();
            into.Add(g);
            foreach (var c in g.tr.children.ToArray()) if (!c.destroyed) Tree(c.go, into);
            return into;
        }
        internal static IEnumerable<GameObject> Roots()
        {
            foreach (var g in objects.ToArray()) if (!g.destroyed && g.tr._parent == null) yield return g;
        }
        static bool PathIs(GameObject g, string path)
        {
            var parts = path.Split('/');
            var t = g.tr;
            for (int i = parts.Length - 1; i >= 0; i--, t = t._parent)
                if (t == null || t.go.name != parts[i]) return false;
            return true;
        }
        internal static GameObject FindActive(string path)
        {
            foreach (var r in Roots())
                foreach (var g in Tree(r))
                    if (g.activeInHierarchy && PathIs(g, path.TrimStart('/'))) return g;
            return null;
        }
        internal static GameObject FindGlobal(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            var found = FindActive(path);
            if (found != null) return found;
            var parts = path.TrimStart('/').Split(new[] { '/' }, 2);
            GameObject root = null;
            foreach (var r in Roots()) if (r.name == parts[0] && r.activeInHierarchy) { root = r; break; }
            root = root ?? Placeholder(parts[0], false, null);   // the scene is not shipped: it would have held it
            return parts.Length == 1 ? root : root.tr.Find(parts[1])?.gameObject;
        }

        // ---- lifecycle
        internal static Component Add(GameObject go, Type type, Action<Component> init)
        {
            if (go == null || go.destroyed) return null;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            { Debug.LogError("AddComponent: " + type + " can't be added"); return null; }
            suspend++;
            try
            {
                Component c;
                try { c = (Component)Activator.CreateInstance(type, true); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
                c.go = go;
                go.components.Add(c);
                go.removed.Remove(type);
                if (c is MonoBehaviour mb && !go.asset) behaviours.Add(mb);
                if (go.placeholder) { Fill(c); Content(c); }
                init?.Invoke(c);
                toWake.Add(c);
                return c;
            }
            finally { Resume(); }
        }

        static void Resume()
        {
            if (--suspend > 0) return;
            while (toWake.Count > 0)
            {
                var list = toWake.ToArray();
                toWake.Clear();
                foreach (var c in list) RefreshOne(c);
            }
        }

        internal static void Refresh(GameObject g)
        {
            foreach (var x in Tree(g)) foreach (var c in x.components.ToArray()) RefreshOne(c);
            if (suspend == 0)
                foreach (var co in coroutines) if (!co.done && (co.owner.destroyed || !co.owner.go.activeInHierarchy)) co.done = true;
        }

        internal static void RefreshOne(Component c)
        {
            if (c.destroyed || c.dying || c.go == null || c.go.asset || !(c is MonoBehaviour)) return;
            if (suspend > 0) { if (!toWake.Contains(c)) toWake.Add(c); return; }
            if (c.go.activeInHierarchy && !c.awake) { c.awake = true; Message(c, "Awake"); }
            bool on = !c.destroyed && !c.dying && c.go.activeInHierarchy && ((Behaviour)c)._enabled;
            if (on && !c.onEnabled) { c.onEnabled = true; Message(c, "OnEnable"); }
            else if (!on && c.onEnabled) { c.onEnabled = false; Message(c, "OnDisable"); }
        }

        internal static bool Live(MonoBehaviour b) => !b.destroyed && !b.dying && b._enabled && b.go.activeInHierarchy;

        internal static void DestroyLater(Object obj, float t)
        {
            if (obj == null || obj.dying) return;
            if (!doomed.Exists(d => ReferenceEquals(d.Key, obj))) doomed.Add(new KeyValuePair<Object, double>(obj, Time.t + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed || obj.dying) return;
            if (obj is GameObject g)
            {
                var tree = Tree(g);
                foreach (var x in tree) { x.dying = true; foreach (var c in x.components) c.dying = true; }
                foreach (var x in tree) foreach (var c in x.components.ToArray()) if (c.onEnabled) { c.onEnabled = false; Message(c, "OnDisable"); }
                foreach (var x in tree) foreach (var c in x.components.ToArray()) if (c.awake) Message(c, "OnDestroy");
                g.tr._parent?.children.Remove(g.tr);
                foreach (var x in tree) { x.destroyed = true; foreach (var c in x.components) Forget(c); }
            }
            else if (obj is Component c)
            {
                if (c is Transform) { Debug.LogError("Can't destroy Transform component of '" + c.name + "'."); return; }
                c.dying = true;
                if (c.onEnabled) { c.onEnabled = false; Message(c, "OnDisable"); }
                if (c.awake) Message(c, "OnDestroy");
                c.go?.components.Remove(c);
                c.go?.removed.Add(c.GetType());
                Forget(c);
            }
            else obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            foreach (var co in coroutines) if (co.owner == c) co.done = true;
            invokes.RemoveAll(i => i.owner == c);
        }

        // ---- the frame
        internal static void Frame(float dt)
        {
            WWW.Settle();
            Time.Advance(dt);
            Input.BeginFrame();
            Starts();
            Each("FixedUpdate");
            Each("Update");
            foreach (var p in invokes.ToArray())
            {
                if (!invokes.Contains(p) || Time.t < p.due - 1e-6) continue;
                invokes.Remove(p);
                var m = Method(p.owner.GetType(), p.name, 0, true);
                if (m == null) Debug.LogError("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.name + " couldn't be called.");
                else Call(p.owner, m, null);
            }
            Coroutines(false);
            Each("LateUpdate");
            Each("OnGUI");
            Coroutines(true);
            for (int round = 0; round < 10; round++)
            {
                var due = doomed.FindAll(d => d.Value <= Time.t + 1e-6);
                if (due.Count == 0) break;
                doomed.RemoveAll(d => d.Value <= Time.t + 1e-6);
                foreach (var d in due) DestroyNow(d.Key);
            }
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                foreach (var r in Roots()) if (!r.keep) DestroyNow(r);
                Application.loadedLevelName = level;
            }
            behaviours.RemoveAll(b => b.destroyed);
            objects.RemoveAll(o => o.destroyed);
            coroutines.RemoveAll(c => c.done);
            Input.EndFrame();
        }

        static void Starts()
        {
            for (int round = 0; round < 10; round++)
            {
                bool any = false;
                foreach (var b in behaviours.ToArray())
                {
                    if (b.started || !b.awake || !Live(b)) continue;
                    any = true;
                    b.started = true;
                    if (Message(b, "Start") is IEnumerator e) b.StartCoroutine(e);
                }
                if (!any) break;
            }
        }

        static void Each(string message)
        {
            foreach (var b in behaviours.ToArray()) if (b.started && Live(b)) Message(b, message);
        }

        static void Coroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.go.activeInHierarchy) { c.done = true; continue; }
                if (c.Ready(endOfFrame)) c.Step();
            }
        }

        // ---- messages by name
        static readonly Dictionary<(Type, string, int, bool), MethodInfo> methods = new Dictionary<(Type, string, int, bool), MethodInfo>();
        internal static MethodInfo Method(Type type, string name, int args, bool exact = false)
        {
            var key = (type, name, args, exact);
            if (methods.TryGetValue(key, out var found)) return found;
            MethodInfo fallback = null;
            for (var t = type; t != null && found == null; t = t.BaseType)
                foreach (var m in t.GetMethods(Declared))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (n == args) { found = m; break; }
                    if (n <= 1 && fallback == null && !exact) fallback = m;
                }
            return methods[key] = found ?? fallback;
        }

        internal static object Message(Component c, string name)
        {
            if (!(c is MonoBehaviour)) return null;
            var m = Method(c.GetType(), name, 0, true);
            return m == null ? null : Call(c, m, null);
        }

        internal static object Call(object target, MethodInfo m, object arg)
        {
            try
            {
                var ps = m.GetParameters();
                return m.Invoke(target, ps.Length == 0 ? null : new[] { Convert(arg, ps[0].ParameterType) });
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        internal static object Convert(object v, Type t)
        {
            if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return v is string s ? Enum.Parse(t, s, true) : Enum.ToObject(t, v);
            return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        static bool SendTo(GameObject g, string name, object arg, bool hasArg)
        {
            if (g == null || g.destroyed) return false;
            bool any = false;
            foreach (var c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                var m = Method(c.GetType(), name, hasArg ? 1 : 0, !hasArg);
                if (m == null) continue;
                any = true;
                Call(c, m, arg);
            }
            return any;
        }
        static void NoReceiver(bool any, string name, SendMessageOptions o)
        {
            if (!any && o == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
        }
        internal static bool Send(GameObject g, string name, object arg, bool hasArg, SendMessageOptions o)
        {
            bool any = SendTo(g, name, arg, hasArg);
            NoReceiver(any, name, o);
            return any;
        }
        internal static void Broadcast(GameObject g, string name, object arg, bool hasArg, SendMessageOptions o)
        {
            bool any = false;
            foreach (var x in Tree(g)) if (x.activeInHierarchy) any |= SendTo(x, name, arg, hasArg);
            NoReceiver(any, name, o);
        }
        internal static void Upwards(GameObject g, string name, object arg, bool hasArg, SendMessageOptions o)
        {
            bool any = false;
            for (var t = g.tr; t != null; t = t._parent) any |= SendTo(t.go, name, arg, hasArg);
            NoReceiver(any, name, o);
        }

        // ---- serialized fields (as Unity's serializer sees them)
        static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) return false;
            return SerializableType(f.FieldType);
        }
        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        static bool SerializableType(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && SerializableType(t.GetElementType());
            if (IsList(t)) return SerializableType(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsGenericType || t.IsPointer) return false;
            return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsDefined(typeof(SerializableAttribute), false);
        }

        // an empty prefab's serialized fields: Unity objects become placeholders, strings "", lists and arrays empty
        static void Fill(Component c)
        {
            bool deep = fillDepth < 3;   // past that depth only strings, lists and arrays (a guard against recursion)
            fillDepth++;
            try
            {
                for (var t = c.GetType(); t != null && t.Namespace != "UnityEngine"; t = t.BaseType)
                    foreach (var f in t.GetFields(Declared))
                    {
                        if (!Serialized(f) || f.GetValue(c) != null) continue;
                        var ft = f.FieldType;
                        object v = null;
                        if (ft == typeof(string)) v = "";
                        else if (ft.IsArray) v = Array.CreateInstance(ft.GetElementType(), 0);
                        else if (IsList(ft)) v = Activator.CreateInstance(ft);
                        else if (!deep) continue;
                        else if (ft == typeof(GameObject)) v = c.go.tr.Child(f.Name, true).go;
                        else if (ft == typeof(Transform)) v = c.go.tr.Child(f.Name, true);
                        else if (typeof(Component).IsAssignableFrom(ft)) { v = Ancestor(c.go.tr._parent, ft); if (v == null && Concrete(ft) != null && !(c.go.asset && Script(ft) && !content.ContainsKey(ft))) v = Frame(c.go.tr, f.Name, ft).Child(f.Name, true).go.GetComponent(ft); }
                        else if (typeof(Object).IsAssignableFrom(ft)) v = Assets.Make(ft, f.Name);
                        if (v != null) f.SetValue(c, v);
                    }
            }
            finally { fillDepth--; }
        }

        // a project script (Unity keeps each in a file of its name under the sources): a blank prefab holds one
        // beyond its own only where the user gave it, its part or that script's content (open @prefab)
        static HashSet<string> scripts;
        internal static bool Script(Type t) => (scripts ??= new HashSet<string>(System.Linq.Enumerable.Select(System.IO.Directory.EnumerateFiles(
            System.IO.Path.GetDirectoryName(Application.dataPath), "*.cs", System.IO.SearchOption.AllDirectories), System.IO.Path.GetFileNameWithoutExtension))).Contains(t.Name);

        // the content the user gave a blank prefab carrying that script (the Player's open @prefab), before its Awake
        internal static void Content(Component c)
        {
            foreach (var kv in content) if (kv.Key.IsInstanceOfType(c)) kv.Value(c);
        }

        // a widget that a prefab puts on a background of its own (PlaceholderFrame) gets a blank frame "<field>Frame" around it
        static Transform Frame(Transform t, string field, Type ft) => ft.IsDefined(typeof(PlaceholderFrameAttribute), true) ? t.Child(field + "Frame", true) : t;

        // a script's reference to the one its prefab hangs under (ClickMusicButton.manager: the SelectSoundMgr above it)
        static Component Ancestor(Transform t, Type ft)
        {
            for (; t != null; t = t._parent)
                foreach (var x in t.go.components) if (!x.destroyed && x is MonoBehaviour && ft.IsInstanceOfType(x)) return x;
            return null;
        }

        internal static Type Concrete(Type t)
        {
            if (!typeof(Component).IsAssignableFrom(t) || t.IsDefined(typeof(NotInPrefabAttribute), false)) return null;
            if (t == typeof(Renderer)) return typeof(SpriteRenderer);
            if (t == typeof(Collider)) return typeof(BoxCollider);
            if (t == typeof(Collider2D)) return typeof(BoxCollider2D);
            return t.IsAbstract || t == typeof(Behaviour) || t == typeof(MonoBehaviour) ? null : t;
        }

        static Dictionary<string, Type> projectTypes;
        static int assemblyCount;
        internal static Type ProjectType(string name, bool anyComponent = false)
        {
            var asms = AppDomain.CurrentDomain.GetAssemblies();
            if (projectTypes == null || asms.Length != assemblyCount)
            {
                assemblyCount = asms.Length;
                projectTypes = new Dictionary<string, Type>();
                foreach (var a in asms)
                {
                    if (a.IsDynamic || a.FullName.StartsWith("System") || a.FullName.StartsWith("Microsoft")) continue;
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = Array.FindAll(e.Types, x => x != null); }
                    foreach (var t in types)
                        if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericType && t.Namespace != "UnityEngine"
                            && (!projectTypes.ContainsKey(t.Name) || t.Namespace == null)) projectTypes[t.Name] = t;
                }
            }
            projectTypes.TryGetValue(name, out var r);
            return r != null && (anyComponent || typeof(MonoBehaviour).IsAssignableFrom(r)) ? r : null;
        }

        // a blank placeholder object: named after the path's last part, carrying the project script of that name
        internal static GameObject Placeholder(string name, bool asset, Transform parent)
        {
            var g = new GameObject(name, asset) { placeholder = true };
            if (parent != null) { g.tr._parent = parent; parent.children.Add(g.tr); }
            var t = ProjectType(name);
            // a part named like the script its ancestor carries (Shan/.../background/Shan) is not that script again
            for (var a = parent; a != null && t != null; a = a._parent) if (a.go.components.Exists(t.IsInstanceOfType)) t = null;
            if (t != null) Add(g, t, null);
            return g;
        }

        // ---- Instantiate
        internal static Object Clone(Object orig)
        {
            if (orig == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var src = orig as GameObject ?? (orig as Component)?.go;
            if (src == null) { var copy = orig.ShallowCopy(); copy.name = orig.name + "(Clone)"; return copy; }
            var map = new Dictionary<Object, Object>();
            suspend++;
            try
            {
                var root = CopyTree(src, null, map);
                root.name = src.name + "(Clone)";
                foreach (var kv in map)
                    if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
                return map[orig];
            }
            finally { Resume(); }
        }

        static GameObject CopyTree(GameObject s, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(s.name, false) { active = s.active, tag = s.tag, placeholder = s.placeholder };
            map[s] = g; map[s.tr] = g.tr;
            g.tr.localPosition = s.tr.localPosition; g.tr.localRotation = s.tr.localRotation; g.tr.localScale = s.tr.localScale;
            if (parent != null) { g.tr._parent = parent; parent.children.Add(g.tr); }
            foreach (var c in s.components.ToArray())
            {
                if (c is Transform || c.destroyed) continue;
                Component n;
                try { n = (Component)Activator.CreateInstance(c.GetType(), true); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); continue; }
                n.go = g; g.components.Add(n); map[c] = n;
                if (n is MonoBehaviour mb) behaviours.Add(mb);
                toWake.Add(n);
            }
            foreach (var ch in s.tr.children.ToArray()) if (!ch.destroyed) CopyTree(ch.go, g.tr, map);
            return g;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engine = t.Namespace == "UnityEngine";
                foreach (var f in t.GetFields(Declared))
                    if (engine ? !f.IsInitOnly : Serialized(f)) f.SetValue(dst, Remap(f.GetValue(src), map));
            }
            if (src is Behaviour b) ((Behaviour)dst)._enabled = b._enabled;
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is Array a)
            {
                var r = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) r.SetValue(Remap(a.GetValue(i), map), i);
                return r;
            }
            if (v is IList l && IsList(v.GetType()))
            {
                var r = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in l) r.Add(Remap(x, map));
                return r;
            }
            return v;
        }
    }
}
