/*
 * Records from the default microphone at 8000 Hz into the attached AudioSource's clip, then
 * compresses that clip with AudioCompress and plays back decompressed byte arrays. StartRecord
 * launches one coroutine that starts the microphone and another that counts elapsed seconds,
 * stopping the recording when the count reaches RecordTime. That second count is later passed to
 * AudioCompress as the length to compress, so it decides how much of the clip is encoded.
 */
using System.Collections;
using UnityEngine;

namespace libSpeex
{
    [RequireComponent(typeof(AudioSource))]
    public class SpeexRecord : MonoBehaviour
    {
        private AudioSource audioSource;
        public int Quality = 4;
        //最大录音时长
        public int RecordTime = 10;

        /// <summary>
        /// Seconds counter: set to 1 on start and raised by TimeDown once per second; GetClipData
        /// compresses frequency times this many samples.
        /// </summary>
        private int _mRecordTime;
        //录音频率
        int Frequency = 8000;

        public int CurrentRecordTime { get { return _mRecordTime; } }
        private bool _recording;
        public bool recording { get { return _recording; } }

        void Start()
        {
            audioSource = GetComponent<AudioSource>();
        }

        public void StartRecord()
        {
            Debug.Log("StartRecord");

            // OnStartRecord runs up to its first yield inside this call, so the microphone clip is
            // already assigned when the counter and flag are set.
            StartCoroutine(OnStartRecord());
            _mRecordTime = 1;
            StartCoroutine(TimeDown());
            _recording = true;
        }
        IEnumerator OnStartRecord()
        {
            audioSource.Stop();
            audioSource.loop = false;
            audioSource.mute = true;
            // A non-looping clip RecordTime seconds long, so the clip holds at most RecordTime
            // seconds of audio.
            audioSource.clip = Microphone.Start(null, false, RecordTime, Frequency);
            if (audioSource.clip == null)
            {
                Debug.LogError("Microphone start failed!");
                yield break;
            }
            // Waits until the microphone has delivered samples before starting the muted source.
            while (!(Microphone.GetPosition(null) > 0))
            {
                yield return null;
            }

            audioSource.Play();
        }

        //停止录音
        public void StopRecord()
        {
            // Makes a second call a no-op, including the call from TimeDown after a manual stop.
            if (!_recording)
                return;
            Microphone.End(null);
            audioSource.Stop();
            // Also ends TimeDown and any OnStartRecord still waiting for microphone data.
            StopAllCoroutines();
            _recording = false;
        }

        /// <summary>
        /// 压缩的音频数据
        /// </summary>
        public byte[] GetClipData()
        {
            if (audioSource == null)
            {
                Debug.Log("GetClipData audio.clip is null");
                return null;
            }
            if (GetComponent<AudioSource>().clip != null)
            {
                // SpeexCodec.Quality is static, so it is assigned right before each codec use; the
                // last SpeexRecord to assign it wins.
                SpeexCodec.Quality = Quality;
                return AudioCompress.CompressAudioClip(GetComponent<AudioSource>().clip, _mRecordTime);
            }
            return null;

        }

        /// <summary>
        /// 有无录音片段
        /// </summary>
        public bool HasRecord()
        {
            if (audioSource.clip == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 播放压缩音频数据
        /// </summary>
        public void PlayClipData(byte[] byteDatas)
        {
            if (byteDatas == null)
            {
                return;
            }
            AudioSource audio = GetComponent<AudioSource>();
            // The decoded clip replaces the recorded one, so later GetClipData calls compress this
            // decoded copy.
            audio.clip = GetRecordClip(byteDatas);
            audio.mute = false;
            audio.Play();
        }

        /// <summary>
        /// 根据网络发回来的Byte数组转换成AudioClip
        /// </summary>
        /// <param name="data"></param>
        public AudioClip GetRecordClip(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            SpeexCodec.Quality = Quality;
            return AudioCompress.DecompressAudioClip(data, 1, false, Frequency);
        }


        IEnumerator TimeDown()
        {
            // With RecordTime 10, the counter goes from 1 to 10 over nine one-second waits, so
            // StopRecord runs about nine seconds after the start.
            while (_mRecordTime < RecordTime)
            {
                if (!Microphone.IsRecording(null))
                {
                    yield break;
                }
                Debug.Log("yield return new WaitForSeconds " + _mRecordTime);
                yield return new WaitForSeconds(1);
                _mRecordTime++;
            }
            if (_mRecordTime >= RecordTime)
            {
                StopRecord();
            }
            yield return 0;
        }
    }
}
