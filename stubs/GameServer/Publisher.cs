// Stand-in for the publisher's HTTP service that SDKManager asks (host = AndroidAgent.GetSDKURL):
//   GET /zoneinfo/<publisher>?pfid=&openid=&token=&uid=&vc=  the zone list: one zone, state normal,
//       at the game server's 127.0.0.1:<port>, and the account's roles the game server holds
//       (the zone is its last zone when it has one there)
//   GET /news/<publisher>?pfid=&vc=                         no news
//   GET /share/<publisher>?pfid=                            the share platforms: wechat, moments, weibo
//   GET /cdn/<publisher>?pfid=&vc=                          the CDN address (this service's /cdn-files)
//   GET /auth/<publisher>?uid=&token=&zoneid=&pfid=&openid= the account (the uid), a session key
//       and the zone, for RoleManager.Login
//   POST /chatrecord/upload                                 a voice-chat record (GAME_CHAT_RECORD_URL's
//       default service; the form's "file" part): kept, and its new file id answered
//   GET /chatrecord/download/<id>                            the record kept under that id
// Plain: every account is let in; nothing is stored but what the game server holds and the
// records, in memory.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public class Publisher
{
    GameServer server;
    int zoneId;
    int gamePort;
    int port;
    HttpListener listener = new HttpListener();
    Dictionary<string, byte[]> records = new Dictionary<string, byte[]>();

    public Publisher(GameServer server, int zoneId, int gamePort)
    {
        this.server = server;
        this.zoneId = zoneId;
        this.gamePort = gamePort;
    }

    public void Start(int port)
    {
        this.port = port;
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Stop();
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            string path = context.Request.Url.AbsolutePath;
            string first = path.Trim('/').Split('/')[0];
            object answer = Answer(first, context.Request);
            Console.WriteLine("http " + path + (answer == null ? " (not found)" : ""));
            byte[] body = answer as byte[] ?? Encoding.UTF8.GetBytes(answer == null ? "" : JsonSerializer.Serialize(answer));
            context.Response.StatusCode = answer == null ? 404 : 200;
            context.Response.ContentType = answer is byte[] ? "application/octet-stream" : "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    object Answer(string what, HttpListenerRequest request)
    {
        string uid = request.QueryString["uid"] ?? "";
        string openid = request.QueryString["openid"] ?? uid;
        switch (what)
        {
            case "zoneinfo":
                object[] zone = { zoneId, "Zone " + zoneId, 0, new[] { "127.0.0.1:" + gamePort }, zoneId.ToString() };
                List<object> roles = new List<object>();
                foreach (GameServer.Role role in server.Roles())
                    if (role.create.szAccountID == uid)
                        roles.Add(new Dictionary<string, object> { { "nick", role.create.szRoleName }, { "zoneid", role.create.nZoneID },
                            { "level", role.nLevel }, { "viplevel", 0 }, { "sex", (int)role.create.gender },
                            { "head", "" } });
                return new Dictionary<string, object> { { "ret", 0 }, { "accountid", uid }, { "openid", openid }, { "channelid", "0" },
                    { "zonecnt", 1 }, { "lastlogzone", roles.Count > 0 ? new[] { zone } : new object[0] }, { "adzone", new object[0] }, { "zone", new[] { zone } },
                    { "roleinfo", roles } };
            case "news":
                return new Dictionary<string, object> { { "news", new object[0] } };
            case "share":
                return new Dictionary<string, object> { { "platform", new[] { "wechat", "moments", "weibo" } } };
            case "cdn":
                return new Dictionary<string, object> { { "cdn", "http://127.0.0.1:" + port + "/cdn-files" } };
            case "auth":
                return new Dictionary<string, object> { { "ret", "0" }, { "accountid", uid }, { "openid", openid }, { "channelid", "0" },
                    { "skey", Guid.NewGuid().ToString("N") }, { "zoneid", request.QueryString["zoneid"] ?? zoneId.ToString() },
                    { "time", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() } };
            case "chatrecord":
                if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith("/upload"))
                {
                    byte[] file = FormFile(request, "file");
                    if (file == null)
                        return new Dictionary<string, object> { { "success", 1 }, { "msg", "no file" } };
                    string id = Guid.NewGuid().ToString("N");
                    lock (records)
                        records[id] = file;
                    return new Dictionary<string, object> { { "success", 0 }, { "msg", id } };
                }
                string[] parts = request.Url.AbsolutePath.Trim('/').Split('/');
                if (parts.Length == 3 && parts[1] == "download")
                    lock (records)
                        return records.TryGetValue(parts[2], out byte[] kept) ? kept : null;
                break;
        }
        return null;
    }

    // The bytes of the multipart form's part named field, or null.
    static byte[] FormFile(HttpListenerRequest request, string field)
    {
        string type = request.ContentType ?? "";
        int at = type.IndexOf("boundary=");
        if (at < 0) return null;
        byte[] boundary = Encoding.UTF8.GetBytes("\r\n--" + type.Substring(at + 9).Trim('"'));
        System.IO.MemoryStream body = new System.IO.MemoryStream();
        request.InputStream.CopyTo(body);
        byte[] data = body.ToArray();
        byte[] name = Encoding.UTF8.GetBytes("name=\"" + field + "\"");
        int head = IndexOf(data, name, 0);
        if (head < 0) return null;
        int start = IndexOf(data, Encoding.UTF8.GetBytes("\r\n\r\n"), head);
        if (start < 0) return null;
        start += 4;
        int end = IndexOf(data, boundary, start);
        if (end < 0) return null;
        byte[] file = new byte[end - start];
        Array.Copy(data, start, file, 0, file.Length);
        return file;
    }

    static int IndexOf(byte[] data, byte[] what, int from)
    {
        for (int i = from; i <= data.Length - what.Length; i++)
        {
            int j = 0;
            while (j < what.Length && data[i + j] == what[j]) j++;
            if (j == what.Length) return i;
        }
        return -1;
    }
}
