/// <summary>
/// One entry point for registration: init calls the init of eleven per-server classes in a fixed
/// order, each finishing before the next starts.
/// </summary>
public class MsgRegist
{
    public MsgRegist()
    {
    }

    //增加msg
    public static void init()
    {
        MsgRegist_controlserver.init();
        MsgRegist_gameserver.init();
        MsgRegist_playerdbserver.init();
        MsgRegist_tunnelserver.init();
        MsgRegist_chatserver.init();
        MsgRegist_relationserver.init();
        MsgRegist_rankserver.init();
        MsgRegist_activityserver.init();
        MsgRegist_smallgameserver.init();
        MsgRegist_taskserver.init();
        MsgRegist_centerdataserver.init();
    }
}
