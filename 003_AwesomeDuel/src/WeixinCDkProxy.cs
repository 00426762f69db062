/// <summary>
/// The WeChat code activity (activity 17, the world map's WeChat button): registers its page with
/// ActProxy when the activity is there.
/// </summary>
public class WeixinCDkProxy : Singleton<WeixinCDkProxy>
{
    public WeixinCDkProxy()
    {
    }

    public void RegisterEvent()
    {
        ActivityAllInfokey key = new ActivityAllInfokey();
        key.type = 17;
        key.bigtype = ActBigtype.EActivity;
        if (Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true) == null)
            return;

        ActPageInfo info = new ActPageInfo();
        info.eType = key;
        info.path = UIPath.WeixinCDK;
        Singleton<ActProxy>.instance.RegisterPage(info);
    }
}
