// Stand-in for the Unity engine: legacy Animation with its clips and states, and Animator. Nothing is
// animated; a state plays on the game clock for its clip's length (forever when it loops), so
// isPlaying and IsPlaying answer as the engine would.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_states = new List<AnimationState>();

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationCullingType cullingType { get; set; }

        public AnimationState this[string name] { get { return m_states.Find(s => s.name == name); } }

        public bool isPlaying { get { return m_states.Exists(s => s.playing); } }

        public IEnumerator GetEnumerator() { return m_states.ToArray().GetEnumerator(); }

        // A copy gets states of its own, with the template's settings and nothing playing.
        internal override void AfterCopy()
        {
            m_states = m_states.ConvertAll(s => new AnimationState(this, s.clip, s.name) { speed = s.speed, weight = s.weight, layer = s.layer, wrapMode = s.wrapMode });
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_states.Add(new AnimationState(this, clip, newName));
            if (this.clip == null) this.clip = clip;
        }

        public void RemoveClip(string clipName) { m_states.RemoveAll(s => s.name == clipName); }
        public void RemoveClip(AnimationClip clip) { m_states.RemoveAll(s => s.clip == clip); }

        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s == null ? null : s.clip; }

        public bool Play() { return clip != null && Play(StateOf(clip).name, PlayMode.StopSameLayer); }
        public bool Play(PlayMode mode) { return clip != null && Play(StateOf(clip).name, mode); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = this[animation];
            if (state == null) { Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
            foreach (AnimationState s in m_states)
                if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer)) s.playing = false;
            state.Start();
            return true;
        }

        /// <summary>
        /// The fade length is ignored and the named state starts at once, where Unity fades it in
        /// over fadeLength seconds while fading the other states out.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }

        public void Stop() { foreach (AnimationState s in m_states) { s.playing = false; s.time = 0f; } }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s != null) { s.playing = false; s.time = 0f; }
        }

        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.playing; }

        public void Rewind() { foreach (AnimationState s in m_states) s.time = 0f; }
        public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; }
        /// <summary>
        /// Does nothing here, where Unity applies the current state of every enabled animation to
        /// the object at the moment of the call.
        /// </summary>
        public void Sample() { }

        AnimationState StateOf(AnimationClip c)
        {
            AnimationState s = m_states.Find(x => x.clip == c);
            if (s == null) { s = new AnimationState(this, c, c.name); m_states.Add(s); }
            return s;
        }
    }

    public class TrackedReference
    {
        public static bool operator ==(TrackedReference x, TrackedReference y) { return ReferenceEquals(x, y); }
        public static bool operator !=(TrackedReference x, TrackedReference y) { return !ReferenceEquals(x, y); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public static implicit operator bool(TrackedReference exists) { return (object)exists != null; }
    }

    public sealed class AnimationState : TrackedReference
    {
        readonly Animation m_owner;
        float m_startedAt, m_time;
        bool m_playing;
        WrapMode m_wrapMode;

        internal AnimationState(Animation owner, AnimationClip clip, string name)
        {
            m_owner = owner;
            this.clip = clip;
            this.name = name;
            m_wrapMode = clip == null ? WrapMode.Default : clip.wrapMode;
        }

        public AnimationClip clip { get; }
        public string name { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; } = 1f;
        public int layer { get; set; }
        public bool enabled { get { return playing; } set { if (value) Start(); else playing = false; } }
        public WrapMode wrapMode { get { return m_wrapMode != WrapMode.Default ? m_wrapMode : m_owner.wrapMode; } set { m_wrapMode = value; } }
        public float length { get { return clip == null ? 0f : clip.length; } }

        bool Loops { get { WrapMode w = wrapMode; return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever; } }

        public float time
        {
            get { return m_playing ? m_time + (Time.time - m_startedAt) * speed : m_time; }
            set { m_time = value; m_startedAt = Time.time; }
        }

        internal bool playing
        {
            get
            {
                if (m_playing && !Loops && (speed >= 0f ? time >= length : time <= 0f))
                {
                    m_playing = false;
                    m_time = 0f;
                }
                return m_playing;
            }
            set
            {
                if (!value && m_playing) m_time = time;
                m_playing = value;
            }
        }

        internal void Start()
        {
            if (!playing) m_time = speed >= 0f ? 0f : length;
            m_startedAt = Time.time;
            m_playing = true;
        }
    }

    public sealed class AnimationClip : Object
    {
        /// <summary>
        /// Settable here so that a clip can be given a length; in Unity length is read-only and
        /// comes from the clip's keyframes.
        /// </summary>
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
    }

    /// <summary>
    /// Holds no keys and cannot be evaluated, unlike Unity's AnimationCurve.
    /// </summary>
    public class AnimationCurve
    {
    }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
    }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    /// <summary>
    /// Only AlwaysAnimate is defined here; Unity also has culling types based on the object's
    /// renderers.
    /// </summary>
    public enum AnimationCullingType { AlwaysAnimate = 0 }
}
