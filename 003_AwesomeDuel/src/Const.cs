using System;

/// <summary>
/// Client-wide constants and the few values set once at start: standAlone (from GameManager: no
/// server, every request answers at once) and CDN (from the SDK's answer).
/// </summary>
public static class Const
{
    public static bool standAlone = false;

    /// <summary>
    /// Where the packages are downloaded from: {CDN}/{package type}/{platform}/.
    /// </summary>
    public static string CDN = string.Empty;

    /// <summary>
    /// A role or guild name may take up to this many bytes as Util.GetStringByteCount counts them.
    /// </summary>
    public static int maxRoleNameBtyes = 14;

    // Frame rate outside a song, and while one is played.
    public static int FrameRate = 30;
    public static int GamePlayRate = 60;

    /// <summary>
    /// The voice-chat record service: the setting GAME_CHAT_RECORD_URL, by default a service on the
    /// loopback address. Records are posted to {url}/upload and fetched from {url}/download/{guid}.
    /// </summary>
    public static string ChatRecordUrl
    {
        get
        {
            string url = Environment.GetEnvironmentVariable("GAME_CHAT_RECORD_URL");
            return string.IsNullOrEmpty(url) ? "http://127.0.0.1:8090/chatrecord" : url.TrimEnd('/');
        }
    }

    public static string ChatRecordUploadUrl { get { return ChatRecordUrl + "/upload"; } }

    public static string ChatRecordDownloadUrl { get { return ChatRecordUrl + "/download/"; } }
}
