/*
 * Lists channels of the Normal and Song realms in a recycled wrap list and lets the player move to
 * one. Start clears the label and applies the current realm's tab setup. It then requests realm
 * info for the player's role and gathers every realm's channel statuses into allChannelStates.
 * FilterRealmList copies the statuses matching the selected tab into listChannelStatus, which
 * OnChannelRenderHandler draws row by row. Toggle changes re-filter the list, WaitingRoomManager's
 * channel-change action re-runs the tab setup, and clicking a row enters that channel and closes
 * the panel once entering finishes.
 */
using RALSAVO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeChannelPanel : BaseDialogPanel
{
    public UIToggle FreshToggle;
    public UIToggle FreeToggle;
    public UIToggleGroup toggleGroup;
    public UIWrapContentEx channelWrap;
    public UILabel currentChanelLabel;
    private RealmInfo selectedRealmInfo;
    public List<ChannelStatus> allChannelStates = new List<ChannelStatus>();
    private List<ChannelStatus> listChannelStatus = new List<ChannelStatus>();

    protected override void Awake()
    {
        channelWrap.onInitializeItem += OnChannelRenderHandler;
        EventDelegate.Add(toggleGroup.OnToggleChange, OnToggleChangeHandler);
        // Ties realm changes in WaitingRoomManager to the tab setup below.
        WeakAction.Add(SingletonMonoBehaviour<WaitingRoomManager>.instance.ChannelChangeAciton, ChannelChangehandler);
    }
    private void ChannelChangehandler()
    {
        // The Fresh tab only shows Normal-realm channels, so in the Song realm it is hidden and
        // index 1 (Free) is selected.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.currentRealm == RealmType.Song)
        {
            Utility.Hide(FreshToggle.gameObject);
            toggleGroup.SelecedIndex = 1;
        }
        else
        {
            Utility.Show(FreshToggle.gameObject);
        }
        // Makes the grid lay out the visible toggles again after one is shown or hidden.
        toggleGroup.GetComponent<UIGrid>().repositionNow = true;


        // This only resizes the wrap list to the current filtered count. It does not re-filter.
        UpdateChannelStates();
    }
    private void UpdateChannelStates()
    {
        // Redraws the rows, and indices at or past the count are hidden by the render handler.
        channelWrap.ResetContent(listChannelStatus.Count);
    }
    IEnumerator Start()
    {
        currentChanelLabel.text = string.Empty;
        allChannelStates.Clear();

        // Runs before the request, while listChannelStatus is still empty, so the list starts with
        // no rows.
        ChannelChangehandler();

        COSGetRealmInfoReq req = new COSGetRealmInfoReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
      
        // When the Song package is present only the Song realm is requested; otherwise both realms
        // are requested.
        if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Song))
        {
            req.arrRealmType.Add(RealmType.Song);
        }
        else
        {
            req.arrRealmType.Add(RealmType.Normal);
            req.arrRealmType.Add(RealmType.Song);
        }

        WaitForResp<COSGetRealmInfoReq, COSGetRealmInfoResp> net = new WaitForResp<COSGetRealmInfoReq, COSGetRealmInfoResp>(req);
        yield return StartCoroutine(net);
        // On a network error allChannelStates stays empty, so filtering yields no rows, but the
        // channel name label is still set.
        if (net.error == null)
        {
            foreach (RealmInfo realmInfo in net.resp.arrRealmInfo)
            {
                allChannelStates.AddRange(realmInfo.arrChannelStatus);
            }
        }

        FilterRealmList();
        currentChanelLabel.text = SingletonMonoBehaviour<WaitingRoomManager>.instance.ChannelName;
    }
    private void FilterRealmList()
    {
        // Cleared first so that switching tabs replaces the rows instead of appending to them.
        listChannelStatus.Clear();

        RealmInfo targetRealm = null;
        foreach (ChannelStatus info in allChannelStates)
        {
            // The Fresh tab keeps normal realm channels and the Free tab keeps song realm
            // channels.
            if (toggleGroup.SelecedIndex == 0)//Fresh区域
            {
                if (info.realmType == RealmType.Normal)
                {
                    listChannelStatus.Add(info);
                }
            }
            else//Free区域
            {
                if (info.realmType == RealmType.Song)
                {
                    listChannelStatus.Add(info);
                }
            }
        }
        if (targetRealm != null)
        {
            listChannelStatus.AddRange(targetRealm.arrChannelStatus);
        }
        UpdateChannelStates();
    }
    private void OnChannelRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        // Recycled rows past the end of the filtered list are hidden instead of drawn.
        if (realIndex < 0 || realIndex >= listChannelStatus.Count)
        {
            Utility.Hide(go);
            return;
        }

        ChannelStatus info = listChannelStatus[realIndex];

        UIEventListener.Get(go).onClick = ChannelClickHandler;
        // Stores the status on the row so the click handler can read it back without an index
        // lookup.
        UIEventListener.Get(go).parameter = info;

        UILabel nameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "NameLabel");
        nameLabel.text = info.szChannelName;

        // The fill ratio sets both the bar and the state text. For example, 30 of 40 gives 0.75
        // (blue, normal), 36 of 40 gives 0.9 (yellow, crowded), and 37 of 40 gives 0.925 (red,
        // full).
        float progress = (float)info.nCurRoomCount / (float)info.nMaxPlayerCount;
        UIProgressBar progressBar = GameUtils.GetComponentInChildrenByName<UIProgressBar>(go, "ProgressBar");
        UISprite progressSprite = GameUtils.GetComponentInChildrenByName<UISprite>(progressBar.gameObject, "Sprite");

        progressBar.value = progress;

        UILabel stateLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "StateLabel");
        // Colours are read by index 0 to 2, so the ColorStorage on the state label needs at least
        // three entries.
        ColorStorage colorStorage = stateLabel.GetComponent<ColorStorage>();
        if (progress <= 0.75f)
        {
            progressSprite.spriteName = "progress_blue";
            stateLabel.text = Singleton<StringTableReader>.instance.GetItem("zoneStateNormal");
            stateLabel.color = (Color)colorStorage.color32s[0];
        }
        else if (progress <= 0.9f)
        {
            progressSprite.spriteName = "progress_yellow";
            stateLabel.text = Singleton<StringTableReader>.instance.GetItem("zoneStateCrowd");
            stateLabel.color = (Color)colorStorage.color32s[1];
        }
        else
        {
            progressSprite.spriteName = "progress_red";
            stateLabel.text = Singleton<StringTableReader>.instance.GetItem("zoneStateFull");
            stateLabel.color = (Color)colorStorage.color32s[2];
        }


        GameObject selected = GameUtils.FindGameObjectInChildrenByName(go, "selected");
        // Marks the row for the channel the player is currently in.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.ChannelId == info.nChannelID)
        {
            Utility.Show(selected);
        }
        else
        {
            Utility.Hide(selected);
        }
    }
    private void ChannelClickHandler(GameObject go)
    {
        ChannelStatus info = (ChannelStatus)UIEventListener.Get(go).parameter;
        StartCoroutine(EnterChannel(info));
    }
    IEnumerator EnterChannel(ChannelStatus info)
    {
        // The panel closes only after WaitingRoomManager's EnterChannel coroutine has finished.
        yield return StartCoroutine(SingletonMonoBehaviour<WaitingRoomManager>.instance.EnterChannel(info.nChannelID));
        Close();
    }
    private void OnToggleChangeHandler()
    {
        FilterRealmList();
    }
}
