// Stand-in for Unity's engine API (Object, GameObject, Component, Behaviour, Transform), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    // on a stand-in component that the project adds in code and no prefab holds: a placeholder does not make it
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class NotInPrefabAttribute : Attribute { }

    public class Object
    {
        internal bool destroyed, dying;
        string _name = "";
        public virtual string name { get => _name; set => _name = value ?? ""; }

        static bool Dead(Object o) => (object)o == null || o.destroyed;
        public static bool operator ==(Object a, Object b) { bool da = Dead(a), db = Dead(b); return da || db ? da && db : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);
        public override bool Equals(object o) => o == null ? destroyed : ReferenceEquals(this, o);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name + " (" + GetType().FullName + ")";
        internal Object ShallowCopy() => (Object)MemberwiseClone();

        public static void Destroy(Object obj) => Engine.DestroyLater(obj, 0);
        public static void DontDestroyOnLoad(Object target)
        {
            var t = (target as GameObject)?.transform ?? (target as Component)?.transform;
            if (t == null) return;
            while (t.parent != null) t = t.parent;
            t.gameObject.keep = true;
        }
        public static Object Instantiate(Object original) => Engine.Clone(original);
        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var c = Engine.Clone(original);
            var t = (c as GameObject)?.transform ?? (c as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return c;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly Transform tr;
        internal bool active = true, asset, placeholder, keep;
        internal readonly HashSet<Type> removed = new HashSet<Type>();     // destroyed on a placeholder: the prefab no longer holds it
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name; this.asset = asset;
            tr = new Transform { go = this };
            components.Add(tr);
            if (!asset) Engine.objects.Add(this); else Engine.assets.Add(this);
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && !asset && active && (tr.parent == null || tr.parent.go.activeInHierarchy);
        public void SetActive(bool value)
        {
            if (active == value || destroyed) return;
            active = value;
            Engine.Refresh(this);
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            if (!placeholder || destroyed) return null;
            var t = Engine.Concrete(type);
            // a blank prefab holds no other script: not an instance named after its script (that script's prefab),
            // nor a button the code listens to (a plain button), nor an instance holding a project script already
            // (UIToday's UIResult: KeyboardMgr's probe for a UIExit); the code's probes for one find none
            if (t != null && typeof(MonoBehaviour).IsAssignableFrom(t) && t.Namespace == null && components.Exists(c => !c.destroyed
                && (c is UIEventListener || name.EndsWith("(Clone)") && (c.GetType().Name == name.Substring(0, name.Length - 7)
                || Engine.Script(t) && Engine.Script(c.GetType()))))) return null;
            return t == null || removed.Contains(t) ? null : AddComponent(t);
        }
        public T[] GetComponents<T>()
        {
            var l = new List<T>();
            foreach (var c in components) if (!c.destroyed && c is T x) l.Add(x);
            return l.ToArray();
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var l = new List<T>();
            foreach (var g in Engine.Tree(this))
                if (includeInactive || g.activeInHierarchy) foreach (var c in g.components) if (!c.destroyed && c is T x) l.Add(x);
            return l.ToArray();
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType) => Engine.Add(this, componentType, null);

        public static GameObject Find(string name) => Engine.FindGlobal(name);
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.FindAll(g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray();

        public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Engine.Broadcast(this, methodName, null, false, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Engine.Broadcast(this, methodName, parameter, true, options);
        public void SendMessageUpwards(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Engine.Upwards(this, methodName, null, false, options);
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Engine.Upwards(this, methodName, value, true, options);
    }

    public abstract class Component : Object
    {
        internal GameObject go;
        internal bool awake, started, onEnabled;

        public GameObject gameObject => go;
        public Transform transform => go?.tr;
        public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
        public Renderer renderer => GetComponent<Renderer>();

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);

        public void SendMessage(string methodName) => go.SendMessage(methodName);
        public void BroadcastMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.BroadcastMessage(methodName, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.BroadcastMessage(methodName, parameter, options);
        public void SendMessageUpwards(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessageUpwards(methodName, options);
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessageUpwards(methodName, value, options);

        // Host hooks (not Unity API): what the host's look/type/trigger commands see of a component.
        protected internal virtual string HostDescribe() => null;
        protected internal virtual bool HostType(string text) => false;
        protected internal virtual bool HostTrigger(string tag) => false;
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; if (go != null) Engine.RefreshOne(this); }
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent { get => _parent; set => SetParent(value, true); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);
        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }
        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + _parent.rotation * Vector3.Scale(_parent.lossyScale, localPosition);
            set => localPosition = _parent == null ? value : Div(Quaternion.Inverse(_parent.rotation) * (value - _parent.position), _parent.lossyScale);
        }
        static float D(float a, float b) => b == 0 ? a : a / b;
        static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(D(a.x, b.x), D(a.y, b.y), D(a.z, b.z));

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            if (p != null && p.IsChildOf(this)) { Debug.LogError("SetParent: " + p.name + " is inside " + name); return; }
            Vector3 pos = position, sc = lossyScale; Quaternion rot = rotation;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                localScale = p == null ? sc : Div(sc, p.lossyScale);
            }
            if (go != null && p != null && go.asset != p.go.asset)
                Debug.LogWarning("Setting the parent of " + go.name + " across a prefab asset and the scene");
            if (go != null) Engine.Refresh(go);
        }
        public void DetachChildren() { foreach (var c in children.ToArray()) c.SetParent(null); }
        public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t._parent) if (t == p) return true; return false; }

        public Transform Find(string name)
        {
            var t = this;
            foreach (var part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                t = t.Child(part, t.go.placeholder);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string name) => Find(name);

        internal Transform Child(string name, bool make)
        {
            foreach (var c in children) if (!c.destroyed && c.go.name == name) return c;
            return make ? Engine.Placeholder(name, go.asset, this).tr : null;
        }
    }
}
