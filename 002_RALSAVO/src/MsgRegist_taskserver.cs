/*
 * Registers the MSGID_TASKSERVER message ids in MessageMap when the static init is called. The
 * CTSK_REQ ids go through RegisterReqMessage with a new instance of the matching request class.
 * The TSKC_RESP and TSKC_NOTI ids go through RegisterCallBackMessage with a new Message<T>
 * wrapping the response or notification type. Enum values become ushort keys through
 * Convert.ToUInt16, which throws OverflowException for any value above 65535 or below zero. Four
 * notification ids are registered with no request id of their own.
 */
using System;
using RALSAVO;

public class MsgRegist_taskserver
{
	/// <summary>
	/// Empty constructor. The registration is done by the static init, which needs no instance.
	/// </summary>
	public MsgRegist_taskserver() { }

	/// <summary>
	/// Each call builds new message objects and hands them to MessageMap again for the same ids.
	/// The constructor plays no part in this.
	/// </summary>
	public static void init()
	{
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETCOMPLETETASK), new TSKGetCompleteTaskReq());
		// Response payloads are registered wrapped in Message<T>, while requests are registered as
		// bare instances of their own class.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETCOMPLETETASK), new Message<TSKGetCompleteTaskResp>());
		// MSGID_TSKC_NOTI_COMPLETETASK follows the GETCOMPLETETASK pair but is a separate id with
		// its own payload type, TSKCompleteTaskNoti, and no request id.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_NOTI_COMPLETETASK), new Message<TSKCompleteTaskNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_RECEIVETASK), new TSKReceiveTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_RECEIVETASK), new Message<TSKReceiveTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETPRIZE), new TSKGetPrizeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETPRIZE), new Message<TSKGetPrizeResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_PLAYERACTION), new TSKPlayerActionReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_PLAYERACTION), new Message<TSKPlayerActionResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_SWEEPTASK), new TSKSweepTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_SWEEPTASK), new Message<TSKSweepTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETTASKRECORD), new TSKGetTaskRecordReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETTASKRECORD), new Message<TSKGetTaskRecordResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_FORCECOMPLETETASK), new TSKForceCompleteTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_FORCECOMPLETETASK), new Message<TSKForceCompleteTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETFIRSTTASKPRIZE), new TSKGetFirstTaskPrizeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETFIRSTTASKPRIZE), new Message<TSKGetFirstTaskPrizeResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETQUESTION), new TSKGetQuestionReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETQUESTION), new Message<TSKGetQuestionResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_ANSWERQUESTION), new TSKAnswerQuestionReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_ANSWERQUESTION), new Message<TSKAnswerQuestionResp>());
		// ANSWERQUESTION has three ids: the request, its response and this notification, each
		// registered with a different type.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_NOTI_ANSWERQUESTION), new Message<TSKAnswerQuestionNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETCHAINTASK), new TSKGetChainTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETCHAINTASK), new Message<TSKGetChainTaskResp>());
		// MSGID_TSKC_NOTI_UPDATECHAINTASK is registered on its own, between the GETCHAINTASK and
		// GETCHAINTASKPRIZE pairs, with no request id.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_NOTI_UPDATECHAINTASK), new Message<TSKUpdateChainTaskNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETCHAINTASKPRIZE), new TSKGetChainTaskPrizeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETCHAINTASKPRIZE), new Message<TSKGetChainTaskPrizeResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_FORCECOMPLETECHAINTASK), new TSKForceCompleteChainTaskReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_FORCECOMPLETECHAINTASK), new Message<TSKForceCompleteChainTaskResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_ASKFORHELP), new TSKAskForHelpReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_ASKFORHELP), new Message<TSKAskForHelpResp>());
		// ASKFORHELP, like ANSWERQUESTION, has a request id, a response id and a notification id.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_NOTI_ASKFORHELP), new Message<TSKAskForHelpNoti>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETREFRESHTIME), new TSKGetRefreshTimeReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETREFRESHTIME), new Message<TSKGetRefreshTimeResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_GETRESETTASKUSE), new TSKGetResetTaskUseReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_GETRESETTASKUSE), new Message<TSKGetResetTaskUseResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_RESETTASKCOMPLETECNT), new TSKResetTaskCompleteCntReq());
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_RESETTASKCOMPLETECNT), new Message<TSKResetTaskCompleteCntResp>());
		MessageMap.RegisterReqMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_CTSK_REQ_FULLSTARPRIZE), new TSKFullStarPrizeReq());
		// Final pair. A new task server id needs a RegisterReqMessage line for its CTSK_REQ id and
		// a RegisterCallBackMessage line for its TSKC_RESP id, or only the latter for a
		// notification.
		MessageMap.RegisterCallBackMessage(Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSKC_RESP_FULLSTARPRIZE), new Message<TSKFullStarPrizeResp>());
	}
}
