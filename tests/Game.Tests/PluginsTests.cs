using System;
using System.IO;
using libSpeex;
using UnityEngine;
using Xunit;

// The stand-ins' objects live in the one player loop, so these run apart from other tests.
[Collection("player loop")]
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

    [Fact]
    public void RichTextFormatLaysOutBBCodeWithStylesFromEveryEnclosingTag()
    {
        UILabel label = new GameObject("labelTemp").AddComponent<UILabel>();
        label.fontSize = 20;
        RichTextFormat.labelTemp = label;
        RichTextFormat.TextRootInfo root = new RichTextFormat.TextRootInfo();
        root.MaxWidth = 1000;
        root.MaxHeight = 1000;

        RichTextFormat.Format("[p][t=u,url:7][t=color:ff0000]Hi[/t] there[/t][/p][p]next [ok][/p]", root, RichTextFormat.FormatType.BBCode);

        Assert.Equal(2, root.LineCount);
        var first = (RichTextFormat.TextContentInfo)root.lines[0].symbols[0];
        var labels = Array.ConvertAll(first.lines[0].symbols, sym => (RichTextFormat.LabelSymbolInfo)sym);
        Assert.Equal(2, labels.Length);
        Assert.Equal(("ff0000", true, "7"), (labels[0].color, labels[0].u, labels[0].url));
        Assert.Equal(((string)null, true, "7"), (labels[1].color, labels[1].u, labels[1].url));
        Assert.Contains("Hi", labels[0].info);
        Assert.Contains(" there", labels[1].info);
        var second = (RichTextFormat.TextContentInfo)root.lines[1].symbols[0];
        Assert.Contains("next [ok]", ((RichTextFormat.LabelSymbolInfo)second.lines[0].symbols[0]).info);
    }

    [Fact]
    public void PoolAdminPoolsReuseDespawnedInstancesAndMakeANewPoolAfterRemoval()
    {
        PoolAdmin admin = new GameObject("PoolAdmin").AddComponent<PoolAdmin>();
        PathologicalGames.SpawnPool pool = admin.FetchSpawnPool("PluginsTestPool");
        Assert.Same(pool, admin.FetchSpawnPool("PluginsTestPool"));
        Assert.Same(admin.transform, pool.group.parent);

        Transform prefab = new GameObject("Award").transform;
        Transform first = pool.Spawn(prefab, Vector3.zero, Quaternion.identity);
        pool.Despawn(first);
        Assert.False(first.gameObject.activeSelf);
        Assert.Same(first, pool.Spawn(prefab, Vector3.zero, Quaternion.identity));
        Assert.NotSame(first, pool.Spawn(prefab, Vector3.zero, Quaternion.identity));

        admin.RemoveSpawnPool("PluginsTestPool");
        Assert.NotSame(pool, admin.FetchSpawnPool("PluginsTestPool"));
    }

    [Fact]
    public void WaitForUnZipCompressUnpacksAnArchiveOnAWorkerThread()
    {
        string dir = Path.Combine(Path.GetTempPath(), "unzip-" + Guid.NewGuid().ToString("N"));
        string src = Path.Combine(dir, "src") + "/";
        string dst = Path.Combine(dir, "dst") + "/";
        Directory.CreateDirectory(src + "ui");
        try
        {
            File.WriteAllText(src + "ui/a.txt", "first");
            File.WriteAllText(src + "b.txt", "second");
            string archive = Path.Combine(dir, "pack.bin");
            ZipCompress.CompressFileZip(new[] { src + "ui/a.txt", src + "b.txt" }, archive, src);

            WaitForUnZipCompress wait = new WaitForUnZipCompress(archive, dst);
            wait.singleFile = false;
            wait.Start();
            DateTime until = DateTime.Now.AddSeconds(10);
            while (wait.MoveNext() && DateTime.Now < until)
            {
                System.Threading.Thread.Sleep(10);
            }

            Assert.True(wait.IsDone);
            Assert.Null(wait.error);
            Assert.Equal(1f, wait.progress);
            Assert.Equal("first", File.ReadAllText(dst + "ui/a.txt"));
            Assert.Equal("second", File.ReadAllText(dst + "b.txt"));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
