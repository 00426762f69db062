/*
 * Registers the single MSGID_TUNNELSERVER notification id, MSGID_TUSC_NOTI_CLOSEUIN, as a
 * Message<TUSCloseUinNoti> callback.
 */
using System;
using RALSAVO;

public class MsgRegist_tunnelserver
{
	public MsgRegist_tunnelserver() { }

	public static void init()
	{
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TUNNELSERVER.MSGID_TUSC_NOTI_CLOSEUIN), new Message<TUSCloseUinNoti>());
	}
}
