/// <summary>
/// Game analytics (TalkingData) through the platform SDK: account, server, level and gender of
/// the player, missions and item purchases. Reported only where the SDK supports it.
/// </summary>
public static class TalkingDataAngent
{
    private static void Send(string eventName, params object[] args)
    {
        if (AndroidAgent.IsSupportTalkingData())
        {
            PlatformSdk.Call("talkingData", eventName, args);
        }
    }

    public static void SetAccount(string account) { Send("setAccount", account); }
    public static void SetAccountName(string name) { Send("setAccountName", name); }
    public static void SetGameServer(string server) { Send("setGameServer", server); }
    public static void SetLevel(int level) { Send("setLevel", level); }
    public static void SetGender(uint gender) { Send("setGender", gender); }
    public static void OnMissionBegin(string missionId) { Send("onMissionBegin", missionId); }
    public static void OnMissionCompleted(string missionId) { Send("onMissionCompleted", missionId); }
    public static void OnMissionFailed(string missionId, string cause) { Send("onMissionFailed", missionId, cause); }
    public static void OnItemPurchase(string item, int number, double price) { Send("onItemPurchase", item, number, price); }
}
