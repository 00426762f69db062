/*
 * Lists nearby players returned by the server and lets toggles filter them by gender. Start shows
 * an empty list, waits until the user enables location, sends one request and stores the result.
 * The filter callbacks change _currenType and re-run Refresh. Refresh copies the matching entries
 * into _currentInfos, which the row renderer reads by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// 附近的人
/// </summary>
public class Neighbours : BasePanel
{
    public StackView stackView;
    public UILabel EmptyLabel;
    public UIWrapContentEx wrap;

    /// <summary>
    /// _allNeighbours holds the last server result, and _currentInfos is the filtered copy that
    /// rows read from.
    /// </summary>
    private List<NearbyPeopleInfo> _allNeighbours = new List<NearbyPeopleInfo>();
    private List<NearbyPeopleInfo> _currentInfos = new List<NearbyPeopleInfo>();
    private NeighbourType _currenType;

    public enum NeighbourType
    {
        All,
        Male,
        Female,
    }

    private void OnFilter(NeighbourType neighbourType)
    {
        // Choosing the filter that is already active does nothing.
        if (_currenType == neighbourType)
            return;

        _currenType = neighbourType;
        Refresh();       
    }

    public void FilterAll()
    {
        // A toggle calls this, and filtering happens only when the toggle turns on. The off event
        // of the previously active toggle is therefore ignored.
        if (UIToggle.current.value)
            OnFilter(NeighbourType.All);
    }

    public void FilterMale()
    {
        if (UIToggle.current.value)
            OnFilter(NeighbourType.Male);
    }

    public void FilterFemale()
    {
        if (UIToggle.current.value)
            OnFilter(NeighbourType.Female);
    }

    IEnumerator Start()
    {
        //首先刷新为空        
        Refresh(new List<NearbyPeopleInfo>());
        wrap.onInitializeItem += FriendItemRenderHandler;

        _currenType = NeighbourType.All;
        //检测GPS
        if (!Input.location.isEnabledByUser)
        {
            // Page 1 with EmptyLabel is also used below when no neighbours are found.
            stackView.SetIndex(1);
            EmptyLabel.text = Singleton<StringTableReader>.instance.GetItem("PleaseSettingGPS");
        }
            

        //设置开始获得GPS坐标
        LocationManager.instance.starting = true;
        // Polls once per frame until location is enabled, so the request below is sent only after
        // that.
        while (!Input.location.isEnabledByUser)
            yield return null;

        // The request is sent without setting any fields here.
        RLSGetNearbyPeopleReq req = new RLSGetNearbyPeopleReq();

        var net = new WaitForResp<RLSGetNearbyPeopleReq, RLSGetNearbyPeopleResp>(req);
        yield return StartCoroutine(net);

        // On error nothing changes, and the empty list shown at the start remains.
        if (null == net.error)
        {
            if (net.resp.arrPeopleInfo.Count<=0)
            {
                stackView.SetIndex(1);
                EmptyLabel.text = Singleton<StringTableReader>.instance.GetItem("DontFoundNeighbours");
            }
            else
            {
                AddResult(net.resp.arrPeopleInfo);
                stackView.SetIndex(0);
            }
        }
    }
    void FriendItemRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        // Out-of-range indices hide the row. Gender values other than male and female leave the
        // row's sprite name as it was.
        if (realIndex < 0 || realIndex >= _currentInfos.Count)
        {
            Utility.Hide(go);
            return;
        }

        NearbyPeopleInfo player = _currentInfos[realIndex];
        //名字
        UILabel nameText = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleName");
        nameText.text = player.stRolePublicInfo.szRoleName;
        //点击显示信息
        UIButton ControlBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "ControlBtn");
        //头像
        UITexture roleIcon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Photo");
        NGUIUtil.SetRolePhotoIcon(roleIcon, player.stRolePublicInfo.nRoleID);

        GameObject tipsPos = GameUtils.FindGameObjectInChildrenByName(go, "tipsPos");
        //性别
        UISprite genderImage = GameUtils.GetComponentInChildrenByName<UISprite>(go, "Gender");
        if ((uint)player.stRolePublicInfo.gender == GenderPolicy.FEMALE)
        {
            genderImage.spriteName = "gender_femaleicon";
        }
        else if ((uint)player.stRolePublicInfo.gender == GenderPolicy.MALE)
        {
            genderImage.spriteName = "gender Maleicon";
        }

        // Set replaces the earlier click delegate, so a re-rendered row opens only its current
        // player's info.
        EventDelegate.Set(ControlBtn.onClick, () =>
        {
            Singleton<RoleManager>.instance.ShowSimplePlayerInfo(player.stRolePublicInfo.nRoleID, SourceChannel.SOURCE_CHANNEL_5F0003);
        });

        UITable name_grid_table = GameUtils.GetComponentInChildrenByName<UITable>(go, "RoleNameTabel");
        // Repositioned after the name text has changed.
        name_grid_table.Reposition();

        //距离
        UILabel distanceText = GameUtils.GetComponentInChildrenByName<UILabel>(go, "DistanceLabel");
        distanceText.text = GameUtils.GetDistanceStr(player.nDistance);
    }

    void AddResult(List<NearbyPeopleInfo> results)
    {       
        // Keeps the response list itself rather than a copy, then reapplies the current filter.
        _allNeighbours = results;
        Refresh();
    }

    void Refresh()
    {
        // Male and Female build new lists with FindAll, so _allNeighbours is never changed. For
        // example, with three males and two females, the Male filter yields three rows.
        switch (_currenType)
        {
            case NeighbourType.All:
                Refresh(_allNeighbours);
                break;
            case NeighbourType.Male:
                List<NearbyPeopleInfo> results = _allNeighbours.FindAll((NearbyPeopleInfo info) => { return info.stRolePublicInfo.gender == Gender.GENDER_MALE; });
                Refresh(results);
                break;
            case NeighbourType.Female:
                List<NearbyPeopleInfo> results_1 = _allNeighbours.FindAll((NearbyPeopleInfo info) => { return info.stRolePublicInfo.gender == Gender.GENDER_FEMALE; });
                Refresh(results_1);
                break;
        }
    }

    void Refresh(List<NearbyPeopleInfo> results)
    {
        // Copies the entries into _currentInfos, then passes false to ResetContent with the new
        // count.
        _currentInfos.Clear();
        _currentInfos.AddRange(results);

        wrap.ResetContent(_currentInfos.Count, false);
    }
}
