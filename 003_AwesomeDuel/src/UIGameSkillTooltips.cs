/*
 * Fills a detailed skill tooltip from a skill table row and from the local player's learned copy
 * of that skill, if any. SetGameSkill sets the name, level, icon and mana cost, then picks either
 * the unlearned view (normal rarity frame, the row's own required level) or the learned view
 * (owned rarity, next level's required level colored by whether the role level meets it). It fills
 * the description rows through SetDesc and the style tags through the slots InitLabels found in
 * Awake, then lays out the table and background again. Show skips the base text coroutine and only
 * activates and fades in.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;

public class UIGameSkillTooltips : UIBaseTooltips
{
    public UITexture icon;
    public UILabel nameLabel;
    public UILabel currentLevelLabel;
    public UILabel levelReqLabel;
    public UISprite rarity;
    public UITable table;
    public UILabel skillRarityLabel;
    public UILabel styleTag;
    public UILabel mpLabel;
    public GameObject desc1;
    public GameObject desc2;
    public GameObject desc3;
    public GameObject desc4;
    /// <summary>
    /// Parent of the style tag slots, whose children are named 1, 2, 3 and so on.
    /// </summary>
    public GameObject m_LabelRoot;

    /// <summary>
    /// colors[0] marks description rows the skill's rarity has reached, colors[1] the rest.
    /// </summary>
    public ColorStorage DescColorStorage;

    List<ItemLabel> m_Labels = new List<ItemLabel>();
    void Awake()
    {
        InitLabels();
    }

    public override void Show(string text)
    {
        gameObject.SetActive(true);
        mTarget = 1f;
    }

    public void SetGameSkill(GameSkillReader.TInfo skill)
    {
        // Hidden first so that a learned skill with no next-level row leaves the requirement line
        // off.
        Utility.Hide(levelReqLabel.gameObject);
        mpLabel.text = skill.mp.ToString();
        currentLevelLabel.text = string.Format("LV.{0}", skill.level);
        nameLabel.text = skill.name;
        
       
        NGUIUtil.SetUITexturePath(icon, GameSkillReader.GetSkillIconPath(skill.key.id, skill.level));

        SkillInfo skillInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.GetSkill(skill.key.id);
        if (skillInfo == null)
        {
            rarity.spriteName = GameSkillReader.GetSkillRarityIcon(SkillRarity.NORMAL);
            Utility.Show(levelReqLabel.gameObject, true);
            levelReqLabel.text = string.Format(Singleton<StringTableReader>.instance.GetItem("require_level"), skill.reqLevel);
            SetDesc(skill.desc,SkillRarity.NORMAL);
            skillRarityLabel.text = string.Format(Singleton<StringTableReader>.instance.GetItem("no_learned"));
        }
        else
        {
            // When this lookup gives null, no requirement line is shown.
            GameSkillReader.TInfo nextLevel = Singleton<GameSkillReader>.instance.GetItem(skill.key.id, skill.level + 1);
            rarity.spriteName = GameSkillReader.GetSkillRarityIcon(skillInfo.rarity);
            if (nextLevel != null)
            {
                Utility.Show(levelReqLabel.gameObject, true);
                levelReqLabel.text = string.Format(Singleton<StringTableReader>.instance.GetItem("require_level"), nextLevel.reqLevel);
                ColorStorage storage = levelReqLabel.GetComponent<ColorStorage>();
                // Example: role level 20 against a next-level requirement of 25 gives colors[1];
                // at 25 or above it gives colors[0].
                if (SingletonMonoBehaviour<RoleManager>.instance.RoleLevel >= nextLevel.reqLevel)
                {
                    levelReqLabel.color = storage.colors[0];
                }
                else
                {
                    levelReqLabel.color = storage.colors[1];
                }
            }
            // Shows the rarity's numeric enum value followed by the rank_level string.
            skillRarityLabel.text = string.Format("{0}{1}", (int)skillInfo.rarity, Singleton<StringTableReader>.instance.GetItem("rank_level"));
            SetDesc(skill.desc,skillInfo.rarity);
        }
        ResetLabels();
        // Only nonzero styles take a slot, so tags fill slots from the first with no gaps; the
        // sign of each style picks one of its two strings.
        int index = 0;
        if (skill.style1 != 0)
        {
            SetLabelInfo(index++,true,skill.style1 > 0 ?Singleton<StringTableReader>.instance.GetItem("formal") : Singleton<StringTableReader>.instance.GetItem("relaxation"));
        }
        if (skill.style2 != 0)
        {
            SetLabelInfo(index++, true, skill.style2 > 0 ? Singleton<StringTableReader>.instance.GetItem("mature") : Singleton<StringTableReader>.instance.GetItem("youth"));
        }
        if (skill.style3 != 0)
        {
            SetLabelInfo(index++, true, skill.style3 > 0 ? Singleton<StringTableReader>.instance.GetItem("ancients") : Singleton<StringTableReader>.instance.GetItem("fashion"));
        }
        if (skill.style1 == 0 && skill.style2 == 0 && skill.style3 == 0)
        {
            styleTag.text = Singleton<StringTableReader>.instance.GetItem("no_require_style");
        }
        else
        {
            styleTag.text = Singleton<StringTableReader>.instance.GetItem("skill_require_style");
        }
        // Lays out the table again after tag and description rows changed visibility, then refits
        // the background anchors to the new size.
        table.Reposition();
        background.ResetAnchors();
    }

    public void SetLabelInfo(int index,   bool active, string labelValue)
    {
        // Indexes past the slots found in Awake are ignored, so with two slots a third style tag
        // is dropped.
        if (index < 0 || index >= m_Labels.Count)
        {
            return;
        }
        m_Labels[index].bg.gameObject.SetActive(active);
        m_Labels[index].label.text = labelValue;
    }

    public void SetDesc(string desc,SkillRarity rarity)
    {
        Utility.Hide(desc1);
        Utility.Hide(desc2);
        Utility.Hide(desc3);
        Utility.Hide(desc4);
        UILabel label;
        UILabel text;
        // Up to four '|'-separated segments go to desc1 through desc4 in order, and any further
        // segments are ignored. Split always yields at least one element, so desc1 is shown even
        // for an empty description. Example: "a|b" shows desc1 and desc2 and leaves desc3 and
        // desc4 hidden.
        string[] lines = desc.Split('|');
        if (lines.Length >= 1)
        {
            Utility.Show(desc1,true);
            label= GameUtils.GetComponentInChildrenByName<UILabel>(desc1, "Label");
            text = GameUtils.GetComponentInChildrenByName<UILabel>(desc1, "text");
            label.text = lines[0];
            // Each row has its own rarity threshold: row one needs EPHEMERAL, row two PERFECT, row
            // three UNIQUE, row four MYTHICAL. A row whose threshold is reached gets colors[0].
            if (rarity >= SkillRarity.EPHEMERAL)
            {
                label.color = DescColorStorage.colors[0];
                text.color = DescColorStorage.colors[0];
            }
            else
            {
                label.color = DescColorStorage.colors[1];
                text.color = DescColorStorage.colors[1];
            }
        }
        if (lines.Length >= 2)
        {
            Utility.Show(desc2,true);
            label = GameUtils.GetComponentInChildrenByName<UILabel>(desc2, "Label");
            text = GameUtils.GetComponentInChildrenByName<UILabel>(desc2, "text");
            label.text = lines[1];
            if (rarity >= SkillRarity.PERFECT)
            {
                label.color = DescColorStorage.colors[0];
                text.color = DescColorStorage.colors[0];
            }
            else
            {
                label.color = DescColorStorage.colors[1];
                text.color = DescColorStorage.colors[1];
            }
        }
        if (lines.Length >= 3)
        {
            Utility.Show(desc3,true);
            label = GameUtils.GetComponentInChildrenByName<UILabel>(desc3, "Label");
            text = GameUtils.GetComponentInChildrenByName<UILabel>(desc3, "text");
            label.text = lines[2];
            if (rarity >= SkillRarity.UNIQUE)
            {
                label.color = DescColorStorage.colors[0];
                text.color = DescColorStorage.colors[0];
            }
            else
            {
                label.color = DescColorStorage.colors[1];
                text.color = DescColorStorage.colors[1];
            }
        }
        if (lines.Length >= 4)
        {
            Utility.Show(desc4,true);
            label = GameUtils.GetComponentInChildrenByName<UILabel>(desc4, "Label");
            text = GameUtils.GetComponentInChildrenByName<UILabel>(desc4, "text");
            label.text = lines[3];
            if (rarity >= SkillRarity.MYTHICAL)
            {
                label.color = DescColorStorage.colors[0];
                text.color = DescColorStorage.colors[0];
            }
            else
            {
                label.color = DescColorStorage.colors[1];
                text.color = DescColorStorage.colors[1];
            }
        }
    }

    private void InitLabels()
    {
        // Collects slots named "1", "2", ... under m_LabelRoot and stops at the first missing
        // name, so slot names must be consecutive; the 1000 only bounds the loop.
        for (int index = 0; index < 1000; ++index)
        {
            Transform barTrans = m_LabelRoot.transform.FindChild((index + 1).ToString());
            if (barTrans == null)
            {
                break;
            }
            ItemLabel itemLabel = new ItemLabel();
            itemLabel.bg = barTrans.GetComponent<UISprite>();
            // Each slot needs a UISprite and a child named Label carrying a UILabel.
            itemLabel.label = itemLabel.bg.gameObject.transform.FindChild("Label").GetComponent<UILabel>();

            m_Labels.Add(itemLabel);
        }
    }

    public void ResetLabels()
    {
        for (int index = 0; index < m_Labels.Count; ++index)
        {
            // Hides every slot; SetGameSkill then shows only the slots it fills.
            m_Labels[index].bg.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// One style tag slot: the background sprite, whose GameObject toggles visibility, and its text
    /// label.
    /// </summary>
    public class ItemLabel
    {
        public UISprite bg;
        public UILabel label;
    }
}
