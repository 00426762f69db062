// Stand-in for the Unity engine: ParticleSystem. No particles are made; it keeps its settings and
// plays on the game clock for its delay and duration (forever when it loops).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        float m_startedAt = -1f;

        public bool loop { get; set; } = true;
        public float startDelay { get; set; }
        public float duration { get; set; } = 5f;

        public bool isPlaying
        {
            get
            {
                if (m_startedAt >= 0f && !loop && Time.time - m_startedAt >= startDelay + duration) m_startedAt = -1f;
                return m_startedAt >= 0f;
            }
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { ForEach(withChildren, p => { if (!p.isPlaying) p.m_startedAt = Time.time; }); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { ForEach(withChildren, p => p.m_startedAt = -1f); }
        public void Pause() { Stop(true); }
        public void Clear() { }
        public void Clear(bool withChildren) { }

        void ForEach(bool withChildren, System.Action<ParticleSystem> act)
        {
            if (!withChildren) { act(this); return; }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) act(p);
        }
    }
}
