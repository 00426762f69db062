using System.Collections;
using System;
using System.Net;
using System.IO;
using System.Threading;
public class WaitForDownload : IEnumerator, IProgressInterface
{
    /// <summary>
    /// Filled from Util by CachePath; GetTempFilePath strips the DataPath prefix so temp files
    /// mirror the data layout under temporaryCachePath.
    /// </summary>
    static string DataPath;
    static string temporaryCachePath;
    /// <summary>
    /// Holds the open temp file, the request, the response stream and the read buffer of one HTTP
    /// download, so Compelet can release them together.
    /// </summary>
    internal class WebReqState
    {
        public const int BufferSize = 4096;
        public byte[] Buffer;

        public FileStream fs;
        public Stream OrginalStream;
        public HttpWebResponse WebResponse;
        public HttpWebRequest WebRequest;

        public WebReqState()
        {
            Buffer = new byte[BufferSize];
        }

        /// <summary>
        /// Each member is released and nulled only if it was set, so Close works on a partly filled
        /// state.
        /// </summary>
        public void Close()
        {
            if (null != fs)
            {
                fs.Close();
                fs.Dispose();
                fs = null;
            }

            if (null != WebRequest)
            {
                WebRequest.Abort();
                WebRequest = null;
            }


            if (null != OrginalStream)
            {
                OrginalStream.Close();
                OrginalStream.Dispose();
                OrginalStream = null;
            }

            if (null != WebResponse)
            {
                WebResponse.Close();
                WebResponse = null;
            }

        }
    }

    string Murl;
    string MLocalPath;
    string MLocalTempPath;
    /// <summary>
    /// Merror holds the raw failure text; MUserError holds one of the category strings declared
    /// below.
    /// </summary>
    string Merror;
    string MUserError;
    string mMessage;


    /// <summary>
    /// Bytes gained over the last interval of just over one second, sampled by CheckSpeed from
    /// MoveNext.
    /// </summary>
    long MSpeedPerSeconds;

    /// <summary>
    /// Taken from a HEAD request's Content-Length; it stays 0 until that request returns, and
    /// progress treats 0 as no progress.
    /// </summary>
    long MTotlaBytes;
    long MBytesDownloaded;
    /// <summary>
    /// Last byte count seen by CheckTimeOut; lastWriteTime moves forward only when this count
    /// grows.
    /// </summary>
    long lastBytesDownLoaded;

    WebReqState state;

    /// <summary>
    ///  数据完全下载完毕
    /// </summary>
    bool completed = false;
    /// <summary>
    /// 检测超时时间
    /// </summary>
    float lastWriteTime;
    /// <summary>
    /// Byte count and time at the start of the current speed interval.
    /// </summary>
    long lastSecondBytes;
    float lastSecondTime;

    /// <summary>
    /// UserCloseError is reported through error, NetError and DiskError through UserError, and
    /// TimeOutMessage through message.
    /// </summary>
    public static string UserCloseError = "UserClose";
    public static string TimeOutMessage = "TimeOutMessage";
    public static string NetError = "NetError";
    public static string DiskError = "DiskError";

    public WaitForDownload(string url, string localPath)
    {
        lastWriteTime = UnityEngine.Time.realtimeSinceStartup;
        lastSecondTime = UnityEngine.Time.realtimeSinceStartup;

        CachePath();
        Loom.Current.OnDestroyAction += this.Close;

        Murl = url;
        MLocalPath = localPath;

        if (Murl.StartsWith("http://"))
        {
            StartHttp();
        }
        else if (Murl.StartsWith("file://"))
        {
            StartCopyFile();
        }
        else
        {
            Compelet("协议不支持");
        }
    }


    /// <summary>
    /// Example: with DataPath "/d/" and path "/d/a/b.bin", the prefix is removed and the result is
    /// temporaryCachePath + "/a/b.bin.wfdtemp"; a path outside DataPath is appended whole.
    /// </summary>
    public static string GetTempFilePath(string path)
    {
        CachePath();
        if (path.IndexOf(DataPath) == 0)
        {
            path = path.Remove(0, DataPath.Length);
        }
        path = temporaryCachePath + "/" + path + ".wfdtemp";
        return path;
    }

    /// <summary>
    /// Each static is filled only while it is null, so the values first read from Util are kept for
    /// the rest of the process.
    /// </summary>
    public static void CachePath()
    {
        if (null == DataPath)
        {
            DataPath = Util.DataPath;
        }

        if (null == temporaryCachePath)
        {
            temporaryCachePath = Util.TempPath;
        }
    }

    /// <summary>
    /// Removes the whole temp directory recursively, including partial files that FPointDown would
    /// otherwise resume.
    /// </summary>
    public static void ClearTempFiles()
    {
        CachePath();
        Directory.Delete(temporaryCachePath, true);
    }

    #region IEnumerator
    public bool IsDone
    {
        get
        {
            return completed;
        }
    }

    public string error 
    {
        get
        {
            return Merror;
        }
    }
    public string UserError
    {
        get { return MUserError; }
    }

    public string message { get { return mMessage; } }
    /// <summary>
    /// 每秒传输子节数
    /// </summary>
    public long SpeedPerSeconds
    {
        get
        {
            return MSpeedPerSeconds;
        }
    }
    /// <summary>
    /// Fraction of bytes received, for example 1024 of 4096 gives 0.25. A total of 0 returns 0
    /// instead of dividing by zero, and after an error Compelet sets the count to the total, so
    /// progress then reads 1.
    /// </summary>
    public float progress
    {
        get
        {
            long TotalBytes = MTotlaBytes;
            long bytes = MBytesDownloaded;
            if (TotalBytes == 0)
            {
                TotalBytes = 1;
                bytes = 0;
            }
            return ((float)bytes / TotalBytes);//进度比例显示
        }
    }

    public long TotlaBytes
    {
        get { return MTotlaBytes; }
    }

    public long BytesDownloaded
    {
        get { return MBytesDownloaded; }
    }
    #endregion

    #region 协议
    void StartCopyFile()
    {
        Loom.RunAsync(AsyncCopyFile);
    }

    void AsyncCopyFile()
    {
        try
        {
            File.Copy(Murl.Remove(0, "file://".Length), MLocalPath, true);
        }
        catch (Exception e)
        {
            Compelet(e.Message);
            return;
        }
        Compelet();
    }

    void StartHttp()
    {
        Loom.RunAsync(FPointDown);
    }
    #endregion
    /// <summary>
    /// Cancels by completing with UserCloseError as the error; the HTTP loop then sees completed
    /// and returns, leaving the partial temp file for a later resume.
    /// </summary>
    public void Close()
    {
        if (!completed)
        {
            Compelet(UserCloseError);
        }
    }

    #region 协议读取数据
    void FPointDown()
    {
        // Runs as a low-priority background thread, so it gives way to other threads and does not
        // keep the process alive.
        Thread.CurrentThread.Priority = System.Threading.ThreadPriority.BelowNormal;
        Thread.CurrentThread.IsBackground = true;
        Thread.Sleep(10);
        try
        {
            MLocalTempPath = GetTempFilePath(MLocalPath);
            state = new WebReqState();

            // An existing temp file is an earlier partial download: its length becomes the resume
            // offset, and the stream is moved to its end so new bytes are appended.
            if (File.Exists(MLocalTempPath))
            {
                state.fs = File.OpenWrite(MLocalTempPath);
                MBytesDownloaded = state.fs.Length;
                state.fs.Seek(MBytesDownloaded, SeekOrigin.Current);
            }
            else
            {
                string dir = Path.GetDirectoryName(MLocalTempPath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                state.fs = new FileStream(MLocalTempPath, FileMode.Create);
            }

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(Murl);
            state.WebRequest = request;

            request.Method = "GET";
            request.ContentType = "application/x-www-form-urlencoded";
            request.KeepAlive = false;
            // Asks only for bytes after the resume offset, which is passed as an int.
            if (MBytesDownloaded > 0)
            {
                request.AddRange((int)MBytesDownloaded);
            }

            // The total comes from a separate HEAD request; if the temp file already holds that
            // many bytes, no GET is sent and the download completes.
            MTotlaBytes = GetLength(Murl);
            if (MBytesDownloaded < MTotlaBytes)
            {
                HttpWebResponse webRes = (HttpWebResponse)request.GetResponse();
                // Only 200 and 206 are accepted. A 200 after a resume means the server sent the
                // whole file, so the temp file is truncated and counting restarts at 0.
                if (webRes.StatusCode != HttpStatusCode.OK && webRes.StatusCode != HttpStatusCode.PartialContent)
                {
                    webRes.Close();
                    Compelet("Error:" + webRes.StatusCode, NetError);
                    return;
                }
                if (webRes.StatusCode == HttpStatusCode.OK && MBytesDownloaded > 0)
                {
                    MBytesDownloaded = 0;
                    state.fs.SetLength(0);
                }
                Stream os = webRes.GetResponseStream();
                state.OrginalStream = os;

                // Reads up to 4096 bytes at a time, writing and flushing each chunk, and stops
                // early once another thread has set completed.
                int lastBytesRead = state.OrginalStream.Read(state.Buffer, 0, state.Buffer.Length);
                while (lastBytesRead > 0)
                {
                    if (null == state.OrginalStream)
                    {
                        return;
                    }
                    if (completed)
                    {
                        return;
                    }
                    state.fs.Write(state.Buffer, 0, lastBytesRead);
                    MBytesDownloaded += lastBytesRead;
                    state.fs.Flush();
                    lastBytesRead = state.OrginalStream.Read(state.Buffer, 0, state.Buffer.Length);
                }

                // A stream that ends short of the HEAD total is reported as a network failure;
                // reaching or passing the total completes successfully and moves the temp file
                // into place.
                if (MBytesDownloaded >= MTotlaBytes)
                {
                    Compelet();
                }
                else
                {
                    Compelet(webRes.StatusCode.ToString(), NetError);
                }
            }
            else
            {
                Compelet();
            }
        }
        catch (Exception ex)
        {
            Compelet(ex.Message, DiskError);
        }
    }

    /// <summary>
    /// Returns the Content-Length of a HEAD request, disposing the response right away.
    /// </summary>
    long GetLength(string _fileUrl)
    {
        HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(_fileUrl);
        req.Method = "HEAD";
        using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
        {
            return rsp.ContentLength;
        }
    }
    #endregion
    /// <summary>
    /// The category is stored before the shared completion step, outside its lock.
    /// </summary>
    void Compelet(string error, string userError)
    {
        MUserError = userError;
        Compelet(error);
    }

    /// <summary>
    /// The lock and the completed check let only the first caller act, so later calls from Close or
    /// the worker do nothing. Without a WebReqState there is no temp file to handle, and only
    /// completed is set.
    /// </summary>
    void Compelet(string error = null)
    {
        lock (this)
        {
            if (completed)
            {
                return;
            }

            Merror = error;

            if (Loom.Current != null)
            {
                Loom.Current.OnDestroyAction -= this.Close;
            }

            if (null != state)
            {
                state.Close();
                state = null;
            }
            else
            {
                completed = true;
                return;
            }

            // On success the temp file replaces any existing file at MLocalPath; if the move
            // throws, its message becomes the error.
            if (Merror == null)
            {

                if (File.Exists(MLocalTempPath))
                {
                    string path = Path.GetDirectoryName(MLocalPath);
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    try
                    {
                        if (File.Exists(MLocalPath))
                        {
                            File.Delete(MLocalPath);
                        }

                        File.Move(MLocalTempPath, MLocalPath);
                    }
                    catch (Exception e)
                    {
                        Merror = e.Message;
                    }
                }
            }
            else
            {
                // After a failure the count is set to the total so progress reads full.
                MBytesDownloaded = MTotlaBytes;
            }
            completed = true;
        }
    }


    /// <summary>
    /// Sets message to TimeOutMessage once no new bytes have arrived for more than 10 seconds of
    /// real time, counted from construction until the first data arrives, and clears it when data
    /// comes in again; it only reports and does not stop the download.
    /// </summary>
    void CheckTimeOut()
    {
        if (MBytesDownloaded > lastBytesDownLoaded)
        {
            lastWriteTime = UnityEngine.Time.realtimeSinceStartup;
            lastBytesDownLoaded = MBytesDownloaded;
        }

        if (UnityEngine.Time.realtimeSinceStartup - lastWriteTime > 10)
        {
            mMessage = WaitForDownload.TimeOutMessage;
        }
        else
        {
            mMessage = null;
        }
    }

    /// <summary>
    /// Example: 50000 bytes at the last sample and 120000 now, 1.2 seconds later, gives 70000, the
    /// raw count for that interval, not scaled to exactly one second.
    /// </summary>
    void CheckSpeed()
    {
        if (UnityEngine.Time.realtimeSinceStartup - lastSecondTime > 1.0f)
        {
            MSpeedPerSeconds = MBytesDownloaded - lastSecondBytes;
            lastSecondTime = UnityEngine.Time.realtimeSinceStartup;
            lastSecondBytes = MBytesDownloaded;
        }
    }

    #region IEnumerator
    public object Current
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// The speed and stall checks run only here, so they update only while something iterates this
    /// object; returns false once completed is set.
    /// </summary>
    public bool MoveNext()
    {
        CheckSpeed();
        CheckTimeOut();
        if (completed)
        {
            return false;
        }
        return true;
    }

    public void Reset()
    {
    }
    #endregion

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
        get
        {
           return MTotlaBytes;
        }
    }
    public long CurrentCount
    {
        get { return BytesDownloaded; }
    }
    #endregion
}
