// Stand-in for the SmoothMoves 2D skeletal animation library (namespace SmoothMoves),
// written for this project from its callers. The animation data is art and is not shipped:
// a BoneAnimation holds placeholder clips (1 s each, the engine's placeholder clip length), plays
// the current clip for its length scaled by its state's speed, and raises its user-trigger
// delegates when the host fires a tag (PlayerLoop.Trigger -> HostTrigger).
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace SmoothMoves
{
    public delegate void UserTriggerDelegate(UserTriggerEvent triggerEvent);

    public class UserTriggerEvent
    {
        public string tag;
        public Transform boneTransform;
        public BoneAnimation boneAnimation;
    }

    // The state of one clip: mAnimationStates[i].speed = 0 pauses it, 1 resumes it.
    public class AnimationStateSM
    {
        public string name;        // null: a placeholder clip no caller has named yet
        public float length = BoneAnimation.PlaceholderClipLength;
        public float time;

        float mSpeed = 1f;
        public float speed { get { return mSpeed; } set { mSpeed = value; } }

        internal AnimationStateSM Clone()
        {
            return new AnimationStateSM { name = name, length = length, time = time, mSpeed = mSpeed };
        }
    }

    public class BoneAnimation : MonoBehaviour
    {
        public const float PlaceholderClipLength = 1f;
        // The callers index mAnimationStates up to 3 without playing first; more slots are added on demand.
        const int PlaceholderClipCount = 4;

        [NonSerialized] public AnimationStateSM[] mAnimationStates = NewStates(PlaceholderClipCount);
        public bool updateColors = false;
        public bool playAutomatically = true;

        [NonSerialized] BoneAnimation mOwner;
        [NonSerialized] UserTriggerDelegate mUserTriggerDelegate;
        [NonSerialized] int mCurrent = -1;
        [NonSerialized] bool mPlaying;
        [NonSerialized] bool mStopped;
        [NonSerialized] List<KeyValuePair<string, string>> mSwaps = new List<KeyValuePair<string, string>>();

        static AnimationStateSM[] NewStates(int n)
        {
            AnimationStateSM[] states = new AnimationStateSM[n];
            for (int i = 0; i < n; ++i) states[i] = new AnimationStateSM();
            return states;
        }

        // On first use the animation takes its own copy of the states, so that a copy made by
        // Instantiate shares none with its original (and keeps none of its delegates).
        void EnsureOwn()
        {
            if (ReferenceEquals(mOwner, this)) return;
            bool copy = mOwner != null;
            mOwner = this;
            if (mAnimationStates == null || mAnimationStates.Length == 0) mAnimationStates = NewStates(PlaceholderClipCount);
            AnimationStateSM[] states = new AnimationStateSM[mAnimationStates.Length];
            for (int i = 0; i < states.Length; ++i) states[i] = mAnimationStates[i] != null ? mAnimationStates[i].Clone() : new AnimationStateSM();
            mAnimationStates = states;
            mSwaps = mSwaps != null ? new List<KeyValuePair<string, string>>(mSwaps) : new List<KeyValuePair<string, string>>();
            if (copy) mUserTriggerDelegate = null;
        }

        void Awake()
        {
            EnsureOwn();
        }

        void Start()
        {
            EnsureOwn();
            if (playAutomatically && mCurrent < 0) Play(0);
        }

        void Update()
        {
            EnsureOwn();
            if (!mPlaying || mCurrent < 0 || mCurrent >= mAnimationStates.Length) return;
            AnimationStateSM st = mAnimationStates[mCurrent];
            st.time += Time.deltaTime * st.speed;
            if (st.time >= st.length || st.time < 0f)
            {
                st.time = st.time < 0f ? 0f : st.length;
                mPlaying = false;
            }
        }

        int IndexOf(string animationName)
        {
            for (int i = 0; i < mAnimationStates.Length; ++i)
                if (mAnimationStates[i].name == animationName) return i;
            return -1;
        }

        // A name no caller has used yet takes the first unnamed placeholder clip, or a new one.
        int StateFor(string animationName)
        {
            int i = IndexOf(animationName);
            if (i >= 0) return i;
            i = IndexOf(null);
            if (i < 0)
            {
                i = mAnimationStates.Length;
                Grow(i + 1);
            }
            mAnimationStates[i].name = animationName;
            return i;
        }

        void Grow(int count)
        {
            if (mAnimationStates.Length >= count) return;
            AnimationStateSM[] states = new AnimationStateSM[count];
            Array.Copy(mAnimationStates, states, mAnimationStates.Length);
            for (int i = mAnimationStates.Length; i < count; ++i) states[i] = new AnimationStateSM();
            mAnimationStates = states;
        }

        // As Unity's Animation.Play: other clips stop; a clip that is playing already does not rewind.
        bool PlayState(int index)
        {
            if (index < 0) return false;
            Grow(index + 1);
            AnimationStateSM st = mAnimationStates[index];
            if (!(mPlaying && mCurrent == index)) st.time = 0f;
            mCurrent = index;
            mPlaying = true;
            mStopped = false;
            return true;
        }

        public bool Play()
        {
            EnsureOwn();
            return PlayState(mCurrent >= 0 ? mCurrent : 0);
        }

        public bool Play(string animationName)
        {
            EnsureOwn();
            if (animationName == null) return false;
            return PlayState(StateFor(animationName));
        }

        public bool Play(int animationIndex)
        {
            EnsureOwn();
            return PlayState(animationIndex);
        }

        public void Stop()
        {
            EnsureOwn();
            if (mPlaying) mStopped = true;
            mPlaying = false;
            for (int i = 0; i < mAnimationStates.Length; ++i) mAnimationStates[i].time = 0f;
        }

        public void Stop(string animationName)
        {
            EnsureOwn();
            int i = IndexOf(animationName);
            if (i < 0) return;
            mAnimationStates[i].time = 0f;
            if (i == mCurrent && mPlaying)
            {
                mPlaying = false;
                mStopped = true;
            }
        }

        public void Rewind(int animationIndex)
        {
            EnsureOwn();
            if (animationIndex >= 0 && animationIndex < mAnimationStates.Length) mAnimationStates[animationIndex].time = 0f;
        }

        public void RegisterUserTriggerDelegate(UserTriggerDelegate userTriggerDelegate)
        {
            EnsureOwn();
            mUserTriggerDelegate += userTriggerDelegate;
        }

        // Bones are child transforms of the animation, each bone's sprite a child "Sprite" of its bone;
        // a bone that is not there (the skeleton is art) is made as an empty child of that name.
        public Transform GetBoneTransform(string boneName)
        {
            if (string.IsNullOrEmpty(boneName)) return null;
            return FindDeep(transform, boneName) ?? MakeChild(transform, boneName);
        }

        public Transform GetSpriteTransform(string boneName)
        {
            Transform bone = GetBoneTransform(boneName);
            if (bone == null) return null;
            return bone.Find("Sprite") ?? MakeChild(bone, "Sprite");
        }

        static Transform MakeChild(Transform parent, string name)
        {
            Transform t = new GameObject(name).transform;
            t.parent = parent;
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            return t;
        }

        static Transform FindDeep(Transform parent, string name)
        {
            for (int i = 0; i < parent.childCount; ++i)
            {
                Transform c = parent.GetChild(i);
                if (c.name == name) return c;
            }
            for (int i = 0; i < parent.childCount; ++i)
            {
                Transform found = FindDeep(parent.GetChild(i), name);
                if (found != null) return found;
            }
            return null;
        }

        public void SwapTexture(string originalAtlasName, string originalTextureName, string newAtlasName, string newTextureName)
        {
            EnsureOwn();
            Swap(originalTextureName ?? "", newTextureName ?? "");
        }

        public void SwapBoneTexture(string boneName, string originalAtlasName, string originalTextureName, string newAtlasName, string newTextureName)
        {
            EnsureOwn();
            Swap(boneName ?? "", newTextureName ?? "");
        }

        void Swap(string what, string texture)
        {
            for (int i = 0; i < mSwaps.Count; ++i)
            {
                if (mSwaps[i].Key == what)
                {
                    mSwaps[i] = new KeyValuePair<string, string>(what, texture);
                    return;
                }
            }
            mSwaps.Add(new KeyValuePair<string, string>(what, texture));
        }

        // Bone colours are not drawn.
        public void SetBoneColor(string boneName, Color color, float blendWeight) { }

        string CurrentName
        {
            get
            {
                if (mCurrent < 0 || mCurrent >= mAnimationStates.Length) return "";
                return mAnimationStates[mCurrent].name ?? ("#" + mCurrent);
            }
        }

        // The host fires a user-trigger tag (the tags live in the animation data): the delegates
        // get an event with that tag and the bone named after the tag.
        protected internal override bool HostTrigger(string tag)
        {
            EnsureOwn();
            UserTriggerEvent evt = new UserTriggerEvent
            {
                tag = tag,
                boneAnimation = this,
                boneTransform = GetBoneTransform(string.IsNullOrEmpty(tag) ? "Bone" : tag),
            };
            UserTriggerDelegate d = mUserTriggerDelegate;
            if (d != null) d(evt);
            return true;
        }

        // e.g. bones #0 playing / bones Win paused / bones Win done (ended) / bones Win stopped / bones - ; plus swapped textures.
        protected internal override string HostDescribe()
        {
            EnsureOwn();
            StringBuilder sb = new StringBuilder("bones ");
            if (mCurrent < 0) sb.Append("-");
            else
            {
                sb.Append(CurrentName);
                AnimationStateSM st = mAnimationStates[mCurrent];
                sb.Append(!mPlaying ? (mStopped ? " stopped" : " done") : (st.speed == 0f ? " paused" : " playing"));
            }
            if (mSwaps.Count > 0)
            {
                sb.Append(" textures");
                for (int i = 0; i < mSwaps.Count; ++i) sb.Append(' ').Append(mSwaps[i].Key).Append('=').Append(mSwaps[i].Value);
            }
            return sb.ToString();
        }
    }
}
