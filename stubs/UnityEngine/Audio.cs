// Stand-in for the Unity engine: audio. AudioClip keeps its samples; AudioSource keeps its settings and
// plays on the game clock for its clip's length (forever when it loops) without making a sound; the
// one microphone records silence.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        float[] m_data = new float[0];

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public float length { get { return frequency == 0 ? 0f : (float)samples / frequency; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, m_data = new float[lengthSamples * channels] };
        }

        public bool GetData(float[] data, int offsetSamples)
        {
            int from = offsetSamples * channels;
            for (int i = 0; i < data.Length; i++) data[i] = m_data.Length == 0 ? 0f : m_data[(from + i) % m_data.Length];
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            int from = offsetSamples * channels;
            for (int i = 0; i < data.Length && m_data.Length > 0; i++) m_data[(from + i) % m_data.Length] = data[i];
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        float m_startedAt = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }

        public bool isPlaying
        {
            get
            {
                if (m_startedAt < 0f || clip == null) return false;
                if (!loop && (Time.time - m_startedAt) * Math.Abs(pitch) >= clip.length) m_startedAt = -1f;
                return m_startedAt >= 0f;
            }
        }

        public float time
        {
            get { return isPlaying ? ((Time.time - m_startedAt) * Math.Abs(pitch)) % Math.Max(clip.length, 1e-6f) : 0f; }
            set { if (isPlaying) m_startedAt = Time.time - value / Math.Max(Math.Abs(pitch), 1e-6f); }
        }

        public void Play() { if (clip != null) m_startedAt = Time.time; }
        /// <summary>
        /// The delay is ignored and play starts at once, unlike Unity, which waits that many
        /// samples before playing.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void Stop() { m_startedAt = -1f; }
        /// <summary>
        /// Pause forgets the position just as Stop does, unlike Unity, where a paused source keeps
        /// its time and goes on from there.
        /// </summary>
        public void Pause() { m_startedAt = -1f; }
    }

    /// <summary>
    /// One recording device, "Microphone", which hears silence: Start gives a clip of lengthSec
    /// seconds at frequency, whose position moves on with real time until End, or until the clip
    /// is full when it does not loop.
    /// </summary>
    public static class Microphone
    {
        const string Device = "Microphone";
        static AudioClip s_clip;
        static bool s_loop;
        static float s_startedAt;
        static bool s_recording;

        public static string[] devices { get { return new[] { Device }; } }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            if (deviceName != null && deviceName != Device) return null;
            // The clip stays all zeros because nothing ever writes into it, unlike Unity, which
            // fills it from the device while recording.
            s_clip = AudioClip.Create(Device, lengthSec * frequency, 1, frequency, false);
            s_loop = loop;
            s_startedAt = Time.realtimeSinceStartup;
            s_recording = true;
            return s_clip;
        }

        public static void End(string deviceName) { s_recording = false; }

        public static bool IsRecording(string deviceName)
        {
            if (s_recording && !s_loop && Heard() >= s_clip.samples) s_recording = false;
            return s_recording;
        }

        public static int GetPosition(string deviceName)
        {
            if (!IsRecording(deviceName)) return 0;
            long heard = Heard();
            return (int)(s_loop ? heard % Math.Max(1, s_clip.samples) : heard);
        }

        static long Heard()
        {
            return (long)((Time.realtimeSinceStartup - s_startedAt) * s_clip.frequency);
        }
    }
}
