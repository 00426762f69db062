/*
 * Checks that ZipCompress archives files and unpacks them intact, decoding entries a second time
 * when asked, and that it refuses an entry whose name leads outside the output folder.
 */
using System;
using System.IO;
using Xunit;

// ZipCompress, the game's archive of packed files.
public class PluginsTests
{
    [Fact]
    public void ZipCompressArchiveRoundTripsFilesAndDecodesTwiceCompressedEntries()
    {
        string dir = Path.Combine(Path.GetTempPath(), "zipcompress-" + Guid.NewGuid().ToString("N"));
        // The trailing slash lets file paths be built by plain concatenation below.
        string src = Path.Combine(dir, "src") + "/";
        string dst = Path.Combine(dir, "dst") + "/";
        Directory.CreateDirectory(src + "sub");
        try
        {
            File.WriteAllText(src + "a.txt", "alpha alpha alpha");
            // b.bin holds bytes already compressed once, so the archive compresses them a second
            // time.
            File.WriteAllBytes(src + "sub/b.bin", ZipCompress.CompressFileZip(new byte[] { 1, 2, 3, 250 }));
            string archive = Path.Combine(dir, "pack.bin");
            ZipCompress.CompressFileZip(new[] { src + "a.txt", src + "sub/b.bin" }, archive, src);

            // Only names ending in .bin pass the predicate, so only b.bin is decoded twice, giving
            // back 1, 2, 3, 250.
            ZipCompress.UnCompressFileZip(File.ReadAllBytes(archive), dst, false, name => name.EndsWith(".bin"));

            Assert.Equal("alpha alpha alpha", File.ReadAllText(dst + "a.txt"));
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, File.ReadAllBytes(dst + "sub/b.bin"));
        }
        finally
        {
            // Deleting recursively in finally removes the temporary tree even when an assertion
            // fails.
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void ZipCompressRefusesAnEntryThatClimbsOutOfTheOutputFolder()
    {
        var ms = new MemoryStream();
        var bw = new BinaryWriter(ms);
        byte[] entry = ZipCompress.CompressFileZip(new byte[] { 7 });
        // The archive is written by hand: entry count 1, then the name, length and compressed
        // bytes.
        bw.Write(1);
        bw.Write("../escape.txt");
        bw.Write(entry.Length);
        bw.Write(entry);
        bw.Flush();
        string dst = Path.Combine(Path.GetTempPath(), "zipcompress-" + Guid.NewGuid().ToString("N")) + "/";

        Assert.Throws<IOException>(() => ZipCompress.UnCompressFileZip(ms.ToArray(), dst, false));
        Assert.False(File.Exists(Path.Combine(dst, "../escape.txt")));
    }
}
