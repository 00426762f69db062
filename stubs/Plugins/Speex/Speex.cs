// Stand-in for the native Speex codec plug-in behind libSpeex (Speex, SpeexCodec, ICodec). No Speex
// package is served, so this is a plain codec of its own, not Speex's bitstream: adaptive
// differential PCM. It takes 16-bit little-endian mono PCM (an odd trailing byte is dropped) and
// codes each sample in 3 bits (quality 0-3), 4 bits (4-7) or 5 bits (8-10); Decode gives the same
// PCM layout back, close to the input. The coded stream starts with its bit depth (1 byte) and its
// sample count (4 bytes, little-endian), so decoding does not depend on the quality set.
using System;

namespace libSpeex
{
    public interface ICodec
    {
        byte[] Encode(byte[] data);
        byte[] Decode(byte[] data);
    }

    /// <summary>
    /// The codec AudioCompress uses; Quality is read at each call.
    /// </summary>
    public class SpeexCodec : ICodec
    {
        public static int Quality = 4;

        public byte[] Encode(byte[] data)
        {
            return new Speex(Quality).Encode(data);
        }

        public byte[] Decode(byte[] data)
        {
            return new Speex(Quality).Decode(data);
        }
    }

    public class Speex
    {
        private const int HeaderSize = 5;
        private static readonly int[] steps = BuildSteps();

        private readonly int bits;

        public Speex(int quality)
        {
            quality = Math.Max(0, Math.Min(10, quality));
            bits = 3 + quality / 4;
        }

        public byte[] Encode(byte[] pcm)
        {
            int count = pcm.Length / 2;
            byte[] output = new byte[HeaderSize + (count * bits + 7) / 8];
            output[0] = (byte)bits;
            BitConverter.TryWriteBytes(new Span<byte>(output, 1, 4), count);

            int levels = 1 << (bits - 1);
            int predictor = 0, index = 0;
            ulong acc = 0;
            int accBits = 0, pos = HeaderSize;
            for (int i = 0; i < count; i++)
            {
                int sample = (short)(pcm[i * 2] | pcm[i * 2 + 1] << 8);
                int diff = sample - predictor;
                int magnitude = Math.Min(levels - 1, Math.Abs(diff) * levels / (2 * steps[index]));
                int code = (diff < 0 ? levels : 0) | magnitude;
                predictor = Next(predictor, ref index, code, levels);

                acc |= (ulong)code << accBits;
                accBits += bits;
                while (accBits >= 8)
                {
                    output[pos++] = (byte)acc;
                    acc >>= 8;
                    accBits -= 8;
                }
            }
            if (accBits > 0)
            {
                output[pos] = (byte)acc;
            }
            return output;
        }

        public byte[] Decode(byte[] data)
        {
            if (data == null || data.Length < HeaderSize)
            {
                return new byte[0];
            }
            int codeBits = data[0];
            int count = BitConverter.ToInt32(data, 1);

            byte[] pcm = new byte[count * 2];
            int levels = 1 << (codeBits - 1);
            int mask = (1 << codeBits) - 1;
            int predictor = 0, index = 0;
            ulong acc = 0;
            int accBits = 0, pos = HeaderSize;
            for (int i = 0; i < count; i++)
            {
                while (accBits < codeBits)
                {
                    acc |= (ulong)data[pos++] << accBits;
                    accBits += 8;
                }
                int code = (int)acc & mask;
                acc >>= codeBits;
                accBits -= codeBits;

                predictor = Next(predictor, ref index, code, levels);
                pcm[i * 2] = (byte)predictor;
                pcm[i * 2 + 1] = (byte)(predictor >> 8);
            }
            return pcm;
        }

        /// <summary>
        /// The one step both sides take for a code: the predictor moves by the middle of the
        /// code's interval of the step size, and the step grows after a large code and shrinks
        /// after a small one.
        /// </summary>
        private static int Next(int predictor, ref int index, int code, int levels)
        {
            int magnitude = code & (levels - 1);
            int delta = (2 * magnitude + 1) * steps[index] / levels;
            predictor += (code & levels) != 0 ? -delta : delta;
            predictor = Math.Max(short.MinValue, Math.Min(short.MaxValue, predictor));

            int half = levels / 2;
            index += magnitude < half ? -1 : (magnitude - half + 1) * 8 / half;
            index = Math.Max(0, Math.Min(steps.Length - 1, index));
            return predictor;
        }

        /// <summary>
        /// Step sizes growing by a tenth each, from 7 up to about the whole 16-bit range.
        /// </summary>
        private static int[] BuildSteps()
        {
            int[] table = new int[89];
            double step = 7;
            for (int i = 0; i < table.Length; i++)
            {
                table[i] = (int)step;
                step *= 1.1;
            }
            return table;
        }
    }
}
