/*
 * Shows one row of a pair ranking in which each entry names two players: roleInfo in the upper
 * slot and ohterInfo in the lower. InitX caches widgets found by path and hides the movement
 * markers. The name tables, VIP sprites and name labels come from public fields set on the object.
 * SetItem fills each slot only when its info is present, then sets the rank value, rank badge or
 * number, zone and movement, and finishes with SelectX. Row clicks go out through the static
 * Action_Select with the row index.
 */
using System;
using UnityEngine;
using RALSAVO;

public class RankPanelLoveItem : WrapItem
{
    private GameObject RankIcon;
    private GameObject RankNum;
    private UISprite iconUp;
    private UISprite iconDown;
    private UILabel RankValueLabel;
    private UISprite bgsp;
    private UILabel zoneLabel;
    private UISprite bg;
    private UISprite balance;
    private UISprite UpState;
    private UILabel RankChangeNum;
   
    public UITable upNameTable;
    public UISprite upVip;
    public UILabel upName;
    public UITable downNameTable;
    public UISprite downVip;
    public UILabel downName;
    
    /// <summary>
    /// 选中事件
    /// </summary>
    public static Action<int> Action_Select;
    public override void InitX()
    {
        bg = this.transform.GetComponent<UISprite>();
        RankIcon = transform.Find("RankIcon").gameObject;
        RankNum = transform.Find("RankNum").gameObject;
        iconUp = transform.Find("iconUp").gameObject.GetComponent<UISprite>();
        iconDown = transform.Find("iconDown").gameObject.GetComponent<UISprite>();
        RankValueLabel = transform.Find("RankValue").gameObject.GetComponent<UILabel>();
        zoneLabel = transform.FindChild("Zone").gameObject.GetComponent<UILabel>();
        bgsp = gameObject.GetComponent<UISprite>();
        UIEventListener.Get(gameObject).onClick += onClik;

        balance = transform.FindChild("balance").gameObject.GetComponent<UISprite>();
        balance.gameObject.Hide();
        UpState = transform.FindChild("UpState").gameObject.GetComponent<UISprite>();
        UpState.gameObject.Hide();
        RankChangeNum = transform.FindChild("UpState/RankChangeNum").gameObject.GetComponent<UILabel>();

      
    }
    public override void SetItem(WrapVo vo)
    {
        RankPanelItemVo data = vo as RankPanelItemVo;
        if (data == null)
        {
            return;
        }
        // When roleInfo is null, the upper slot keeps its previous name, gender and VIP display.
        if (data.unit.roleInfo != null)
        {
            // A friend nickname replaces the real name when FriendManager returns a non-empty one.
            string Uupname = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(data.unit.roleInfo.entityID);
            if (string.IsNullOrEmpty(Uupname))
            {
                upName.text = data.unit.roleInfo.name;
            }
            else
            {
                upName.text = Uupname;
            }

            if (data.unit.roleInfo.gender == Gender.Man)
            {
                iconUp.spriteName = "boy";
            }
            else
            {
                iconUp.spriteName = "girl";
            }

            // The VIP sprite is visible for any nonzero level and named from it, so level 3 gives
            // "VIP3"; level 0 hides it.
            upVip.gameObject.SetActive(data.unit.roleInfo.vipLevel != 0);
            if (data.unit.roleInfo.vipLevel > 0)
            {
                upVip.spriteName = "VIP" + data.unit.roleInfo.vipLevel;
            }

            // The table is repositioned after its name and VIP sprite change so that its children
            // are laid out again at their new sizes.
            upNameTable.Reposition();
        }
        // The lower slot follows the same rules using ohterInfo; a null ohterInfo leaves it
        // untouched.
        if (data.unit.ohterInfo != null)
        {
            string Udownname = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(data.unit.ohterInfo.entityID);
            if (string.IsNullOrEmpty(Udownname))
            {
                downName.text = data.unit.ohterInfo.name;
            }
            else
            {
                downName.text = Udownname;
            }
            if (data.unit.ohterInfo.gender == Gender.Man)
            {
                iconDown.spriteName = "boy";
            }
            else
            {
                iconDown.spriteName = "girl";
            }

            downVip.gameObject.SetActive(data.unit.ohterInfo.vipLevel != 0);
            if (data.unit.ohterInfo.vipLevel > 0)
            {
                downVip.spriteName = "VIP" + data.unit.ohterInfo.vipLevel;
            }
            downNameTable.Reposition();
        }

        RankValueLabel.text = data.unit.showRankValue.ToString();
        // Ranks 1 to 3 get a "level" badge sprite such as "level3"; higher ranks print the number.
        if (data.unit.currRank < 4)
        {
            RankIcon.SetActive(true);
            RankNum.SetActive(false);
            RankIcon.GetComponent<UISprite>().spriteName = "level" + data.unit.currRank;
        }
        else
        {
            RankIcon.SetActive(false);
            RankNum.SetActive(true);
            RankNum.GetComponent<UILabel>().text = data.unit.currRank.ToString();
        }

        // The zone is shown only on the All tab; other tabs hide the label.
        if (data.tab == RankProxy.RankTabIndex.All)
        {
            if (zoneLabel != null)
            {
                // Uses roleInfo's zone; an entry without roleInfo shows as unknown.
                Zone zone = data.unit.roleInfo != null ? Singleton<ZoneManager>.instance.GetZone(data.unit.roleInfo.zoneID) : null;
                if (zone == null)
                {
                    zoneLabel.text = "Unknown";
                }
                else
                {
                    zoneLabel.text = zone.showName;
                }
                zoneLabel.gameObject.Show(true);
            }
        }
        else
        {
            zoneLabel.gameObject.Hide();
        }

        // Both markers are hidden first so that only the one chosen below stays visible.
        balance.gameObject.Hide();
        UpState.gameObject.Hide();

        // lastRank minus currRank: moving from 8 to 5 gives 3, an "up" sprite and "3". Moving from
        // 5 to 8 gives -3, a "down" sprite and "3". No change shows the balance marker.
        int upresult = data.unit.lastRank - data.unit.currRank;
        if (upresult == 0)
        {
            balance.gameObject.Show(true);
        }
        else
        {
            if (upresult > 0)
            {
                UpState.gameObject.Show(true);
                UpState.spriteName = "up";
                RankChangeNum.text = upresult.ToString();
            }
            else
            {
                UpState.gameObject.Show(true);
                UpState.spriteName = "down";
                RankChangeNum.text = Mathf.Abs(upresult).ToString();
            }
        }


        this.SelectX(data.isSelected);
    }

    /// <summary>
    /// Called last in SetItem, so the background name set here is the one the row shows; bg is the
    /// row's own UISprite.
    /// </summary>
    public override void SelectX(bool selected)
    {
        bg.spriteName = selected ? "bk_3" : "thirdBg";
        upName.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0x91460fff);
        downName.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0x91460fff);
        RankChangeNum.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0x91460fff);
        RankValueLabel.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0xc73519ff);
    }

    /// <summary>
    /// Sends the row index to the shared static callback when a subscriber is set.
    /// </summary>
    void onClik(GameObject go)
    {
        if (Action_Select != null)
        {
            Action_Select(index);
        }
    }
}
