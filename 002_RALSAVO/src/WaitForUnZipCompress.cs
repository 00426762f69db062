/*
 * Unpacks archives on a Loom worker thread while a coroutine waits on it as an IEnumerator. The
 * single-file constructor handles either a gzip file written to one output (singleFile) or a
 * bundle of length-prefixed entries, each unzipped through ZipCompress and written under the
 * output prefix. The array constructor unzips each input to its matching output. Start must be
 * called to begin. Close only sets a flag that the loops check between entries, and Run's finally
 * calls Complete with the outcome, which ends MoveNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System;
using System.Threading;

public class WaitForUnZipCompress : IEnumerator , IProgressInterface
{
    public static readonly string DiskFullExceptionMessage = "DiskFullException";
    public static readonly string IOExceptionMessage = "IOException";
    public static readonly string UserCloseMessage = "UserClose";

    bool complete;

    string mFile;
    string mOutFile;
    string[] mFiles;
    string[] mOutFiles;


    /// <summary>
    /// Must be set before Start; when true, the single input is read as gzip rather than as a
    /// bundle.
    /// </summary>
    public bool singleFile;
    /// <summary>
    /// Called with each entry name; returning true runs a second unzip on that entry's data.
    /// </summary>
    public Func<string,bool> childCompress;

    /// <summary>
    /// Entry or file counts used for progress; total is 0 until Run reaches the entry count.
    /// </summary>
    int total;
    int current;

    /// <summary>
    /// Set by Close from another thread and read before each entry, so the current entry finishes
    /// before the loop stops.
    /// </summary>
    bool userClose;
    /// <summary>
    /// Null after success; otherwise one of the messages above, or the file or entry name, message
    /// and stack trace.
    /// </summary>
    public string error;
    public WaitForUnZipCompress(string file, string outFile)
    {
        mFile = file;
        mOutFile = outFile;
        
        Loom.Current.OnDestroyAction += this.Close;
    }

    /// <summary>
    /// A length mismatch throws before Close is hooked to Loom's destroy action.
    /// </summary>
    public WaitForUnZipCompress(string[] files, string[] outFiles)
    {
        mFiles = files;
        mOutFiles = outFiles;
        
        if (files.Length != outFiles.Length)
        {
            throw new Exception("files len != outFiles len");
        }
        Loom.Current.OnDestroyAction += this.Close;
    }

    #region IEnumerator
    public bool IsDone
    {
        get
        {
            return complete;
        }
    }
    /// <summary>
    /// Example: 3 of 12 entries done gives 0.25; it reads 0 while total is still 0.
    /// </summary>
    public float progress
    {
        get
        {
            float total = this.total;
            float current = this.current;
            if (total == 0)
            {
                total = 1;
                current = 0;
            }
            return current / total;
        }
    }
    #endregion

    #region 协议
    public void Start()
    {
        Loom.RunAsync(Run);
    }

    private void Run()
    {
        // Runs as a low-priority background thread so the unpacking gives way to other threads.
        Thread.CurrentThread.Priority = System.Threading.ThreadPriority.BelowNormal;
        Thread.CurrentThread.IsBackground = true;
        Thread.Sleep(10);

        string file = String.Empty;
        string error = null;
        try
        {
            if (mFile != null)
            {
                file = mFile;
                using (FileStream fs = new FileStream(mFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Gzip branch: the whole input decompresses into mOutFile. The return still
                    // runs finally, so Complete is called without an error.
                    if (singleFile)
                    {
                        ICSharpCode.SharpZipLib.GZip.GZipInputStream inputStream = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(fs);
                        string path = Path.GetDirectoryName(mOutFile);
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }

                        FileStream outputStream = new FileStream(mOutFile, FileMode.Create, FileAccess.Write, FileShare.Write);

                        CopyStream(inputStream, outputStream);
                        outputStream.Flush();
                        outputStream.Close();
                        inputStream.Dispose();
                        return;
                    }

                    //zip
                    BinaryReader reader = new BinaryReader(fs);
                    int len = reader.ReadInt32();
                    total = len;
                    current = 0;

                    for (int i = 0; i < len; i++)
                    {
                        if (userClose)
                        {
                            break;
                        }

                        string child = reader.ReadString();
                        file = child;

                        int blen = reader.ReadInt32();
                        byte[] data = reader.ReadBytes(blen);

                        byte[] cdata = ZipCompress.UnCompressFileZip(data); 
                        if (childCompress != null && childCompress(child))
                        {
                            cdata = ZipCompress.UnCompressFileZip(cdata);
                        }

                        // Checked before anything is written, so a name that resolves outside the
                        // output folder fails the whole run through the general catch.
                        if (!IsInsideOutput(mOutFile, child))
                        {
                            throw new Exception("invalid entry path: " + child);
                        }

                        // Entry names are joined to mOutFile by plain concatenation, e.g. "out/" +
                        // "a/b.txt" gives "out/a/b.txt".
                        string path = Path.GetDirectoryName(mOutFile + child);
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }

                        // Any existing file is deleted first, so the entry fully replaces it.
                        string outFile = mOutFile + child;
                        if (File.Exists(outFile))
                        {
                            File.Delete(outFile);
                        }
                        File.WriteAllBytes(outFile, cdata);

                        current++;
                    }
                    reader.Close();
                }
            }
            else if (mFiles != null)
            {
                total = mFiles.Length;
                for (int i = 0; i < total; i++)
                {
                    if (userClose)
                    {
                        break;
                    }

                    string f = mFiles[i];
                    file = f;

                    string of = mOutFiles[i];
                    ZipCompress.UnCompressFileZip(f, of, true);

                    current++;
                }
            }
        }
        catch (IOException e)
        {
            if (e.Message.Contains("Disk full"))
            {
                error = DiskFullExceptionMessage;
            }
            else
            {
                error = IOExceptionMessage;
            }
            return;
        }
        catch (Exception e)
        {
            error = file + ":" + e.Message + "\n" + e.StackTrace;
            return;
        }
        finally
        {
            // A user close takes precedence, so a Close during a failing run reports
            // UserCloseMessage instead of the failure.
            if (userClose)
            {
                Complete(UserCloseMessage);
            }
            else
            {
                Complete(error);
            }
        }
    }

    /// <summary>
    /// error is stored and Loom's hook removed before complete is set, and repeated calls do
    /// nothing.
    /// </summary>
    void Complete(string mError = null)
    {
        if (complete)
        {
            return;
        }
        lock (this)
        {
            this.error = mError;
            if (Loom.Current != null)
            {
                Loom.Current.OnDestroyAction -= this.Close;
            }
            this.complete = true;
        }
    }

    /// <summary>
    /// Only requests a stop; complete is set later by Run's finally. Without Start, MoveNext keeps
    /// returning true.
    /// </summary>
    public void Close()
    {
        if (!complete)
        {
            userClose = true;
        }
    }
    #endregion

    #region IEnumerator
    public object Current
    {
        get
        {
            return null;
        }
    }

    public bool MoveNext()
    {
        return !complete;
    }

    public void Reset()
    {
    }
    #endregion

    /// <summary>
    /// Resolves both paths and requires the entry to lie strictly below the root plus a separator.
    /// With root "out/", child "../x" fails and "a/b" passes; with root "out", child "a" gives
    /// "outa" and fails, so either the root ends in a separator or each child starts with one.
    /// </summary>
    static bool IsInsideOutput(string root, string child)
    {
        string basePath = Path.GetFullPath(string.IsNullOrEmpty(root) ? "." : root)
            .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        string fullPath = Path.GetFullPath(root + child);
        return fullPath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.Ordinal);
    }

    /// <summary>
    /// Copies in 32 KB chunks until Read returns 0 or less.
    /// </summary>
    static void CopyStream(Stream input, Stream output)
    {
        byte[] buffer = new byte[32768];
        while (true)
        {
            int read = input.Read(buffer, 0, buffer.Length);
            if (read <= 0)
            {
                break;
            }
            output.Write(buffer, 0, read);
        }
    }

    #region IProgressInterface
    public float CurrentProgress
    {
        get
        {
            return progress;
        }
    }

    public long TotalCount
    {
        get {   return total;  }
    }
    public long CurrentCount
    {
        get {   return current; }
    }
    #endregion
}
