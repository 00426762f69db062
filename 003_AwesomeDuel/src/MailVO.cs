using RALSAVO;

/// <summary>
/// A mail in the mail list, over the server's MailDetail. A mail with items attached is a box: a
/// system box when the system sent it, a player box otherwise.
/// </summary>
public class MailVO
{
    public MailDetail mailDetail;

    public bool readed
    {
        get { return mailDetail != null && mailDetail.bBeRead; }
    }

    public string title
    {
        get { return mailDetail != null ? mailDetail.szTitle : string.Empty; }
    }

    public string content
    {
        get { return mailDetail != null ? mailDetail.szContent : string.Empty; }
    }

    public string sendTime
    {
        get { return mailDetail != null ? DateTimeUtils.TimeFormat(mailDetail.nSendTime, "yyyy-MM-dd HH:mm") : string.Empty; }
    }

    public bool IsBox
    {
        get { return mailDetail != null && mailDetail.arrItemBase != null && mailDetail.arrItemBase.Count > 0; }
    }

    public bool IsSystemBox
    {
        get { return IsBox && mailDetail.mailType == MailType.MailType_System; }
    }

    public bool IsPlayerBox
    {
        get { return IsBox && mailDetail.mailType != MailType.MailType_System; }
    }
}
