/*
 * Lists a role's wedding records. The role comes from InitData, or is the local player when none
 * is given. Start fetches the records with GASGetMyWeddingReq, sorts them newest first and sizes
 * the list. Each row shows the start time, duration, groom, bride, luxury, total gift cash and
 * stage image. A gift button opens a box listing each gift giver and amount. Clicking the scene
 * asks for confirmation before loading that wedding's video.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

public class MyWeddingRecordPanel : BaseDialogPanel 
{
    public UIWrapContentEx wrap;

    public UIButton giftCloseBtn;
    public UIWrapContentEx giftList;
    public GameObject giftBox;

    List<WeddingInfo> records = new List<WeddingInfo>();
    List<WeddingGiftInfo> currentGifts = new List<WeddingGiftInfo>();

    /// <summary>
    /// long.MinValue means that no role has been given yet.
    /// </summary>
    long roleId = long.MinValue;

    void InitData(UIData<long> data)
    {
        roleId = data.data;
    }

    IEnumerator Start()
    {
        EventDelegate.Add(giftCloseBtn.onClick, () =>
        {
            Utility.Hide(giftBox);
        });

        // If InitData has not set a role by the time Start runs, the local player's records are
        // shown.
        if (roleId == long.MinValue)
        {
            roleId = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        }

        wrap.onInitializeItem += ListRenderHandler;
        giftList.onInitializeItem += GiftListRenderHandler;

        Utility.Hide(giftBox);

        // The list stays empty while the request is pending, and also afterwards if it fails.
        wrap.ResetContent(0);


        WaitForResp<GASGetMyWeddingReq, GASGetMyWeddingResp> net = new WaitForResp<GASGetMyWeddingReq, GASGetMyWeddingResp>(new GASGetMyWeddingReq() { nRoleID = roleId });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            records.Clear();
            records.AddRange(net.resp.arrWeddingInfo);
            // Comparing y against x puts the latest nCreateTime first.
            records.Sort((x, y) =>
            {
                return y.nCreateTime - x.nCreateTime;
            });
            wrap.ResetContent(records.Count);
        }
    }

    void ListRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        
        if (realIndex < 0 || realIndex >= records.Count)
        {
            return;
        }
        var weddingInfo = records[realIndex];


        string timestr = DateTimeUtils.TimeFormat(weddingInfo.nCreateTime, "yyyy/MM/dd HH:mm");

        UILabel startTimeLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "StartTimeLabel");
        startTimeLabel.text = timestr;

        UILabel durationLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "BattleTimeLabel");
        // Duration is the end time minus the creation time, formatted by TimeFormat3.
        durationLabel.text = DateTimeUtils.TimeFormat3((int)(weddingInfo.nEndTime - weddingInfo.nCreateTime));
        

        GameObject groomGo = GameUtils.FindGameObjectInChildrenByName(go, "Groom");
        SetRoleInfo(groomGo, weddingInfo.nGroomID);
        GameObject brideGo = GameUtils.FindGameObjectInChildrenByName(go, "Bride");
        SetRoleInfo(brideGo, weddingInfo.nBrideID);

        UILabel luxryLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "LuxuryLabel");
        luxryLabel.text = weddingInfo.nLuxury.ToString();

        UILabel cashLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "CashLabel");
        int cash = 0;
        // Total gift cash is the sum of gift prices; for example, gifts of 100 and 50 show 150.
        foreach (var gift in weddingInfo.arrGiftInfo)
        {
            cash += gift.nPrice;
        }
        cashLabel.text = cash.ToString();

        GameObject giftBtnGo = GameUtils.FindGameObjectInChildrenByName(go, "GiftListBtn");
        // With no gifts the sum is 0, so the gift button is hidden.
        if (cash <= 0)
        {
            Utility.Hide(giftBtnGo);
        }
        else
        {
            Utility.Show(giftBtnGo);
            UIEventListener.Get(giftBtnGo).onClick = ShowGiftListHandler;
            // The record rides on the button so ShowGiftListHandler can read its gifts.
            UIEventListener.Get(giftBtnGo).parameter = weddingInfo;

        }

        UITexture sceneIcon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "SceneIcon");
        string iconPath = Singleton<WeddingItemReader>.instance.GetStagePath((uint)(weddingInfo.nWeddingStage));
        UISetUITexturePath.Get(((Component)sceneIcon).gameObject).SetPath(iconPath);

        GameObject sceneBox = GameUtils.FindGameObjectInChildrenByName(go, "SceneBox");
        UIEventListener.Get(sceneBox).onClick = PlayRecordHandler;
        UIEventListener.Get(sceneBox).parameter = weddingInfo;
    }


    void ShowGiftListHandler(GameObject go)
    {
        WeddingInfo weddingInfo = (WeddingInfo)(UIEventListener.Get(go).parameter);
        if (weddingInfo != null)
        {
            currentGifts.Clear();
            // GiftListRenderHandler reads from currentGifts, so the list is replaced before the
            // box is sized.
            currentGifts.AddRange(weddingInfo.arrGiftInfo);
            Utility.Show(giftBox);
            giftList.ResetContent(currentGifts.Count);
        }
    }

    void PlayRecordHandler(GameObject go)
    {
        WeddingInfo weddingInfo = (WeddingInfo)(UIEventListener.Get(go).parameter);
        if (weddingInfo != null)
        {
            Singleton<MessageBoxManager>.instance.ShowConfirmBox("确定观看这个录像吗？", (result) => {
                if (result == MessageBoxManager.Result.YES)
                {
                    // The video is loaded by the record's wedding id, and only after a YES answer.
                    SingletonMonoBehaviour<FriendManager>.instance.LoadWeddingVideo(weddingInfo.nWeddingID);
                }
            });
        }
    }

    /// <summary>
    /// Each part (photo, name, gender sprite) is optional and filled only when found under go.
    /// Gender uses the sprite names "boy" and "girl".
    /// </summary>
    void SetRoleInfo(GameObject go, long roleId)
    {
        UITexture photoIcon = GameUtils.GetComponentInChildrenByName<UITexture>(go,"PhotoIcon");
        if(photoIcon != null)
        {
            NGUIUtil.SetRolePhotoIcon(photoIcon, roleId);
        }

        UILabel roleNamelabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleNameLabel");
        if (roleNamelabel != null)
        {
            NGUIUtil.SetRoleName(roleNamelabel, roleId);
        }

        UISprite gender = GameUtils.GetComponentInChildrenByName<UISprite>(go,"GenderSprite");
        if (gender != null)
        {
            NGUIUtil.SetRoleGender(gender, roleId, "boy", "girl");
        }
    }

    void GiftListRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        if (realIndex < 0 || realIndex >= currentGifts.Count)
        {
            return;
        }
        WeddingGiftInfo giftInfo = currentGifts[realIndex];
        GameObject playerBox = GameUtils.FindGameObjectInChildrenByName(go, "PlayerBox");
        SetRoleInfo(playerBox, giftInfo.nRoleID);
        UILabel cashLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "CashLabel");
        cashLabel.text = giftInfo.nPrice.ToString();

    }

}
