using System;
using System.IO;
using libSpeex;
using UnityEngine;
using Xunit;

public class PluginsTests
{
    [Fact]
    public void ZipCompressArchiveRoundTripsFilesAndDecodesTwiceCompressedEntries()
    {
        string dir = Path.Combine(Path.GetTempPath(), "zipcompress-" + Guid.NewGuid().ToString("N"));
        string src = Path.Combine(dir, "src") + "/";
        string dst = Path.Combine(dir, "dst") + "/";
        Directory.CreateDirectory(src + "sub");
        try
        {
            File.WriteAllText(src + "a.txt", "alpha alpha alpha");
            File.WriteAllBytes(src + "sub/b.bin", ZipCompress.CompressFileZip(new byte[] { 1, 2, 3, 250 }));
            string archive = Path.Combine(dir, "pack.bin");
            ZipCompress.CompressFileZip(new[] { src + "a.txt", src + "sub/b.bin" }, archive, src);

            ZipCompress.UnCompressFileZip(File.ReadAllBytes(archive), dst, false, name => name.EndsWith(".bin"));

            Assert.Equal("alpha alpha alpha", File.ReadAllText(dst + "a.txt"));
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, File.ReadAllBytes(dst + "sub/b.bin"));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void ZipCompressRefusesAnEntryThatClimbsOutOfTheOutputFolder()
    {
        var ms = new MemoryStream();
        var bw = new BinaryWriter(ms);
        byte[] entry = ZipCompress.CompressFileZip(new byte[] { 7 });
        bw.Write(1);
        bw.Write("../escape.txt");
        bw.Write(entry.Length);
        bw.Write(entry);
        bw.Flush();
        string dst = Path.Combine(Path.GetTempPath(), "zipcompress-" + Guid.NewGuid().ToString("N")) + "/";

        Assert.Throws<IOException>(() => ZipCompress.UnCompressFileZip(ms.ToArray(), dst, false));
        Assert.False(File.Exists(Path.Combine(dst, "../escape.txt")));
    }

    [Fact]
    public void AudioCompressRoundTripsARecordingThroughTheCodecAndZip()
    {
        const int frequency = 8000;
        float[] samples = new float[frequency];
        for (int i = 0; i < samples.Length; i++)
        {
            samples[i] = 0.5f * Mathf.Sin(2 * Mathf.PI * 440 * i / frequency) + 0.2f * Mathf.Sin(2 * Mathf.PI * 1300 * i / frequency);
        }
        AudioClip clip = AudioClip.Create("rec", samples.Length, 1, frequency, false);
        clip.SetData(samples, 0);
        AudioCompress.compress = new ZipCompress();
        SpeexCodec.Quality = 4;
        try
        {
            byte[] sent = AudioCompress.CompressAudioClip(clip, 1);
            AudioClip heard = AudioCompress.DecompressAudioClip(sent, 1, false, frequency);

            Assert.True(sent.Length < samples.Length * 2 / 3, "coded size " + sent.Length);
            Assert.Equal(samples.Length, heard.samples);
            float[] back = new float[samples.Length];
            heard.GetData(back, 0);
            double signal = 0, error = 0;
            for (int i = 0; i < samples.Length; i++)
            {
                signal += samples[i] * samples[i];
                error += (samples[i] - back[i]) * (samples[i] - back[i]);
            }
            Assert.True(error < signal / 100, "error energy " + error + " of " + signal);
        }
        finally
        {
            AudioCompress.compress = null;
        }
    }
}
