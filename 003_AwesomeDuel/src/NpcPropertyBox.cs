/*
 * Tooltip with another player's stats and skills. SetRole writes seven attributes to labels, feeds
 * five of them, scaled against the role's level, into the polygon chart, then calls SetSkills.
 * Skill slots are pooled in skills and reused across calls: the first wraps skillPrefab itself,
 * later ones are clones added under the grid, and slots beyond the current skill count are hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class NpcPropertyBox : UIBaseTooltips
{
    public UILabel IntLabel;
    public UILabel DexLabel;
    public UILabel PerLabel;
    public UILabel ChaLabel;
    public UILabel FeeLabel;
    public UILabel ManLabel;
    public UILabel ManaLabel;

    public UIPolygonProress progress;

    private PlayerPublicInfo mRole;
    public UIGrid gridSkill;
    public GameObject skillRoot;
    public GameObject skillPrefab;

    public List<SkillInfo> skills = new List<SkillInfo>();

    public override void Show ( string text )
    {
        gameObject.SetActive(true);
        mTarget = 1;
        // Resetting and then updating anchors refits the background after the panel becomes
        // active.
        background.ResetAnchors();
        background.UpdateAnchors();
    }

    public override void Hide ()
    {
        gameObject.SetActive(false);
    }

    public void SetRole(PlayerPublicInfo role)
    {
        mRole = role;
        IntLabel.text = mRole.Int.ToString();
        DexLabel.text = mRole.Dex.ToString();
        PerLabel.text = mRole.Per.ToString();
        ChaLabel.text = mRole.Cha.ToString();
        FeeLabel.text = mRole.Fee.ToString();
        ManLabel.text = mRole.Man.ToString();
        ManaLabel.text = mRole.Mana.ToString();

        // Only Int, Dex, Per, Cha and Fee reach the chart. Man and Mana appear only as text.
        progress.progresses = new float[]{ PlayerPublicInfo.GetProgressForValue( mRole.Int, mRole.Level),
                                           PlayerPublicInfo.GetProgressForValue( mRole.Dex, mRole.Level),
                                           PlayerPublicInfo.GetProgressForValue( mRole.Per, mRole.Level),
                                           PlayerPublicInfo.GetProgressForValue( mRole.Cha,mRole.Level),
                                           PlayerPublicInfo.GetProgressForValue( mRole.Fee, mRole.Level),
                                         };


        SetSkills(role.skillInfo);
    }

    /// <summary>
    /// The root needs a UISprite and a child named "icon" with a UITexture.
    /// </summary>
    private void AddSkillGo(GameObject go)
    {
        SkillInfo skill = new SkillInfo();
        skill.root = go;
        skill.raritybk = skill.root.GetComponent<UISprite>();
        skill.icon = skill.root.transform.FindChild("icon").GetComponent<UITexture>();
        skills.Add(skill);
    }

    private void SetSkills(RALSAVO.RoleSkillInfo skillInfo)
    {
        // A null skill list returns early, leaving slots, skillRoot and the grid as they were from
        // the last call.
        if (null == skillInfo)
        {
            return;
        }
        if (skills.Count == 0)
        {
            // Slot 0 is the template object itself, not a clone, so it is shown and rewritten like
            // any other slot.
            AddSkillGo(skillPrefab);
        }
        // Clones until there is one slot per skill: with one slot and four skills, three clones
        // are added. They start inactive and are enabled by the fill loop below; their scale is
        // copied from the template.
        while (skills.Count < skillInfo.arrSkillInfo.Count)
        {
            GameObject skill = NGUITools.AddChild(gridSkill.gameObject, skillPrefab.gameObject);
            skill.transform.localScale = skillPrefab.transform.localScale;
            AddSkillGo(skill);
            skill.gameObject.SetActive(false);
        }
        for (int index = 0; index < skillInfo.arrSkillInfo.Count; ++index)
        {
            // The skill ID and level are cast to int for the icon path lookup.
            string iconpath = GameSkillReader.GetSkillIconPath((int) skillInfo.arrSkillInfo[index].skillID, (int) skillInfo.arrSkillInfo[index].nLevel);
            skills[index].raritybk.spriteName = GameSkillReader.GetSkillRarityIcon(skillInfo.arrSkillInfo[index].rarity);
            NGUIUtil.SetUITexturePath(skills[index].icon, iconpath);
            skills[index].root.SetActive(true);
        }
        // Slots beyond the current count are hidden.
        for (int index = skillInfo.arrSkillInfo.Count; index < skills.Count; ++index)
        {
            skills[index].root.SetActive(false);
        }
        // The whole section is hidden when there are no skills, and the grid is repositioned after
        // slots change visibility.
        skillRoot.SetActive(skillInfo.arrSkillInfo.Count>0);
        gridSkill.Reposition();
    }

    public class SkillInfo
    {
        public GameObject root;
        public UISprite raritybk;
        public UITexture icon;
    }

}
