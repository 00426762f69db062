/*
 * Draws one row of a player rank list from a RankPanelItemVo and forwards clicks on the row and on
 * its photo through two static callbacks. RankPanelItemVo bundles the rank entry, type, tab, fete
 * data and a selection flag set by the list. InitX caches widgets and hides the movement markers
 * once. SetItem, called per data item, picks the display name, rank badge, photo, zone, rank
 * movement, gender sprite and rank background, and finishes with SelectX. The static callbacks are
 * shared by every row, so a listener tells rows apart by the index passed in.
 */
using System;
using UnityEngine;
using RALSAVO;

public class RankPanelItemVo : WrapVo
{
    public bool isSelected;

    public RankInfoUnit unit;

    public RankType rankType;

    public RankProxy.RankTabIndex tab;

    public FetePlayerInfo fetePlayerInfo;
}

public class RankPanelItem : WrapItem
{
    private GameObject RankIcon;
    private GameObject RankNum;
    private UILabel RoleNameLabel;
    private UILabel RankValueLabel;
    private UISprite bg;
    private UILabel zoneLabel;
    private UISprite balance;
    private UISprite UpState;
    private UILabel RankChangeNum;

    /// <summary>
    /// 选中事件
    /// </summary>
    public static Action<int> Action_Select;
    public static Action<int> Action_ClickIcon;

    void Awake()
    {

    }
    /// <summary>
    /// Must run before SetItem; it adds click handlers with +=, so running it twice on one row
    /// makes each callback fire twice per click.
    /// </summary>
    public override void InitX()
    {
        bg = this.transform.GetComponent<UISprite>();
        RankIcon = transform.Find("RankIcon").gameObject;
        RankNum = transform.Find("RankNum").gameObject;
        RoleNameLabel = transform.Find("RoleName").gameObject.GetComponent<UILabel>();
        RankValueLabel = transform.Find("RankValue").gameObject.GetComponent<UILabel>();
        zoneLabel = transform.FindChild("Zone").gameObject.GetComponent<UILabel>();
        bgsp = gameObject.GetComponent<UISprite>();
        UIEventListener.Get(gameObject).onClick += onClikx;

        GameObject roleicon = gameObject.transform.Find("photoBg/Texture").gameObject;
        UIEventListener.Get(roleicon).onClick += onClikIconx;

        balance = transform.FindChild("balance").gameObject.GetComponent<UISprite>();
        balance.gameObject.Hide();
        UpState = transform.FindChild("UpState").gameObject.GetComponent<UISprite>();
        UpState.gameObject.Hide();
        RankChangeNum = transform.FindChild("UpState/RankChangeNum").gameObject.GetComponent<UILabel>();
    }
    UISprite bgsp;
    public override void SetItem(WrapVo vo)
    {
        RankPanelItemVo data = vo as RankPanelItemVo;
        if (data == null)
        {
            return;
        }

        // A friend nickname from FriendManager takes priority; a null or empty result falls back
        // to the role's own name.
        string nickname = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(data.unit.roleInfo.entityID);
        if (string.IsNullOrEmpty(nickname))
        {
            RoleNameLabel.text = data.unit.roleInfo.name;
        }
        else
        {
            RoleNameLabel.text = nickname;
        }

        RankValueLabel.text = data.unit.showRankValue.ToString();
        // Ranks below 4 use a badge sprite such as "level1"; other ranks show the number as text.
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

        UITexture rolephoto = gameObject.transform.Find("photoBg/Texture").gameObject.GetComponent<UITexture>();
        if (rolephoto != null)
        {
            NGUIUtil.SetRolePhotoIcon(rolephoto, data.unit.roleInfo.entityID);
        }

        if (data.tab == RankProxy.RankTabIndex.All)
        {
            if (zoneLabel != null)
            {
                Zone zone = Singleton<ZoneManager>.instance.GetZone(data.unit.roleInfo.zoneID);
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

        // Both markers are hidden first so that only the one chosen below shows, whatever the row
        // displayed before.
        balance.gameObject.Hide();
        UpState.gameObject.Hide();

        // A positive difference means the player climbed: lastRank 5 and currRank 3 give 2, an
        // "up" sprite and the text "2". lastRank 3 and currRank 6 give -3, a "down" sprite and "3"
        // via Mathf.Abs. Equal ranks show the balance marker.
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
        UISprite Sex = transform.FindChild("sex").gameObject.GetComponent<UISprite>();
        // Any gender other than Man gets the girl sprite.
        if (data.unit.roleInfo.gender == Gender.Man)
        {
            Sex.spriteName = "boy";
        }
        else
        {
            Sex.spriteName = "girl";
        }


        // bg and bgsp both come from the UISprite on this same object. SelectX, called right
        // after, replaces this sprite name with its own, so the order of these steps decides the
        // final background.
        if (data.unit.currRank == 1)
        {
            bgsp.spriteName = "fristBg";
        }
        else if (data.unit.currRank == 2)
        {
            bgsp.spriteName = "secondBg";
        }
        else if (data.unit.currRank == 3)
        {
            bgsp.spriteName = "thirdBg";
        }
        else
        {
            bgsp.spriteName = "listbg2";
        }


        this.SelectX(data.isSelected);
    }

    public override void SelectX(bool selected)
    {
        bg.spriteName = selected ? "bk_3" : "thirdBg";
        RoleNameLabel.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0x91460fff);
        RankValueLabel.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0xc73519ff);
        RankChangeNum.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0xc73519ff);
    }

    void onClikx(GameObject go)
    {
        if (Action_Select != null)
        {
            Action_Select(index);
        }
    }
    /// <summary>
    /// Raised with the row's index when the photo child registered in InitX is clicked; without a
    /// subscriber nothing happens.
    /// </summary>
    void onClikIconx(GameObject go)
    {
        if (Action_ClickIcon != null)
        {
            Action_ClickIcon(index);
        }
       
    }
}
