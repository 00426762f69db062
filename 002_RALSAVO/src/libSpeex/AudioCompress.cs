/*
 * Static helpers that convert Unity AudioClips to and from 16-bit PCM and push that PCM through a
 * shared codec and an optional second compression stage. CompressAudioClip turns a clip into
 * little-endian PCM bytes, encodes them with Codec and then, if compress is set, with compress;
 * the decompress methods undo these steps in reverse order. The byte conversions map a float
 * sample to a short by scaling with 32767, while the short-array pair uses 3267 on both sides.
 * Codec and compress are static fields, so every caller shares them.
 */
using System;
using System.Collections.Generic;

using System.IO;

using UnityEngine;

namespace libSpeex
{
    public class AudioCompress
    {
        /// <summary>
        /// Optional second stage; when null, the codec output is returned, or decoded, unchanged.
        /// </summary>
        public static ICompress compress;

        private static List<byte> data = new List<byte>();
        private static List<byte> tmp = new List<byte>();

        public static ICodec Codec = new SpeexCodec();

        /// <summary>
        /// 解压缩语音
        /// </summary>
        public static AudioClip DecompressAudioClip(byte[] data, int channels, bool threeD, int frequency)
        {
            byte[] bytes;
            if (compress != null)
            {
                bytes = compress.Decode(data);
            }
            else
            {
                bytes = data;
            }

            byte[] pcm = Codec.Decode(bytes);
            // Channel count and frequency are not carried in the bytes CompressAudioClip produces,
            // so the caller must supply the values used when the audio was encoded.
            return BytesToAudioClip(pcm, channels, frequency, false);
        }

        public static float[] DecompressAudioClipSamples(byte[] data)
        {
            byte[] bytes;
            if (compress != null)
            {
                bytes = compress.Decode(data);
            }
            else
            {
                bytes = data;
            }

            byte[] pcm = Codec.Decode(bytes);
            float[] pcmArr = new float[pcm.Length / 2];
            for (int i = 0; i < pcmArr.Length; i++)
            {
                // Reads little-endian pairs; the short cast turns values above 32767 back into
                // negatives.
                int sample = (short)(pcm[i * 2] + pcm[i * 2 + 1] * 256);
                pcmArr[i] = sample / (float)3267;
            }
            return pcmArr;
        }

        /// <summary>
        /// 转成 byte[]
        /// </summary>
        /// <param name="clip"> audioClip</param>
        /// <param name="len"> 音频时常</param>
        public static byte[] AudioClipToBytes(AudioClip clip, int len = 0)
        {
            // Without len the whole clip is taken, interleaved across channels. With len in
            // seconds the count becomes frequency * len, not multiplied by channels; for example,
            // 8000 Hz and len 4 give 32000 samples.
            int sampleCount = (int)(clip.samples * clip.channels);
            int sampleCutCount = 0;
            if (len != 0)
            {
                sampleCutCount = (int)(clip.frequency * len);
                sampleCount = sampleCutCount;
            }


            const float rescaleFactor = 32767; //to convert float to Int16

            float[] samples = new float[sampleCount];
            clip.GetData(samples, 0);

            byte[] outData = new byte[sampleCount * 2];

            // For example, -0.5 gives -16383, stored as low byte 0x01 followed by high byte 0xC0.
            for (int i = 0; i < samples.Length; i++)
            {
                short tempShort = (short)(samples[i] * rescaleFactor);
                outData[i * 2] = (byte)(tempShort & 0xFF);
                outData[i * 2 + 1] = (byte)((tempShort >> 8) & 0xFF);
            }

            return outData;
        }


        /// <summary>
        /// byte转clip
        /// </summary>
        public static AudioClip BytesToAudioClip(byte[] data, int channels, int frequency, bool threedimensional)
        {
            int sampleCount = data.Length / 2;
            const float rescaleFactor = 32767; //to convert float to Int16


            float[] samples = new float[sampleCount];
            int i;
            for (i = 0; i < samples.Length; i++)
            {
                // 0x01 + 0xC0*256 = 49153, which the short cast wraps to -16383, so negative
                // samples survive the round trip.
                short tempShort = (short)(data[i * 2] + data[i * 2 + 1] * 256);
                float tempSample = tempShort / (float)rescaleFactor;
                samples[i] = tempSample;
            }


            // Clip length is given in frames, so 16000 samples with 2 channels give 8000 frames.
            AudioClip clip = AudioClip.Create("clip", samples.Length / channels, channels, frequency, false);

            clip.SetData(samples, 0);
            return clip;
        }


        /// <summary>
        /// 保存Config文本文件
        /// </summary>
        private static void createORwriteConfigFile(string path, string name, string info)
        {
            StreamWriter _writer;
            FileInfo _info = new FileInfo(path + "//" + name);

            _writer = _info.CreateText();

            _writer.WriteLine(info);
            _writer.Close();
            _writer.Dispose();
        }


        public static short[] AudioClipToShorts(AudioClip clip, float gain = 1f, int len = 0)
        {
            // Same length rule as AudioClipToBytes: len, when nonzero, is seconds at the clip's
            // frequency.
            int sampleCount = (int)(clip.samples * clip.channels);
            int sampleCutCount = 0;
            if (len != 0)
            {
                sampleCutCount = (int)(clip.frequency * len);
                sampleCount = sampleCutCount;
            }
            const float rescaleFactor = 32767; //to convert float to Int16
            float[] samples = new float[sampleCount];
            clip.GetData(samples, 0);

            short[] outData = new short[samples.Length];

            for (int i = 0; i < samples.Length; i++)
            {
                var tempSample = samples[i] * gain;
                // Gain can push a sample past full scale, so it is clamped to ±1 first; with gain
                // 2, a sample of 0.7 becomes 1 and then 3267.
                if (Mathf.Abs(tempSample) > 1)
                {
                    if (tempSample > 0)
                    {
                        tempSample = 1;
                    }
                    else
                    {
                        tempSample = -1;
                    }
                }
                float tmp = tempSample * 3267;
                outData[i] = (short)tmp;
            }

            return outData;
        }


        public static AudioClip ShortsToAudioClip(short[] data, int channels, int frequency, bool threedimensional, float gain)
        {
            int sampleCount = data.Length;

            float[] samples = new float[sampleCount];
            int i;
            for (i = 0; i < samples.Length; i++)
            {
                int tempData = data[i];
                // Inverse of the scaling in AudioClipToShorts: 3267 maps back to 1.0 before gain
                // is applied.
                float tempSample = (tempData / (float)3267) * gain;
                samples[i] = tempSample;
            }

            AudioClip clip = AudioClip.Create("clip", (int)data.Length / channels, channels, frequency, false);
            clip.SetData(samples, 0);
            return clip;
        }

        /// <summary>
        /// 压缩语音
        /// </summary>
        public static byte[] CompressAudioClip(AudioClip clip, int len = 0)
        {
            data.Clear();
            byte[] wavData = AudioClipToBytes(clip, len);

            // Encoding order is codec first, then compress, which is the reverse of
            // DecompressAudioClip.
            byte[] bytes = Codec.Encode(wavData);
            if (compress != null)
            {
                return compress.Encode(bytes);
            }
            else
            {
                return bytes;
            }
        }
    }
}
