/*
 * Gzip-compresses and decompresses byte arrays and files with SharpZipLib, and packs several files
 * into one archive laid out as an Int32 entry count followed, per entry, by a length-prefixed
 * name, an Int32 byte count and that entry's gzip data. ZipCompress holds the stream code, and its
 * static helpers route byte-array work through one lazily created shared instance, building the
 * file and archive operations on top of it. ZipCompressThread queues jobs onto one static
 * background thread that compresses or decompresses each job according to its flag. Each job also
 * acts as an IEnumerator that keeps yielding until the worker marks it completed.
 */
using System.IO;
using UnityEngine;
using ICSharpCode.SharpZipLib.GZip;
using System.Collections.Generic;
using System.Collections;
using libSpeex;
using System;
using System.Threading;

/// <summary>
/// Implements ICompress with plain gzip; Encode and Decode only forward to the private zip and
/// unzip methods.
/// </summary>
public class ZipCompress : ICompress
{
    /// <summary>
    /// Shared instance behind the static byte-array helpers, created on the first call to either
    /// helper and reused afterwards.
    /// </summary>
    private static ZipCompress defaultCompress;

    public ZipCompress() { }

    public byte[] Encode(byte[] data)
    {
        return zip(data);
    }

    public byte[] Decode(byte[] data)
    {
        return unzip(data);
    }

    /// <summary>
    /// compress byte[]
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private byte[] zip(byte[] data)
    {
        using (var source = new MemoryStream(data))
        {
            MemoryStream stream =  new MemoryStream();
            // The gzip trailer is only written when this stream is disposed, so ToArray must come
            // after the using block; ToArray still works on a MemoryStream after it has been
            // closed.
            using (GZipOutputStream outStream = new GZipOutputStream(stream))
            {
                source.WriteTo(outStream);
            }
            source.Close();
            byte[] result = stream.ToArray();
            stream.Close();
            return result;
        }
    }

    /// <summary>
    /// uncompress byte[]
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private byte[] unzip(byte[] data)
    {
        using (GZipInputStream inStream = new GZipInputStream(new MemoryStream(data)))
        {
            // With IsStreamOwner set, closing inStream also closes the MemoryStream wrapped around
            // data.
            inStream.IsStreamOwner = true;
            MemoryStream stream = new MemoryStream();
            CopyStream(inStream, stream);
            inStream.Close();
            byte[] result = stream.ToArray();
            stream.Close();
            return result;
        }
    }

    private static void CopyStream(Stream input ,Stream output)
    {
        // Copies in 32 KB chunks until Read returns 0, meaning the input is exhausted; short reads
        // are written with their actual count.
        byte[] buffer = new byte[32768];
        while (true)
        {
            int num = input.Read(buffer, 0, buffer.Length);
            if (num <= 0)
            {
                break;
            }
            output.Write(buffer, 0, num);
        }
    }
    /// <summary>
    /// Decompresses either one gzip file to outFile or, with singleFile false, an archive written
    /// by CompressFileZip(string[], ...) into files named outFile plus the entry name; a missing
    /// inFile is ignored without error.
    /// </summary>
    public static void UnCompressFileZip(string inFile, string outFile, bool singleFile = true)
    {
        if (!File.Exists(inFile))
        {
            return;
        }
        if (singleFile)
        {
            bool inEqualsOut = false;
            // When input and output are the same path, the source is renamed first (data.gz
            // becomes data.gztemp) so outFile can be created fresh, and the renamed copy is
            // deleted once the copy finishes.
            if (inFile == outFile)
            {
                inFile = inFile + "temp";
                File.Move(outFile, inFile);
                inEqualsOut = true;
            }
            var inStream = new FileStream(inFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            GZipInputStream instream = new GZipInputStream(inStream);

            string dir = Path.GetDirectoryName(outFile);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            var outStream = new FileStream(outFile, FileMode.Create, FileAccess.Write, FileShare.Write);

            CopyStream(instream, outStream);

            outStream.Flush();
            outStream.Close();

            inStream.Close();
            if (inEqualsOut)
            {
                File.Delete(inFile);
            }
        }
        else
        {
            FileStream inStream = new FileStream(inFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryReader br = new BinaryReader(inStream);
            // Reads fields in the exact order the archive writer emitted them: the count, then a
            // name string, an Int32 length and the gzip bytes for each entry.
            int fileNum = br.ReadInt32();
            for (int i = 0; i < fileNum; i++)
            {
                string name = br.ReadString();
                int compressedLength = br.ReadInt32();
                byte[] bytes = br.ReadBytes(compressedLength);
                byte[] unZipByte = UnCompressFileZip(bytes);
                var newPath = GetEntryPath(outFile, name);
                if (!Directory.Exists(Path.GetDirectoryName(newPath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(newPath));
                File.WriteAllBytes(newPath, unZipByte);
            }
            br.Close();
        }
    }

    /// <summary>
    /// Builds the output path by plain concatenation, so outFile normally ends with a separator:
    /// outFile D:/out/ and name b/c.txt give D:/out/b/c.txt. A '..' segment in the name, split on
    /// either slash, throws IOException before anything is written.
    /// </summary>
    private static string GetEntryPath(string outFile, string name)
    {
        foreach (var part in name.Split('/', '\\'))
        {
            if (part == "..")
            {
                throw new IOException("Invalid entry name in archive: " + name);
            }
        }
        return outFile + name;
    }

    public static void UnCompressFileZip(BinaryReader br, string outFile)
    {

    }
    /// <summary>
    /// Byte-array form of the extractor. For archive entries, childCompress can request a second
    /// gunzip of an entry whose payload was itself gzip data, and progressCallBack receives the
    /// entry name with a fraction computed before the current entry is counted.
    /// </summary>
    public static void UnCompressFileZip(byte[] bytes, string outFile, bool singleFile = true, Func<string, bool> childCompress = null, Action<string, float> progressCallBack = null)
    {
        if (singleFile)
        {
            string dir = Path.GetDirectoryName(outFile);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            byte[] unZipByte = UnCompressFileZip(bytes);
            File.WriteAllBytes(outFile, unZipByte);
        }
        else
        {
            MemoryStream ms = new MemoryStream(bytes);
            BinaryReader br = new BinaryReader(ms);
            int fileNum = br.ReadInt32();
            for (int i = 0; i < fileNum; i++)
            {
                string name = br.ReadString();
                int compressedLength = br.ReadInt32();
                byte[] bytes1 = br.ReadBytes(compressedLength);
                byte[] unZipByte = UnCompressFileZip(bytes1);
                if(childCompress != null)
                {
                    if (childCompress(name))
                    {
                        unZipByte = UnCompressFileZip(unZipByte);
                    }
                }

                var newPath = GetEntryPath(outFile, name);
                if (!Directory.Exists(Path.GetDirectoryName(newPath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(newPath));
                
                File.WriteAllBytes(newPath, unZipByte);
                if(progressCallBack != null)
                {
                    // Uses i before the entry counts as done, so with 4 entries the values are 0,
                    // 0.25, 0.5 and 0.75 and 1 is never reported here.
                    float prg = (float)(i) / (float)fileNum;
                    progressCallBack(name, prg);
                }
            }

            ms.Close();
            br.Close();
        }
    }

    public static byte[] UnCompressFileZip(byte[] bytes)
    {

        if (defaultCompress == null)
        {
            defaultCompress = new ZipCompress();
        }
        return defaultCompress.Decode(bytes);
    }

    public static byte[] CompressFileZip(byte[] bytes)
    {

        if (defaultCompress == null)
        {
            defaultCompress = new ZipCompress();
        }
        return defaultCompress.Encode(bytes);
    }

    /// <summary>
    /// Reads the whole file into memory and gzips it; a missing path yields an empty array rather
    /// than an exception.
    /// </summary>
    public static byte[] CompressFileZip(string path)
    {
        if (!File.Exists(path))
        {
            return new byte[0];
        }

        FileStream input = new FileStream(path,FileMode.Open, FileAccess.Read , FileShare.Read);
        byte[] bytes = new byte[input.Length];
        input.Read(bytes, 0, (int)input.Length);
        input.Close();
        return CompressFileZip(bytes);
    }
    /// <summary>
    /// Writes the archive format read by the singleFile false extractors: the entry count first,
    /// then each file's stored name, compressed length and gzip bytes.
    /// </summary>
    public static void CompressFileZip(string[] infiles, string outFile, string basePath="", Action<string,float > progressCallBack= null)
    {

        string dir = Path.GetDirectoryName(outFile);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        var outStream = new FileStream(outFile, FileMode.Create, FileAccess.Write, FileShare.Write);

        BinaryWriter bw = new BinaryWriter(outStream);
        bw.Write(infiles.Length);
        int allCount = infiles.Length;
        int curIndex = 0; 
        foreach (var file in infiles)
        {
            string fileName = file;
            // basePath is removed by length without checking that it matches, so basePath C:/a/
            // and file C:/a/b/c.txt store the name b/c.txt.
            if (basePath != string.Empty)
                fileName = fileName.Remove(0, basePath.Length);

            bw.Write(fileName);
            byte[] bytes = CompressFileZip(file);
            bw.Write(bytes.Length);

            bw.Write(bytes);


            bw.Flush();
            curIndex++;
            if (progressCallBack != null)
            {
                // Counted after the entry is written, so with 4 files the callback sees 0.25, 0.5,
                // 0.75 and 1.
                float prg = (float)(curIndex) / (float)allCount;
                progressCallBack(file, prg);
            }
        }
        bw.Close();
        outStream.Close();
    }


    /// <summary>
    /// Gzips one file to outFile by loading it fully into a buffer; does nothing if inFile is
    /// missing.
    /// </summary>
    public static void CompressFileZip(string inFile, string outFile)
    {
        if (!File.Exists(inFile))
        {
            return;
        }

        var inStream = new FileStream(inFile, FileMode.Open, FileAccess.Read, FileShare.Read);
        string dir = Path.GetDirectoryName(outFile);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        var outStream = new FileStream(outFile, FileMode.Create, FileAccess.Write, FileShare.Write);
        // Disposing gzout writes the gzip trailer, so the data in outFile is complete only after
        // this block ends.
        using (GZipOutputStream gzout = new GZipOutputStream(outStream))
        {
            byte[] bytes = new byte[inStream.Length];
            inStream.Read(bytes, 0, (int)inStream.Length);
            gzout.Write(bytes, 0, (int)inStream.Length);
        }
        outStream.Close();
        inStream.Close();

    }
}

/// <summary>
/// A queued job. One static worker thread drains allCompress oldest first, and the instance serves
/// as a coroutine enumerator that stays pending until its job is done.
/// </summary>
public class ZipCompressThread : IEnumerator
{

    /// <summary>
    /// Single shared worker; Start creates one only while this is null.
    /// </summary>
    public static Thread thread = null;
    static bool _loop = false;
    static bool idle = false;

    public string mInFile;
    public string mOutFile;
    byte[] mBytes;


    bool completed = false;
    public string error;
    public bool compress = true;

    /// <summary>
    /// Job queue shared between callers and the worker; every access locks on the list itself.
    /// </summary>
    public static List<ZipCompressThread> allCompress = new List<ZipCompressThread>();

    public static void Start()
    {
        if (thread == null)
        {
            _loop = true;
            thread = new Thread(Run);
            thread.Start();
        }
    }

    /// <summary>
    /// Worker loop: takes the oldest job under the lock, runs it outside the lock so callers can
    /// enqueue meanwhile, and sleeps 100 ms only on passes that found no job.
    /// </summary>
    static void Run()
    {
        while (_loop)
        {
            idle = true;
            ZipCompressThread item = null;
            lock (allCompress)
            {
                if (allCompress.Count > 0)
                {
                    item = allCompress[0];
                    allCompress.Remove(item);
                }
            }
            if (item != null)
            {
                try
                {
                    if (item.compress)
                    {
                        ZipCompress.CompressFileZip(item.mInFile, item.mOutFile);
                        item.completed = true;
                    }
                    else
                    {
                        if (item.mBytes != null)
                        {
                            File.WriteAllBytes(item.mOutFile, ZipCompress.UnCompressFileZip(item.mBytes));
                        }
                        else
                        {
                            ZipCompress.UnCompressFileZip(item.mInFile, item.mOutFile);
                        }
                    }
                }
                catch (Exception err)
                {
                    // A failure is kept as a message in error rather than stopping the thread;
                    // completed is still set below, so a waiting caller has to check error.
                    item.error = err.Message;
                }
                item.completed = true;
                idle = false;
            }

            if (idle)
                Thread.Sleep(100);
        }
    }

    /// <summary>
    /// Clears the loop flag and the reference; the worker exits after its current pass, and a later
    /// Start can create a new thread.
    /// </summary>
    public static void Stop()
    {
        if (thread != null)
        {
            _loop = false;
            thread = null;
        }
    }

    /// <summary>
    /// Marks the job as decompression and enqueues it once; calling again before it runs only
    /// updates the paths. Nothing runs until Start has created the worker.
    /// </summary>
    public void UnCompressFileZip(string inFile, string outFile)
    {
        compress = false;
        mInFile = inFile;
        mOutFile = outFile;
        lock (allCompress)
        {
            if (!allCompress.Contains(this))
                allCompress.Add(this);
        }
    }

    /// <summary>
    /// Decompresses the given bytes instead of a file; the worker uses mBytes over mInFile when it
    /// is set, and writes with File.WriteAllBytes, so outFile's directory must already exist.
    /// </summary>
    public void UnCompressFileZip(byte[] bytes, string outFile)
    {
        compress = false;
        mOutFile = outFile;
        mBytes = bytes;
        lock (allCompress)
        {
            if (!allCompress.Contains(this))
                allCompress.Add(this);
        }
    }

    /// <summary>
    /// Returns true while the job is pending, so a coroutine yielding this object waits until the
    /// worker sets completed.
    /// </summary>
    public bool MoveNext()
    {
        return !completed;
    }

    public void Reset()
    {
    }

    public object Current
    {
        get { return null; }
    }
}
