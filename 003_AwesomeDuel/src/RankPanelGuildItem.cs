/*
 * Fills one row of a scrollable rank list from a RankPanelItemVo and reports clicks on the row.
 * Each entry carries a second info object, ohterInfo, holding a name, head id and level. InitX
 * caches child widgets by path and hooks the row's click. SetItem then sets the name, rank value,
 * rank badge or number, a texture from an Icon/guild path, the zone label and the level, and ends
 * with SelectX for highlight colors. RankPanelData is a plain holder of the same unit, rank type,
 * tab and fete info.
 */
using System;
using UnityEngine;

public class RankPanelData : CustomData
{
    public RALSAVO.RankInfoUnit unit;
    public RALSAVO.RankType rankType;
    public RankProxy.RankTabIndex tab;
    public RALSAVO.FetePlayerInfo fetePlayerInfo;
}


public class RankPanelGuildItem : WrapItem
{
    private GameObject RankIcon;
    private GameObject RankNum;
    private UILabel RoleNameLabel;
    private UILabel RankValueLabel;
    private UISprite bg;
    private UILabel zoneLabel;
    private UILabel guildLv;


    /// <summary>
    /// 选中事件
    /// </summary>
    public static Action<int> Action_Select;
    /// <summary>
    /// Must run before SetItem or SelectX, which use the widgets found here; if a child path is
    /// missing, Find returns null and the .gameObject access throws.
    /// </summary>
    public override void InitX()
    {
        bg = this.transform.GetComponent<UISprite>();
        RankIcon = transform.Find("RankIcon").gameObject;
        RankNum = transform.Find("RankNum").gameObject;
        RoleNameLabel = transform.Find("RoleName").gameObject.GetComponent<UILabel>();
        RankValueLabel = transform.Find("RankValue").gameObject.GetComponent<UILabel>();
        guildLv = transform.Find("guildLv").gameObject.GetComponent<UILabel>();

        zoneLabel = transform.FindChild("Zone").gameObject.GetComponent<UILabel>();
        bgsp = gameObject.GetComponent<UISprite>();
        UIEventListener.Get(gameObject).onClick += onClik;
    }
    UISprite bgsp;
    public override void SetItem(WrapVo vo)
    {
        // Any other WrapVo type, or null, leaves the row showing whatever it showed before.
        RankPanelItemVo data = vo as RankPanelItemVo;
        if (data == null)
        {
            return;
        }
        if (data.unit.ohterInfo == null)
        {
            RoleNameLabel.text = "xxxxx";
        }
        else
        {
            RoleNameLabel.text = data.unit.ohterInfo.name;
        }

        RankValueLabel.text = data.unit.showRankValue.ToString();
        // Ranks 1 to 3 use a badge sprite named from the rank, so rank 2 gives "level2"; rank 4
        // and above show the plain number instead.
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
        // The photo is shown only when ohterInfo exists, and its texture path is built from the
        // head id: head id 12 gives Icon/guild/12.
        UITexture rolephoto = gameObject.transform.Find("photoBg/Texture").gameObject.GetComponent<UITexture>();
        if (rolephoto != null)
        {
            if (data.unit.ohterInfo != null)
            {
                string atlasName = "Icon/guild/" + data.unit.ohterInfo.headID.ToString();
                NGUIUtil.SetUITexturePath(rolephoto, atlasName);
                rolephoto.gameObject.SetActive(true);
            }
            else
            {
                rolephoto.gameObject.SetActive(false);
            }
        }
        // Only the All tab shows the zone, looked up by roleInfo.zoneID, with "Unknown" when the
        // zone manager has no entry.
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
        // Without ohterInfo, the level label keeps its earlier text.
        if (data.unit.ohterInfo != null)
        {
            guildLv.text = "LV." + data.unit.ohterInfo.level;
        }
        this.SelectX(data.isSelected);
    }

    public override void SelectX(bool selected)
    {
        bg.spriteName = selected ? "bk_3" : "thirdBg";
        RoleNameLabel.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0x91460fff);
        RankValueLabel.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0xc73519ff);
        guildLv.color = selected ? GameUtils.IntToColor(0xfaeeddff) : GameUtils.IntToColor(0xc73519ff);
    }

    /// <summary>
    /// Reports the row's index through the shared static callback; with no subscriber the click is
    /// ignored.
    /// </summary>
    void onClik(GameObject go)
    {
        if (Action_Select != null)
        {
            Action_Select(index);
        }
    }
   
}
