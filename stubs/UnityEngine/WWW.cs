// Stand-in for the Unity engine: WWW, a download from a file (file:// or a plain path) or over HTTP
// from the loopback host (127.0.0.1, localhost); other hosts are not reachable from the stand-in and
// give an error. WWWForm builds the POST body. A coroutine that yields a WWW waits until isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        static readonly HttpClient s_http = new HttpClient();
        readonly Task m_task;
        byte[] m_bytes = new byte[0];
        string m_error;
        AssetBundle m_bundle;
        Texture2D m_texture;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_task = Task.Run(() => Fetch(url, postData, headers));
        }

        void Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile)
                {
                    string path = uri != null && uri.IsFile ? uri.LocalPath : url;
                    if (File.Exists(path)) m_bytes = File.ReadAllBytes(path);
                    else m_error = "Couldn't open file " + path;
                    return;
                }
                if (uri.Scheme != "http" && uri.Scheme != "https") { m_error = "Unsupported URL"; return; }
                if (!uri.IsLoopback) { m_error = "Cannot resolve destination host"; return; }
                var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
                if (postData != null) request.Content = new ByteArrayContent(postData);
                if (headers != null)
                    foreach (KeyValuePair<string, string> h in headers)
                        if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                            request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                using (HttpResponseMessage response = s_http.SendAsync(request).Result)
                {
                    m_bytes = response.Content.ReadAsByteArrayAsync().Result;
                    if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                Exception inner = e is AggregateException ? e.GetBaseException() : e;
                m_error = inner is HttpRequestException ? "Failed to connect to " + url : inner.Message;
            }
        }

        public string url { get; }
        public bool isDone { get { return m_task.IsCompleted; } }
        /// <summary>
        /// progress is only 0 or 1 here, while Unity's rises through fractions as the download
        /// runs.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { Wait(); return m_error; } }
        public byte[] bytes { get { Wait(); return m_bytes; } }
        public int bytesDownloaded { get { return isDone ? m_bytes.Length : 0; } }

        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && error == null) m_bundle = new AssetBundle(url);
                return m_bundle;
            }
        }

        public Texture2D texture
        {
            get
            {
                if (m_texture == null)
                {
                    m_texture = new Texture2D(2, 2);
                    if (error == null) m_texture.LoadImage(m_bytes);
                }
                return m_texture;
            }
        }

        // Unity blocks on these until the download is done; so does the stand-in.
        void Wait() { m_task.Wait(); }

        /// <summary>
        /// Dispose does nothing here, so a running download goes on; Unity's aborts the request and
        /// frees it.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// version and crc are ignored and nothing is cached, so each call downloads anew; Unity
        /// serves a cached copy of the same version.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
        /// <summary>
        /// The encoding e is ignored here; Unity escapes with the encoding it is given.
        /// </summary>
        public static string EscapeURL(string s, Encoding e) { return WebUtility.UrlEncode(s); }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, byte[]>> m_fields = new List<KeyValuePair<string, byte[]>>();
        readonly List<string[]> m_files = new List<string[]>();
        readonly string m_boundary = "----StandInBoundary" + Guid.NewGuid().ToString("N");

        public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
        public void AddField(string fieldName, string value, Encoding e) { m_fields.Add(new KeyValuePair<string, byte[]>(fieldName, e.GetBytes(value ?? ""))); m_files.Add(null); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, null, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, null); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_fields.Add(new KeyValuePair<string, byte[]>(fieldName, contents));
            m_files.Add(new[] { fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream" });
        }

        bool multipart { get { return m_files.Exists(f => f != null); } }

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Content-Type", multipart ? "multipart/form-data; boundary=\"" + m_boundary + "\"" : "application/x-www-form-urlencoded" }
                };
            }
        }

        public byte[] data
        {
            get
            {
                var body = new MemoryStream();
                for (int i = 0; i < m_fields.Count; i++)
                {
                    KeyValuePair<string, byte[]> f = m_fields[i];
                    if (multipart)
                    {
                        string head = "--" + m_boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"";
                        if (m_files[i] != null) head += "; filename=\"" + m_files[i][0] + "\"\r\nContent-Type: " + m_files[i][1];
                        Write(body, head + "\r\n\r\n");
                        body.Write(f.Value, 0, f.Value.Length);
                        Write(body, "\r\n");
                    }
                    else
                    {
                        if (i > 0) Write(body, "&");
                        // Values are decoded as UTF-8 before escaping, whatever encoding AddField
                        // was given, so bytes from another encoding can change; Unity escapes the
                        // field's raw bytes.
                        Write(body, WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(Encoding.UTF8.GetString(f.Value)));
                    }
                }
                if (multipart) Write(body, "--" + m_boundary + "--\r\n");
                return body.ToArray();
            }
        }

        static void Write(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
