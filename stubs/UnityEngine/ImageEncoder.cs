// Stand-in for the Unity engine: the encoder behind Texture2D.EncodeToJPG. Rows are stored
// bottom-up, as in the engine, and written top-down.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    static class ImageEncoder
    {
        // Baseline JPEG (JFIF, 4:4:4, the standard tables of the JPEG specification's annex K).
        static readonly byte[] s_lumQ = {
            16, 11, 10, 16, 24, 40, 51, 61, 12, 12, 14, 19, 26, 58, 60, 55, 14, 13, 16, 24, 40, 57, 69, 56,
            14, 17, 22, 29, 51, 87, 80, 62, 18, 22, 37, 56, 68, 109, 103, 77, 24, 35, 55, 64, 81, 104, 113, 92,
            49, 64, 78, 87, 103, 121, 120, 101, 72, 92, 95, 98, 112, 100, 103, 99 };
        static readonly byte[] s_chrQ = {
            17, 18, 24, 47, 99, 99, 99, 99, 18, 21, 26, 66, 99, 99, 99, 99, 24, 26, 56, 99, 99, 99, 99, 99,
            47, 66, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99 };
        static readonly byte[] s_zigzag = {
            0, 1, 8, 16, 9, 2, 3, 10, 17, 24, 32, 25, 18, 11, 4, 5, 12, 19, 26, 33, 40, 48, 41, 34, 27, 20, 13, 6, 7, 14, 21, 28,
            35, 42, 49, 56, 57, 50, 43, 36, 29, 22, 15, 23, 30, 37, 44, 51, 58, 59, 52, 45, 38, 31, 39, 46, 53, 60, 61, 54, 47, 55, 62, 63 };
        static readonly byte[] s_dcLumBits = { 0, 1, 5, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        static readonly byte[] s_dcChrBits = { 0, 3, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0 };
        static readonly byte[] s_dcVals = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        static readonly byte[] s_acLumBits = { 0, 2, 1, 3, 3, 2, 4, 3, 5, 5, 4, 4, 0, 0, 1, 0x7d };
        static readonly byte[] s_acLumVals = {
            0x01, 0x02, 0x03, 0x00, 0x04, 0x11, 0x05, 0x12, 0x21, 0x31, 0x41, 0x06, 0x13, 0x51, 0x61, 0x07,
            0x22, 0x71, 0x14, 0x32, 0x81, 0x91, 0xa1, 0x08, 0x23, 0x42, 0xb1, 0xc1, 0x15, 0x52, 0xd1, 0xf0,
            0x24, 0x33, 0x62, 0x72, 0x82, 0x09, 0x0a, 0x16, 0x17, 0x18, 0x19, 0x1a, 0x25, 0x26, 0x27, 0x28,
            0x29, 0x2a, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3a, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49,
            0x4a, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5a, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69,
            0x6a, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7a, 0x83, 0x84, 0x85, 0x86, 0x87, 0x88, 0x89,
            0x8a, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98, 0x99, 0x9a, 0xa2, 0xa3, 0xa4, 0xa5, 0xa6, 0xa7,
            0xa8, 0xa9, 0xaa, 0xb2, 0xb3, 0xb4, 0xb5, 0xb6, 0xb7, 0xb8, 0xb9, 0xba, 0xc2, 0xc3, 0xc4, 0xc5,
            0xc6, 0xc7, 0xc8, 0xc9, 0xca, 0xd2, 0xd3, 0xd4, 0xd5, 0xd6, 0xd7, 0xd8, 0xd9, 0xda, 0xe1, 0xe2,
            0xe3, 0xe4, 0xe5, 0xe6, 0xe7, 0xe8, 0xe9, 0xea, 0xf1, 0xf2, 0xf3, 0xf4, 0xf5, 0xf6, 0xf7, 0xf8,
            0xf9, 0xfa };
        static readonly byte[] s_acChrBits = { 0, 2, 1, 2, 4, 4, 3, 4, 7, 5, 4, 4, 0, 1, 2, 0x77 };
        static readonly byte[] s_acChrVals = {
            0x00, 0x01, 0x02, 0x03, 0x11, 0x04, 0x05, 0x21, 0x31, 0x06, 0x12, 0x41, 0x51, 0x07, 0x61, 0x71,
            0x13, 0x22, 0x32, 0x81, 0x08, 0x14, 0x42, 0x91, 0xa1, 0xb1, 0xc1, 0x09, 0x23, 0x33, 0x52, 0xf0,
            0x15, 0x62, 0x72, 0xd1, 0x0a, 0x16, 0x24, 0x34, 0xe1, 0x25, 0xf1, 0x17, 0x18, 0x19, 0x1a, 0x26,
            0x27, 0x28, 0x29, 0x2a, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3a, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48,
            0x49, 0x4a, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5a, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68,
            0x69, 0x6a, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7a, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87,
            0x88, 0x89, 0x8a, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98, 0x99, 0x9a, 0xa2, 0xa3, 0xa4, 0xa5,
            0xa6, 0xa7, 0xa8, 0xa9, 0xaa, 0xb2, 0xb3, 0xb4, 0xb5, 0xb6, 0xb7, 0xb8, 0xb9, 0xba, 0xc2, 0xc3,
            0xc4, 0xc5, 0xc6, 0xc7, 0xc8, 0xc9, 0xca, 0xd2, 0xd3, 0xd4, 0xd5, 0xd6, 0xd7, 0xd8, 0xd9, 0xda,
            0xe2, 0xe3, 0xe4, 0xe5, 0xe6, 0xe7, 0xe8, 0xe9, 0xea, 0xf2, 0xf3, 0xf4, 0xf5, 0xf6, 0xf7, 0xf8,
            0xf9, 0xfa };

        sealed class BitWriter
        {
            readonly Stream m_out;
            int m_acc, m_count;
            public BitWriter(Stream output) { m_out = output; }

            public void Write(int code, int length)
            {
                for (int i = length - 1; i >= 0; i--)
                {
                    m_acc = (m_acc << 1) | ((code >> i) & 1);
                    if (++m_count == 8) Flush();
                }
            }

            void Flush()
            {
                m_out.WriteByte((byte)m_acc);
                if (m_acc == 0xFF) m_out.WriteByte(0);
                m_acc = 0;
                m_count = 0;
            }

            public void Pad() { while (m_count != 0) Write(1, 1); }
        }

        // Code lengths and codes from a table's counts per length and its values (annex C).
        static void Codes(byte[] bits, byte[] vals, out int[] code, out int[] size)
        {
            code = new int[256];
            size = new int[256];
            int c = 0, k = 0;
            for (int len = 1; len <= 16; len++)
            {
                for (int i = 0; i < bits[len - 1]; i++) { code[vals[k]] = c++; size[vals[k]] = len; k++; }
                c <<= 1;
            }
        }

        static byte[] Scaled(byte[] table, int quality)
        {
            quality = Math.Max(1, Math.Min(100, quality));
            int scale = quality < 50 ? 5000 / quality : 200 - quality * 2;
            var q = new byte[64];
            for (int i = 0; i < 64; i++) q[i] = (byte)Math.Max(1, Math.Min(255, (table[i] * scale + 50) / 100));
            return q;
        }

        static void Marker(Stream s, int marker, byte[] body)
        {
            s.WriteByte(0xFF);
            s.WriteByte((byte)marker);
            s.WriteByte((byte)((body.Length + 2) >> 8));
            s.WriteByte((byte)(body.Length + 2));
            s.Write(body, 0, body.Length);
        }

        static byte[] Concat(params object[] parts)
        {
            var m = new MemoryStream();
            foreach (object p in parts)
            {
                if (p is byte[] b) m.Write(b, 0, b.Length);
                else m.WriteByte(Convert.ToByte(p));
            }
            return m.ToArray();
        }

        internal static byte[] Jpg(int width, int height, Color32[] pixels, int quality)
        {
            byte[] lq = Scaled(s_lumQ, quality), cq = Scaled(s_chrQ, quality);
            var s = new MemoryStream();
            s.WriteByte(0xFF); s.WriteByte(0xD8);
            Marker(s, 0xE0, Concat(Encoding.ASCII.GetBytes("JFIF"), 0, 1, 1, 0, 0, 1, 0, 1, 0, 0));
            var zl = new byte[64];
            var zc = new byte[64];
            for (int i = 0; i < 64; i++) { zl[i] = lq[s_zigzag[i]]; zc[i] = cq[s_zigzag[i]]; }
            Marker(s, 0xDB, Concat(0, zl, 1, zc));
            Marker(s, 0xC0, Concat(8, height >> 8, height & 0xFF, width >> 8, width & 0xFF, 3, 1, 0x11, 0, 2, 0x11, 1, 3, 0x11, 1));
            Marker(s, 0xC4, Concat(0x00, s_dcLumBits, s_dcVals, 0x10, s_acLumBits, s_acLumVals, 0x01, s_dcChrBits, s_dcVals, 0x11, s_acChrBits, s_acChrVals));
            Marker(s, 0xDA, Concat(3, 1, 0x00, 2, 0x11, 3, 0x11, 0, 63, 0));

            Codes(s_dcLumBits, s_dcVals, out int[] dlc, out int[] dls);
            Codes(s_dcChrBits, s_dcVals, out int[] dcc, out int[] dcs);
            Codes(s_acLumBits, s_acLumVals, out int[] alc, out int[] als);
            Codes(s_acChrBits, s_acChrVals, out int[] acc, out int[] acs);
            var bits = new BitWriter(s);
            var block = new float[3][] { new float[64], new float[64], new float[64] };
            var prevDc = new int[3];
            for (int by = 0; by < height; by += 8)
                for (int bx = 0; bx < width; bx += 8)
                {
                    for (int y = 0; y < 8; y++)
                        for (int x = 0; x < 8; x++)
                        {
                            int px = Math.Min(bx + x, width - 1), py = height - 1 - Math.Min(by + y, height - 1);
                            Color32 c = pixels[py * width + px];
                            block[0][y * 8 + x] = 0.299f * c.r + 0.587f * c.g + 0.114f * c.b - 128f;
                            block[1][y * 8 + x] = -0.168736f * c.r - 0.331264f * c.g + 0.5f * c.b;
                            block[2][y * 8 + x] = 0.5f * c.r - 0.418688f * c.g - 0.081312f * c.b;
                        }
                    for (int comp = 0; comp < 3; comp++)
                    {
                        bool lum = comp == 0;
                        int[] coef = Quantize(Dct(block[comp]), lum ? lq : cq);
                        int diff = coef[0] - prevDc[comp];
                        prevDc[comp] = coef[0];
                        int cat = Category(diff);
                        bits.Write(lum ? dlc[cat] : dcc[cat], lum ? dls[cat] : dcs[cat]);
                        bits.Write(Magnitude(diff, cat), cat);
                        int run = 0;
                        for (int k = 1; k < 64; k++)
                        {
                            int v = coef[s_zigzag[k]];
                            if (v == 0) { run++; continue; }
                            while (run > 15) { bits.Write(lum ? alc[0xF0] : acc[0xF0], lum ? als[0xF0] : acs[0xF0]); run -= 16; }
                            int sym = (run << 4) | Category(v);
                            bits.Write(lum ? alc[sym] : acc[sym], lum ? als[sym] : acs[sym]);
                            bits.Write(Magnitude(v, Category(v)), Category(v));
                            run = 0;
                        }
                        if (run > 0) bits.Write(lum ? alc[0] : acc[0], lum ? als[0] : acs[0]);
                    }
                }
            bits.Pad();
            s.WriteByte(0xFF); s.WriteByte(0xD9);
            return s.ToArray();
        }

        static int Category(int v)
        {
            v = Math.Abs(v);
            int n = 0;
            while (v > 0) { n++; v >>= 1; }
            return n;
        }

        static int Magnitude(int v, int cat) { return v >= 0 ? v : v + (1 << cat) - 1; }

        static float[] Dct(float[] f)
        {
            var tmp = new float[64];
            var result = new float[64];
            for (int u = 0; u < 8; u++)
                for (int y = 0; y < 8; y++)
                {
                    double sum = 0;
                    for (int x = 0; x < 8; x++) sum += f[y * 8 + x] * Math.Cos((2 * x + 1) * u * Math.PI / 16);
                    tmp[y * 8 + u] = (float)(sum * (u == 0 ? Math.Sqrt(0.5) : 1) / 2);
                }
            for (int v = 0; v < 8; v++)
                for (int u = 0; u < 8; u++)
                {
                    double sum = 0;
                    for (int y = 0; y < 8; y++) sum += tmp[y * 8 + u] * Math.Cos((2 * y + 1) * v * Math.PI / 16);
                    result[v * 8 + u] = (float)(sum * (v == 0 ? Math.Sqrt(0.5) : 1) / 2);
                }
            return result;
        }

        static int[] Quantize(float[] d, byte[] q)
        {
            var r = new int[64];
            for (int i = 0; i < 64; i++) r[i] = (int)Math.Round(d[i] / q[i]);
            return r;
        }
    }
}
