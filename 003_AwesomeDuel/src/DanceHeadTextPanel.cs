/*
 * Shows a judgement sprite and an expression bubble over each role's head text after every round.
 * headTextDic links a role id to its head text object: SetHeatTextData adds the link and
 * RemoveHeadTextHandler drops it. In standalone mode, GamePlayManager's RoundEnd event drives only
 * the local role's judgement. GASRoundEndNoti takes player and NPC results from a round-end
 * notification and plays both the judgement and the expression. lastResults keeps each role's
 * previous round so PlayExpress can compare ranks.
 */
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class DanceHeadTextPanel : HeadTextPanel
{
    /// <summary>
    /// Filled only for roles whose head text went through SetHeatTextData, so round results for any
    /// other role id are skipped.
    /// </summary>
    private Dictionary<long, GameObject> headTextDic = new Dictionary<long, GameObject>();
    /// <summary>
    /// Holds the previous round's result for each role; PlayExpress reads it and then overwrites
    /// it.
    /// </summary>
    private Dictionary<long, RALSAVO.RoundResult> lastResults = new Dictionary<long, RALSAVO.RoundResult>();

    protected override void Start()
    {
        // The handler is attached only in standalone mode; removing an unattached handler in
        // OnDestroy does nothing in C#, so the unsubscribe needs no matching check.
        if (Const.standAlone)
        {
            GamePlayManager.instance.RoundEnd += RoundEndHandler;
        }
        base.Start();
    }

    void OnDestroy()
    {
        if (GamePlayManager.instance != null)
        {
            GamePlayManager.instance.RoundEnd -= RoundEndHandler;
        }
    }

    private void RoundEndHandler(RoundResult result)
    {
        GameObject headText;
        // Only the local role's head text is updated here, and only once it has been registered.
        if (headTextDic.TryGetValue(RoleManager.instance.RoleId, out headText))
        {
            UISprite resultSpr = GameUtils.GetComponentInChildrenByName<UISprite>(headText, "Result");
            // The judgement comes from the last entry of results; an empty array shows nothing.
            if (result.results.Length > 0)
            {
                PlayResult(resultSpr, result.results[result.results.Length - 1].result);
            }
        }
    }

    private void PlayResult(UISprite sprite, KeyInfo result)
    {
        // Any value outside the four cases leaves resultName null, so the sprite keeps its current
        // state and stays as it is.
        string resultName = null;
        switch (result)
        {
            case KeyInfo.KI_Miss:
                resultName = "miss";
                break;
            case KeyInfo.KI_Good:
                resultName = "good";
                break;
            case KeyInfo.KI_Great:
                resultName = "great";
                break;
            case KeyInfo.KI_Perfect:
                resultName = "perfect";
                break;
        }
        if (!string.IsNullOrEmpty(resultName))
        {
            sprite.spriteName = resultName;
            Utility.Show(sprite.gameObject, true);
            // The sprite's UIPlayTween is played forward each time a judgement is shown.
            UIPlayTween tween = sprite.GetComponent<UIPlayTween>();
            tween.Play(true);
        }
    }

    /// <summary>
    /// Uses the same sprite names as the KeyInfo overload, but for the OperationResult carried in
    /// round-end notifications.
    /// </summary>
    private void PlayResult(UISprite sprite, OperationResult result)
    {
        string resultName = null;
        switch (result)
        {
            case OperationResult.OR_Miss:
                resultName = "miss";
                break;
            case OperationResult.OR_Good:
                resultName = "good";
                break;
            case OperationResult.OR_Great:
                resultName = "great";
                break;
            case OperationResult.OR_Perfect:
                resultName = "perfect";
                break;
        }
        if (!string.IsNullOrEmpty(resultName))
        {
            sprite.spriteName = resultName;
            Utility.Show(sprite.gameObject, true);
            UIPlayTween tween = sprite.GetComponent<UIPlayTween>();
            tween.Play(true);
        }
    }

    private void PlayExpress(GameObject headText, RALSAVO.RoundResult roundResult)
    {
        UISprite expressBG = GameUtils.GetComponentInChildrenByName<UISprite>(headText, "expressbg");
        UISprite resultSpr = GameUtils.GetComponentInChildrenByName<UISprite>(headText, "expresspic");
        // Head texts without both expression sprites get no expression, and lastResults is not
        // updated for them either.
        if (expressBG == null || resultSpr == null)
        {
            return;
        }
        int currentRank = roundResult.nRank;
        // A role with no earlier result is treated as rank 1. Example: first round at rank 3 gives
        // lastRank 1, so result = 1 - 3 = -2 and sprite "13" is chosen.
        int lastRank = lastResults.ContainsKey(roundResult.nRoleID) ? lastResults[roundResult.nRoleID].nRank : 1;
        int result = lastRank - currentRank;
        // Stored before the sprite is chosen, so the next round compares against this round.
        lastResults[roundResult.nRoleID] = roundResult;
        string resultName = null;
        // Checks go in order: a rank change wins, then a round with valid keys and no break, then
        // a miss. Example: rank 2 both rounds, nValidKeyCount 4 and bBreak false gives "02".
        if (result != 0)
        {
            resultName = result > 0 ? "10" : "13";
        }
        else if (roundResult.nValidKeyCount != 0 && roundResult.bBreak != true)
        {
            resultName = "02";
        }
        else if (roundResult.operationResult == OperationResult.OR_Miss)
        {
            resultName = "09";
        }
        if (!string.IsNullOrEmpty(resultName))
        {
            // dir is 1 unless team mode puts this role on Team_A, which mirrors the bubble to the
            // other side.
            int dir = 1;
            RPGBaseModeControl modeControl = GamePlayManager.instance.modeControl as RPGBaseModeControl;
            if (modeControl != null && modeControl.isTeam)
            {
                IRPGScore score = modeControl.GetRPGScore(roundResult.nRoleID);
                if (score.team == Team.Team_A)
                {
                    dir = -1;
                }
            }
            // The x position keeps its size but takes dir's sign, and a scale of -1 flips the
            // background's art to match.
            expressBG.transform.localPosition = new Vector3(dir * Mathf.Abs(expressBG.transform.localPosition.x), expressBG.transform.localPosition.y, expressBG.transform.localPosition.z);
            expressBG.transform.localScale = new Vector3(dir, 1, 1);
            resultSpr.spriteName = resultName;
            Utility.Show(resultSpr.gameObject, true);
            UIPlayTween tween = expressBG.gameObject.GetComponent<UIPlayTween>();
            tween.Play(true);
        }
        else
        {
            // Only the picture is hidden; the background is left unchanged.
            Utility.Hide(resultSpr.gameObject);
        }
    }

    private void GASRoundEndNoti(GASRoundEndNoti noti)
    {
        // Player results are handled first and NPC results second; both are looked up in the same
        // headTextDic by nRoleID.
        foreach (var item in noti.stRoundEndInfo.arrRoundResult)
        {
            GameObject headText;
            if (headTextDic.TryGetValue(item.nRoleID, out headText))
            {
                UISprite resultSpr = GameUtils.GetComponentInChildrenByName<UISprite>(headText, "Result");
                PlayResult(resultSpr, item.operationResult);
                PlayExpress(headText, item);
            }
        }
        foreach (var item in noti.stRoundEndInfo.arrNPCRoundResult)
        {
            GameObject headText;
            if (headTextDic.TryGetValue(item.nRoleID, out headText))
            {
                UISprite resultSpr = GameUtils.GetComponentInChildrenByName<UISprite>(headText, "Result");
                PlayResult(resultSpr, item.operationResult);
                PlayExpress(headText, item);
            }
        }
    }

    protected override void RemoveHeadTextHandler(RoleKey key)
    {
        // The base cleanup runs first; dropping the id afterwards means later round results skip
        // this role.
        base.RemoveHeadTextHandler(key);
        if (headTextDic.ContainsKey(key.roleId))
        {
            headTextDic.Remove(key.roleId);
        }
    }

    protected override void SetHeatTextData(GameObject go, PlayerPublicInfo role)
    {
        UILabel lblGuildName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "GuildLabel");
        // The guild label starts hidden and is shown only when the room's detail for this role has
        // a non-empty guild name.
        if (lblGuildName != null)
        {
            Utility.Hide(lblGuildName.gameObject);
            RoleRoomDetail roleRoomDetail = WaitingRoomManager.instance.roomInfo.GetRoleRoomDetailByRoleId(role.RoleID);
            if (roleRoomDetail != null && roleRoomDetail.guildInfo != null && !string.IsNullOrEmpty(roleRoomDetail.guildInfo.szGuildName))
            {
                Utility.Show(lblGuildName.gameObject, true);
                lblGuildName.text = roleRoomDetail.guildInfo.szGuildName;
            }
        }
        base.SetHeatTextData(go, role);
        // The Result sprite stays hidden until a round plays a judgement on it, and only then is
        // the head text registered for its role id.
        UISprite resultSpr = GameUtils.GetComponentInChildrenByName<UISprite>(go, "Result");
        Utility.Hide(resultSpr.gameObject);
        Util.TryAddValue(headTextDic, role.RoleID, go);
    }
};
