/*
 * Fills a compact skill tooltip with name, level, icon, description and rarity frame. For a skill
 * the local player has learned, it also shows an activation state and style tags. An unlearned
 * skill gets the normal frame, an empty activation line and no tags, and the method returns early
 * after the table is laid out again. Style tag slots come from InitLabels in Awake. Show is not
 * overridden, so the base text coroutine is used.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;

public class UIGameSkillTooltips2 : UIBaseTooltips
{
    public UITexture icon;
    public UILabel nameLabel;
    public UILabel currentLevelLabel;
    public UILabel activeState;
    public UILabel currentLevelDesc;
    public UISprite rarity;
    public UITable table;
    public GameObject m_LabelRoot;


    /// <summary>
    /// Style tag slots in child-name order, filled from index 0.
    /// </summary>
    List<ItemLabel> m_Labels = new List<ItemLabel>();
    void Awake()
    {
        InitLabels();
    }
    public void SetGameSkill(GameSkillReader.TInfo skill)
    {
        currentLevelLabel.text = string.Format("LV.{0}", skill.level);
        nameLabel.text = skill.name;
        NGUIUtil.SetUITexturePath(icon, GameSkillReader.GetSkillIconPath(skill.key.id, skill.level));
        currentLevelDesc.text = skill.desc;

        // Determine display the frame and launch state.
        SkillInfo skillInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.GetSkill(skill.key.id);
        if (skillInfo == null)
        {
            rarity.spriteName = GameSkillReader.GetSkillRarityIcon(SkillRarity.NORMAL);
            // For unlearned skills the activation state and style tags are cleared.
            activeState.text = string.Empty;
            ResetLabels();
            table.Reposition();
            return;
        }
        rarity.spriteName = GameSkillReader.GetSkillRarityIcon(skillInfo.rarity);
        // nRandom above zero counts as activated, zero or below as not activated; the color on the
        // next line is picked the same way.
        activeState.text = skillInfo.nRandom > 0 ? Singleton<StringTableReader>.instance.GetItem("activitied") : Singleton<StringTableReader>.instance.GetItem("unactivity");
        activeState.color = skillInfo.nRandom > 0 ? GameUtils.IntToColor(0x4dac4cff) : GameUtils.IntToColor(0xdd0000ff);

        ResetLabels();
        // Nonzero styles take consecutive slots, and the sign picks one of two strings per style;
        // for example, a style2 of -1 gives the mature string.
        int index = 0;
        if (skill.style1 != 0)
        {
            SetLabelInfo(index++, true, skill.style1 < 0 ? Singleton<StringTableReader>.instance.GetItem("formal") : Singleton<StringTableReader>.instance.GetItem("relaxation"));
        }
        if (skill.style2 != 0)
        {
            SetLabelInfo(index++, true, skill.style2 < 0 ? Singleton<StringTableReader>.instance.GetItem("mature") : Singleton<StringTableReader>.instance.GetItem("youth"));
        }
        if (skill.style3 != 0)
        {
            SetLabelInfo(index++, true, skill.style3 < 0 ? Singleton<StringTableReader>.instance.GetItem("ancients") : Singleton<StringTableReader>.instance.GetItem("fashion"));
        }
        // Lays out the table again after tag visibility changed.
        table.Reposition();
    }

    private void InitLabels()
    {
        for (int index = 0; index < 1000; ++index)
        {
            // Stops at the first missing child name, so slots must be named 1, 2, 3 without gaps.
            Transform barTrans = m_LabelRoot.transform.FindChild((index + 1).ToString());
            if (barTrans == null)
            {
                break;
            }
            ItemLabel itemLabel = new ItemLabel();
            itemLabel.bg = barTrans.GetComponent<UISprite>();
            itemLabel.label = itemLabel.bg.gameObject.transform.FindChild("Label").GetComponent<UILabel>();

            m_Labels.Add(itemLabel);
        }
    }

    public void SetLabelInfo(int index , bool active, string labelValue)
    {
        if (index < 0 || index >= m_Labels.Count)
        {
            // Indexes beyond the slots found are ignored, which drops the extra tag.
            return;
        }
        m_Labels[index].bg.gameObject.SetActive(active);
        m_Labels[index].label.text = labelValue;
    }

    public void ResetLabels()
    {
        for (int index = 0; index < m_Labels.Count; ++index)
        {
            m_Labels[index].bg.gameObject.SetActive(false);
        }
    }

    public class ItemLabel
    {
        public UISprite bg;
        public UILabel label;
    }
}
