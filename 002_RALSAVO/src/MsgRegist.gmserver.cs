/// <summary>
/// Registers the GM server's single request and its response with MessageMap when the static init
/// runs. Constructing the class registers nothing.
/// </summary>
public class MsgRegist_gmserver{
	    public MsgRegist_gmserver(){
	    }

	    public static void init() {
	    	MessageMap.RegisterReqMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GMSERVER.MSGID_CGMS_REQ_SERVERCONTROL), new RALSAVO.GMSServerControlReq());
	    	MessageMap.RegisterCallBackMessage(System.Convert.ToUInt16(RALSAVO.MSGID_GMSERVER.MSGID_GMSC_RESP_SERVERCONTROL), new Message<RALSAVO.GMSServerControlResp>());
	    }
}
