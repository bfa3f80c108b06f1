// Stand-in for Unity's engine API (built-in components: Camera, colliders, renderers, text, animation, audio), written for this project.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 1;
        // the enabled camera tagged MainCamera; a scene that is not shipped would have held one
        public static Camera main
        {
            get
            {
                foreach (var g in Engine.objects)
                    if (!g.destroyed && g.tag == "MainCamera" && g.activeInHierarchy)
                        foreach (var c in g.components) if (c is Camera cam && !cam.destroyed && cam.enabled) return cam;
                var go = Engine.FindGlobal("Main Camera");
                go.tag = "MainCamera";
                return go.GetComponent<Camera>() ?? go.AddComponent<Camera>();
            }
        }
        float K => Screen.height / (2f * orthographicSize);
        public Vector3 WorldToScreenPoint(Vector3 v)
        {
            var p = transform.position;
            return new Vector3((v.x - p.x) * K + Screen.width / 2f, (v.y - p.y) * K + Screen.height / 2f, v.z - p.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            var p = transform.position;
            return new Vector3((s.x - Screen.width / 2f) / K + p.x, (s.y - Screen.height / 2f) / K + p.y, s.z + p.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 v)
        {
            var s = WorldToScreenPoint(v);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
    }

    public abstract class Collider : Component { public bool enabled = true; }
    public sealed class BoxCollider : Collider { public Vector3 size = Vector3.one; }
    public abstract class Collider2D : Behaviour { }
    public sealed class BoxCollider2D : Collider2D { public Vector2 size = Vector2.one, center; }

    public abstract class Renderer : Component
    {
        public bool enabled = true;
        public int sortingLayerID, sortingOrder;
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        protected internal override string HostDescribe() => enabled && sprite != null ? "sprite " + sprite.name : null;
    }
    public class SkinnedMeshRenderer : Renderer { }

    public sealed class TextMesh : Component
    {
        public string text = "";
        public float characterSize = 1;
        public int fontSize;
        protected internal override string HostDescribe() => string.IsNullOrEmpty(text) ? null : "text \"" + text + "\"";
    }
    public class GUIElement : Behaviour { }
    public sealed class GUIText : GUIElement
    {
        public string text = "";
        protected internal override string HostDescribe() => string.IsNullOrEmpty(text) ? null : "text \"" + text + "\"";
    }

    // legacy animation: a clip plays for its length (placeholder clips last 1 s)
    public sealed class Animation : Behaviour
    {
        public AnimationClip clip;
        public WrapMode wrapMode;
        public bool playAutomatically = true;
        List<KeyValuePair<string, AnimationClip>> clips = new List<KeyValuePair<string, AnimationClip>>();
        AnimationClip playing;
        string playingName;
        double started;

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) { Debug.LogError("AddClip: the clip is null"); return; }
            clips.RemoveAll(c => c.Key == newName);
            clips.Add(new KeyValuePair<string, AnimationClip>(newName, clip));
        }
        public bool Play() => Begin(clip, clip?.name);
        bool Begin(AnimationClip c, string n)
        {
            if (c == null) return false;
            playing = c; playingName = n; started = Time.t;
            return true;
        }
        public bool isPlaying => playing != null && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || Time.t - started < playing.length);
        protected internal override string HostDescribe() => isPlaying ? "animation " + playingName : null;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    // plays its clip for the clip's length (placeholder sounds last 0 s); nothing is heard
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;
        double started;
        public void Play() { playing = true; started = Time.real; }
        public void Stop() => playing = false;
        public bool isPlaying => playing && clip != null && (loop || Time.real - started < clip.length);
        protected internal override string HostDescribe() => isPlaying ? "sound " + clip.name + (loop ? " (loop)" : "") : null;
    }
}
