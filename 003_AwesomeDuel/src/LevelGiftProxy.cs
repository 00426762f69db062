/*
 * Drives the level-gift activity pages and their share rewards. RegisterEvent finds every mode-3
 * activity group, registers ShowPanel and UpdatePanel as its page callbacks and sets its red point
 * from getPoint. Before display, SetShareGift(ActivityInfo) marks share tasks complete from live
 * role, friend and stage data. Level, friend and lover events queue a share hint through
 * SetShareGift(int). A share runs shareTodo, then GetTexture2D, then ShareCallback, which sends
 * the claim request for the id kept in shareID.
 */
using System;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;
using System.Collections;

public class LevelGiftProxy : Singleton<LevelGiftProxy>
{
    /// <summary>
    /// Holds the latest list fetched for a level-gift group; getPoint reads it, so it must be set
    /// before that call.
    /// </summary>
    private List<ActivityAllInfo> info;
    private ActivityFrameInfo frameinfo;
    //记录当前的活动，防止当前活动在更新过程，切换到其他活动领取
    private ActivityAllInfokey curKey;
    /// <summary>
    /// Multicast callback handed to the screenshot view; RegisterEvent attaches ShareCallback to
    /// it.
    /// </summary>
    private Action<int> Action_ShareCallback;

    public LevelGiftProxy()
    {
        // The three handlers are added through WeakAction as soon as the singleton is created, so
        // they do not wait for RegisterEvent.
        WeakAction.Add(SingletonMonoBehaviour<RoleManager>.instance.OnRoleLevelChange, NoticLevelChange);
        WeakAction.Add<RelationVO>(SingletonMonoBehaviour<FriendManager>.instance.OnAddRelationAction, NoticFriendChange);
        WeakAction.Add(SingletonMonoBehaviour<FriendManager>.instance.OnLoverKeepsakeChangedAction, NoticLoverChange);
    }

    public void RegisterEvent()
    {
        // Each handler is removed before it is added, so calling RegisterEvent more than once
        // still leaves one subscription per event.
        Action_ShareCallback -= ShareCallback;
        Action_ShareCallback += ShareCallback;
        LevelGift.Action_Share -= shareTodo;
        LevelGift.Action_Share += shareTodo;
        SharePanel.Action_Share -= shareTodo;
        SharePanel.Action_Share += shareTodo;

        //打开等级礼包界面回调
        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> d in Singleton<ActProxy>.instance.GetActivityAllInfo())
        {
            // Only groups whose first entry has act.Mode 3 count as level-gift pages; other big
            // types, empty groups and groups without act data are skipped.
            if (d.Key.bigtype != ActBigtype.EActivity)
            {
                continue;
            }

            if (d.Value.Count <= 0)
            {
                continue;
            }

            if (d.Value[0].act == null)
            {
                continue;
            }

            if (d.Value[0].act.Mode != 3u)
            {
                continue;
            }

            ActPageInfo info = new ActPageInfo();
            info.eType = d.Key;
            info.path = UIPath.LevelGift_prefabNameActive;
            info.ShowPanel = ShowPanel;
            info.UpdateInfo = UpdatePanel;
            Singleton<ActProxy>.instance.RegisterPage(info);
            // This field is overwritten on each match, so after the loop it holds the last
            // matching group's list.
            this.info = Singleton<ActProxy>.instance.GetListActivityAllInfo(d.Key, true);
            if (this.info != null)
            {
                if (getPoint())
                {
                    // The red-point id is the activity type plus 300; for type 23 that is 323. It
                    // is set to 1 when a reward is claimable and 0 otherwise.
                    Singleton<RedpointProxy>.instance.SetPointInfo(d.Key.type + 300, 1);
                }
                else
                {
                    Singleton<RedpointProxy>.instance.SetPointInfo(d.Key.type + 300, 0);
                }
            }
        }
    }

    /// <summary>
    /// Returns true as soon as one entry is both in the Open state and has a frame whose Open flag
    /// is 1. An empty list gives false.
    /// </summary>
    bool getPoint()
    {
        foreach (ActivityAllInfo info in info)
        {
            if (info.ActInfo.State == ActivityState.Open && info.Frameinfo.Open == 1)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Page-open callback. It records the key so that later UpdatePanel calls for other activities
    /// are ignored.
    /// </summary>
    void ShowPanel(ActivityAllInfokey key)
    {
        curKey = key;
        List<ActVo> actvos = Singleton<ActConfigTable>.instance.GetItemList((uint)key.bigtype, (uint)key.type);
        List<ActivityInfo> infos = Singleton<ActProxy>.instance.GetItemList(key.bigtype, key.type, true);
        ActivityFrameInfo frameinfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        // With no runtime list or no frame info, nothing is drawn. The panel is not cleared.
        if (infos == null || frameinfo == null)
        {
            return;
        }

        LevelGift panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<LevelGift>(UIPath.LevelGift_prefabNameActive, false);
        foreach (ActivityInfo item in infos)
        {
            // Share tasks get their local state settled before sorting, so a task that has just
            // met its condition sorts as Complete.
            SetShareGift(item);
        }

        // Type 23 keeps the order returned by GetItemList; every other type is sorted with
        // ActProxy's member comparer.
        if (key.type != 23)
        {
            infos.Sort(Singleton<ActProxy>.instance.Compare_Member);
        }

        if (panel != null)
        {
            panel.initview(infos, frameinfo, actvos, true);
            // The main and sub titles come from the first config entry for this activity.
            panel.SetActInfo(frameinfo.EndTime, frameinfo.StartTime, actvos[0].Mainttl, actvos[0].Subttl);
        }
    }

    /// <summary>
    /// Refresh callback. It acts only when the key matches the page last opened in ShowPanel, in
    /// both type and big type.
    /// </summary>
    void UpdatePanel(ActivityAllInfokey key)
    {
        if (curKey.type != key.type || curKey.bigtype != key.bigtype)
        {
            return;
        }

        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        if (info != null)
        {
            if (getPoint())
            {
                Singleton<RedpointProxy>.instance.SetPointInfo(key.type + 300, 1);
            }
            else
            {
                Singleton<RedpointProxy>.instance.SetPointInfo(key.type + 300, 0);
            }
        }

        List<ActVo> actvos = Singleton<ActConfigTable>.instance.GetItemList((uint)key.bigtype, (uint)key.type);
        List<ActivityInfo> infos = Singleton<ActProxy>.instance.GetItemList(key.bigtype, key.type, true);
        if (infos == null)
        {
            return;
        }

        foreach (ActivityInfo item in infos)
        {
            SetShareGift(item);
        }

        if (info != null)
        {
            // Sorts the refreshed list held in the info field. The infos list handed to the panel
            // below keeps the order GetItemList returned.
            info.Sort(Singleton<ActProxy>.instance.Compare_Member);
        }
        ActivityFrameInfo frameinfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        if (frameinfo == null)
        {
            return;
        }

        LevelGift panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<LevelGift>(UIPath.LevelGift_prefabNameActive, false);
        if (panel != null)
        {
            // Passes false where ShowPanel passes true. That flag is the only difference between
            // the two initview calls.
            panel.initview(infos, frameinfo, actvos, false);
            panel.SetActInfo(frameinfo.EndTime, frameinfo.StartTime, actvos[0].Mainttl, actvos[0].Subttl);
        }
    }


    #region 分享等级礼包
    /// <summary>
    /// Id of the task last passed to shareTodo; ShareCallback reads it once the share finishes.
    /// </summary>
    private int shareID;

    /// <summary>
    /// Entry point for both LevelGift and SharePanel share buttons. It saves the id, then loads the
    /// matching icon in a coroutine.
    /// </summary>
    void shareTodo(int id, string desc)
    {
        shareID = id;
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(GetTexture2D(GetIcon(id), desc));
    }

    /// <summary>
    /// Maps a share-task id to its icon name. Any id not listed falls back to a1; for example,
    /// 302304 gives a3 and 302305 gives a2.
    /// </summary>
    string GetIcon(int id)
    {
        string Icon = "a1";
        switch (id)
        {
            case 302301:
                Icon = "a4";
                break;
            case 302302:
                Icon = "a4";
                break;
            case 302303:
                Icon = "a1";
                break;
            case 302304:
                Icon = "a3";
                break;
            case 302305:
                Icon = "a2";
                break;
            case 302306:
                Icon = "a2";
                break;
            default:
                break;
        }
        return Icon;
    }

    private IEnumerator GetTexture2D(string Icon, string desc)
    {
        string mPath = "Icon/activity/" + Icon;
        // Waits until the loader has finished the icon at Icon/activity/<name>, then takes the
        // texture from its cache.
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(SingletonMonoBehaviour<TextureLoader>.instance.WaitForLoadIcon(mPath));
        Texture2D t2d = (Texture2D)SingletonMonoBehaviour<TextureLoader>.instance.GetAssetFromCache(mPath);
        if (t2d != null)
        {
            ShareProxy.ShowScreenshotView(t2d, desc, Action_ShareCallback);
            // The cached texture is removed only after it has been handed to the screenshot view.
            // If it is null, no view opens and ShareCallback never runs.
            SingletonMonoBehaviour<TextureLoader>.instance.RemoveAssetForCache(mPath);
        }
    }

    private void ShareCallback(int ERRORCODE)
    {
        // Error code 0 means the share worked. A zero shareID skips the claim request.
        if (ERRORCODE == 0 && shareID != 0)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.ActActionReq(shareID, true));
        }
    }

    #endregion

    #region 控制数据
    // 检测等级和发送消息的数据变化
    public void SetShareGift(ActivityInfo info)
    {
        // Only moves a task from UnComplete to Complete, never back, and only on the in-memory
        // ActivityInfo. Unknown ids are left unchanged.
        switch (info.ID)
        {
            case 302301: //达到20级
                if (SingletonMonoBehaviour<RoleManager>.instance.RoleLevel >= 20 && info.State == ActivityState.UnComplete)
                {
                    info.State = ActivityState.Complete;
                }

                break;
            case 302302: //达到50级
                if (SingletonMonoBehaviour<RoleManager>.instance.RoleLevel >= 50 && info.State == ActivityState.UnComplete)
                {
                    info.State = ActivityState.Complete;
                }

                break;
            case 302303: //好友数50个
                if (SingletonMonoBehaviour<FriendManager>.instance.GetAllFriends().Length >= 50 && info.State == ActivityState.UnComplete)
                {
                    info.State = ActivityState.Complete;
                }

                break;
            case 302304: //情侣见证
                if (SingletonMonoBehaviour<FriendManager>.instance.lover != null && SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo != null && SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.curKeepsakeID != 0 && info.State == ActivityState.UnComplete)
                {
                    info.State = ActivityState.Complete;
                }

                break;
            case 302305:
                // 302305 completes once stage 2 is enabled, and 302306 once stage 5 is.
                if (Singleton<MissionProxy>.instance.IsStageEnable(2) && info.State == ActivityState.UnComplete)
                {
                    info.State = ActivityState.Complete;
                }

                break;
            case 302306:
                if (Singleton<MissionProxy>.instance.IsStageEnable(5) && info.State == ActivityState.UnComplete)
                {
                    info.State = ActivityState.Complete;
                }

                break;
            default:
                break;
        }
    }


    private void NoticFriendChange(RelationVO vo)
    {
        ActivityInfo act = Singleton<ActProxy>.instance.GetActivityInfo(302303);
        if (act == null) return;
        // Fires only when the friend count is exactly 50 after an add, so the hint is queued on
        // reaching 50 and not on later adds.
        if (act.State == ActivityState.UnComplete && SingletonMonoBehaviour<FriendManager>.instance.GetAllFriends().Length == 50)
        {
            SetShareGift(302303);
        }
    }

    private void NoticLoverChange()
    {
        ActivityInfo act = Singleton<ActProxy>.instance.GetActivityInfo(302304);
        if (act == null) return;
        if (act.State == ActivityState.UnComplete
        && SingletonMonoBehaviour<FriendManager>.instance.lover != null
        && SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo != null
        && SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.curKeepsakeID != 0
        && act.State == ActivityState.UnComplete)
        {
            SetShareGift(302304);
        }
    }

    private void NoticLevelChange()
    {
        // Exact comparisons: the hint is queued only on the level change that lands on 20 or 50.
        if (SingletonMonoBehaviour<RoleManager>.instance.RoleLevel == 20)
        {
            SetShareGift(302301);
        }

        if (SingletonMonoBehaviour<RoleManager>.instance.RoleLevel == 50)
        {
            SetShareGift(302302);
        }
    }

    /// <summary>
    /// Maps the value 25 to task 302305 and 30 to task 302306; any other value does nothing.
    /// </summary>
    public void ShareAction(int info)
    {
        if (info == 25)
        {
            SetShareGift(302305);
        }

        if (info == 30)
        {
            SetShareGift(302306);
        }
    }

    /// <summary>
    /// Reports whether the type-23 activity frame exists and has its Open flag set to 1.
    /// </summary>
    public static bool ShareActivityIsOpen()
    {
        ActivityAllInfokey key = new ActivityAllInfokey
        {
            bigtype = ActBigtype.EActivity,
            type = 23,
        };
        ActivityFrameInfo frameinfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        if (frameinfo == null)
        {
            return false;
        }

        return (frameinfo.Open == 1);
    }
    #endregion


    /// <summary>
    /// Does not change task state. It queues a SharePanel hint for the task so the share panel can
    /// be shown later.
    /// </summary>
    public void SetShareGift(int id)
    {
        ActVo vo = Singleton<ActConfigTable>.instance.GetItem((uint)id);
        ActivityInfo info = Singleton<ActProxy>.instance.GetActivityInfo(id);
        ActivityAllInfokey key = new ActivityAllInfokey
        {
            bigtype = ActBigtype.EActivity,
            type = 23,
        };
        ActivityFrameInfo frameinfo = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
        //活动不可见。包括前端的开关或活动结束
        if (info == null || vo == null || frameinfo == null || frameinfo.Open != 1 || !ShareProxy.IsOpen())
        {
            return;
        }

        GameUIStack uiStack = new GameUIStack();
        SharePanelHint hint = new SharePanelHint
        {
            vo = uiStack,
            actvo = vo,
            info = info,
            m_eHintType = NoticType.SharePanel,
            IsOnce = false
        };
        Singleton<HintProxy>.instance.Register(hint);
    }
}
