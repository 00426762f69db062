/*
 * Card for one player on the PK loading screen, holding the widget references that
 * PKGameLoading2Panel fills in plus a pool of skill slots. Awake hides the skill template, the
 * skill row and the dan/option row; SetSkills grows the slot pool from the template as needed and
 * fills one slot per skill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;

public class RoleShortObject : MonoBehaviour
{
    public GameObject rootx;
    public UIShow3D avatar;
    public UISprite bk1;
    public UISprite bk2;
    public UILabel namex;
    public UILabel power;
    public UILabel danceValue;

    public GameObject text2Root;
    public UILabel dan;
    public UILabel option;

    public UISprite shortCut;
    public GameObject loadPos;

    public UITable tablex;

    public UIGrid gridSkill;
    public GameObject skillRoot;
    public GameObject skillPrefab;
    public PlayerPublicInfo roleInfo;

    public class SkillInfo
    {
        public GameObject root;
        public UISprite raritybk;
        public UITexture icon;
    }

    /// <summary>
    /// The template itself becomes slot 0, later slots are clones under gridSkill, and the list
    /// only grows.
    /// </summary>
    public List<SkillInfo> skills = new List<SkillInfo>();

    void Awake()
    {
        skillPrefab.gameObject.SetActive(false);
        skillRoot.SetActive(false);
        text2Root.SetActive(false);
    }

    void AddSkillGo(GameObject go)
    {
        SkillInfo skill = new SkillInfo();
        skill.root = go;
        skill.raritybk = skill.root.GetComponent<UISprite>();
        // Each skill slot needs a UISprite on its root and a child named icon carrying a
        // UITexture.
        skill.icon = skill.root.transform.FindChild("icon").GetComponent<UITexture>();
        skills.Add(skill);
    }

    public void SetSkills(RALSAVO.RoleSkillInfo skillInfo)
    {
		if (null == skillInfo)
		{
            return;
		}
        if (skills.Count == 0)
        {
            AddSkillGo(skillPrefab);
        }

        // New clones start inactive and only slots that receive a skill are switched on; slots
        // beyond the current skill count keep whatever state they had.
        while (skills.Count < skillInfo.arrSkillInfo.Count)
        {
            //add item
            GameObject go = NGUITools.AddChild(gridSkill.gameObject, skillPrefab.gameObject);
            go.transform.localScale = skillPrefab.transform.localScale;
            AddSkillGo(go);
            go.gameObject.SetActive(false);
        }
        for (int i = 0; i < skillInfo.arrSkillInfo.Count; i++)
        {
            string path = GameSkillReader.GetSkillIconPath((int)skillInfo.arrSkillInfo[i].skillID, (int)skillInfo.arrSkillInfo[i].nLevel);
            skills[i].raritybk.spriteName = GameSkillReader.GetSkillRarityIcon(skillInfo.arrSkillInfo[i].rarity);
            NGUIUtil.SetUITexturePath(skills[i].icon, path);
            skills[i].root.gameObject.SetActive(true);
        }
        // The skill row shows only with at least one skill, and the grid is then repositioned
        // around the active slots.
        skillRoot.gameObject.SetActive(skillInfo.arrSkillInfo.Count > 0);
        gridSkill.Reposition();
    }


    public void Repostionx()
    {
        tablex.Reposition();
    }
}
