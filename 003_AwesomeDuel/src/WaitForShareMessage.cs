/// <summary>
/// Shares through the platform SDK (platform name, text, link and a local image); ErrorCode is 0
/// once shared.
/// </summary>
public class WaitForShareMessage : WaitForSDKMessage
{
    public WaitForShareMessage(string platformName, string title, string content, string desc, string linkUrl, string localPath)
        : base("share")
    {
        mReqData["platform"] = platformName;
        mReqData["title"] = title;
        mReqData["content"] = content;
        mReqData["desc"] = desc;
        mReqData["linkUrl"] = linkUrl;
        mReqData["localPath"] = localPath;
        SendMessage();
    }
}
