/*
 * Turns an incoming friend request into a two-button message box. Unless the box is closed, the
 * player's choice is sent through a FriendManager coroutine, and the hint queue is advanced
 * whatever the result.
 */
using UnityEngine;
using System.Collections;
using RALSAVO;

public class AddFriendHint : HintBase
{
    /// <summary>
    /// Filled into the localized prompt's format slot.
    /// </summary>
    public string roleName;
    /// <summary>
    /// Sent with the answer, so it must identify the requester.
    /// </summary>
    public long roleId;
    public AddFriendHint(string mRoleName,long mRoleId)
    {
        roleName = mRoleName;
        roleId = mRoleId;
    }

    public override void Show()
    {
        base.Show();
        // The last two arguments are the localized labels for the agree and reject buttons.
        Singleton<MessageBoxManager>.instance.ShowMessageBox("提示", string.Format(Singleton<StringTableReader>.instance.GetItem("add_you_friend_whether_to_agree"), roleName), UIPath.MessageBox, (result) =>
        {
            if (result != MessageBoxManager.Result.Close)
            {
                // Left means agree, and any other result that is not Close means reject.
                AnswerResultType resultType = (MessageBoxManager.Result.Left == result) ? AnswerResultType.ANSWER_AGREE : AnswerResultType.ANSWER_REJECT;
                // Started on FriendManager because HintBase is not a MonoBehaviour and cannot run
                // a coroutine itself.
                SingletonMonoBehaviour<FriendManager>.instance.StartCoroutine(SingletonMonoBehaviour<FriendManager>.instance.AnswerAddFriendRecord(roleId, resultType));
            }
            // Runs for Close as well, so dismissing the box still moves on to the next hint.
            Singleton<HintProxy>.instance.ShowNext();
        }, MessageBoxManager.Style.CloseOkAndCancle, 5, false, Singleton<StringTableReader>.instance.GetItem("agree"), Singleton<StringTableReader>.instance.GetItem("reject"));
        
    }

    private IEnumerator SendAnswerFriendNet(RLSAnswerAddFriendReq req)
    {
        WaitForResp<RLSAnswerAddFriendReq, RLSAnswerAddFriendResp> net = new WaitForResp<RLSAnswerAddFriendReq, RLSAnswerAddFriendResp>(req);
        yield return net;
        RespErrorType? error = net.error;
        if (error == null)
        {
        }
    }


    public override bool IsShow()
    {
        // IsShow returns false while MissionCreator reports on.
        return !SingletonMonoBehaviour<MissionCreator>.instance.IsOn();
    }
}
