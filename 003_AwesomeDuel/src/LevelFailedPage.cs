/*
 * Builds the level-failed screen, which shows how the player compares with a level's recommended
 * values and lists recommended avatar items and skills with shortcuts to equip, buy, rank or find
 * them. InitFaile is the entry point: it looks up the level's guide entry and fills the info
 * labels. It then calls RoleAvatarChange and RoleSkillChange, which filter the recommendations
 * into the avatars and skills fields and resize the two wrap lists. The lists call back into
 * AvatarShow and SkillShow to build each row from those fields. Button handlers and the
 * RoleManager avatar-change event re-run the same refresh methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelFailedPage : MonoBehaviour {
    /// <summary>
    /// Static hooks raised by the continue and play-again buttons; they stay null unless other code
    /// assigns them, and the click handlers check for that.
    /// </summary>
    public static Action<GameObject> Action_Continue;
    public static Action<GameObject> Action_Again;

    public WrapContentImpl<FailAvatarItem> m_Avatars = new WrapContentImpl<FailAvatarItem>();
    public GameObject m_AvatarPutOnAll;
    public GameObject m_SkillPutOnAll;
    public GameObject m_PlayAgain;
    public GameObject m_Continue;
    public int m_AvatarsCount;
    public GameObject m_AvatarPrefab;
    public UIWrapContentEx m_AvatarList;

    public WrapContentImpl<FailSkillItem> m_Skills = new WrapContentImpl<FailSkillItem>();
    public int m_SkillsCount;
    public GameObject m_SkillPrefab;
    public UIWrapContentEx m_SkillList;
    
    public UITable m_RootTable;
    public GameObject m_InfoRoot;
    public GameObject m_AvatarRoot;
    public GameObject m_SkillRoot;

    public UILabel m_Info1;
    public UILabel m_Info2;
    public UILabel m_Info3;

    private List<FailGuideReader.AvatarRecommend> avatars;
    private List<FailGuideReader.SkillRecommend> skills;

    private int m_LevelId;

    void Awake() {
        // Binds each wrap list to its prefab and count before Start runs, so the show callbacks
        // exist before InitFaile resizes the lists.
        this.m_Avatars.Init(this.m_AvatarsCount, this.m_AvatarPrefab, this.m_AvatarList, null, true);
        this.m_Avatars.Action_ShowItems = this.AvatarShow;

        this.m_Skills.Init(this.m_SkillsCount, this.m_SkillPrefab, this.m_SkillList, null, true);
        this.m_Skills.Action_ShowItems = this.SkillShow;
    }

    /// <summary>
    /// Chooses where AvatarShow looks for an item's instance: the AvatarStyleProxy grade set while
    /// true, otherwise ItemProxy's saved items.
    /// </summary>
    bool checkGradeItem = true;

    // Use this for initialization
    void Start() {
        UIEventListener.Get(this.m_AvatarPutOnAll).onClick = (q) => { AvatarPutOnAll(); };
        UIEventListener.Get(this.m_SkillPutOnAll).onClick = (q) => { SkillPutOnAll(); };
        UIEventListener.Get(this.m_PlayAgain).onClick = (q) => { if (Action_Again != null) { Action_Again(q); } };
        UIEventListener.Get(this.m_Continue).onClick = (q) => { if (Action_Continue != null) { Action_Continue(q); } };
        // These are static, so each Start replaces whatever handlers another instance of this page
        // registered before.
        FailAvatarItem.Action_Gain = ItemGain;
        FailAvatarItem.Action_Rank = ItemRank;
        FailAvatarItem.Action_Put = ItemPut;
    }

    void OnEnable() {
        if (SingletonMonoBehaviour<RoleManager>.instance != null) {
            // Subscribes RoleAvatarChange so a change to the player's avatar rebuilds the avatar
            // list; the matching removal happens in OnDestroy.
            WeakAction.Add(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerAvatarChangeAction, RoleAvatarChange);
        }
    }

    void OnDestroy() {
        if (SingletonMonoBehaviour<RoleManager>.instance != null) {
            WeakAction.Remove(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerAvatarChangeAction, RoleAvatarChange);
        }
    }

    /// <summary>
    /// Resets the page to an all-hidden state and clears both lists before the lookup, so a level
    /// with no guide entry shows an empty page with no leftover rows. When stepAvatar is true, the
    /// info section and skill section are skipped, but avatars are still listed.
    /// </summary>
    public void InitFaile(int levelId, int curRateValue, bool stepAvatar) {
        this.gameObject.SetActive(true);
        this.m_InfoRoot.SetActive(false);
        this.m_AvatarRoot.SetActive(false);
        this.m_SkillRoot.SetActive(false);
        avatars = null;
        skills = null;
        FailGuideReader.TInfo info = Singleton<FailGuideReader>.instance.GetItem(levelId);
        if (info == null) {
            return;
        }
        m_LevelId = levelId;
        // The info section appears only if at least one of the three recommended values is set.
        // For example, curRateValue 80 against rateValue 100 formats "80%/100%" with the second
        // colour code, because 80 < 100.
        if (info.manValue != 0 || info.rateValue != 0 || info.levelValue != 0) {
            if (!stepAvatar) {
                RefreshManInfo(info.manValue);
                this.m_Info2.text = string.Format("[{0}]{1}%[-]/{2}%", curRateValue >= info.rateValue ? "0FEC21FF" : "D9342FFF", curRateValue, info.rateValue);
                int level = SingletonMonoBehaviour<RoleManager>.instance.RoleLevel;
                this.m_Info3.text = string.Format("[{0}]LV.{1}[-]/LV.{2}", level >= info.levelValue ? "0FEC21FF" : "D9342FFF", level, info.levelValue);
                this.m_InfoRoot.SetActive(true);
            }
        }
        if (info.avatars.Count > 0) {
            // The event path passes a non-null info and clears this flag, while this direct call
            // with null keeps the value chosen here.
            checkGradeItem = Singleton<AvatarStyleProxy>.instance.lastGradeAvatars != null;
            RoleAvatarChange(null);
        }
        if (info.skills.Count > 0 && !stepAvatar) {
            RoleSkillChange();
        }
        // Runs after every section's visibility is final, so the table lays out only the sections
        // that are active.
        this.m_RootTable.Reposition();
    }

    /// <summary>
    /// Adds the role's base nMan to the nMan of each avatar item, taken from the grade set if it
    /// exists, else from the equipped avatars. For example, a base of 100 plus items of 20 and 30
    /// gives 150, which shows in the unmet colour against a recommendation of 160.
    /// </summary>
    private void RefreshManInfo(int recommandValue) {
        RALSAVO.RoleAttrInfo roleAttrInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.attrInfo;
        int man = roleAttrInfo.nMan;
        if (Singleton<AvatarStyleProxy>.instance.lastGradeAvatars != null) {
            foreach (RALSAVO.AvatarItem avatarItem in Singleton<AvatarStyleProxy>.instance.lastGradeAvatars) {
                man += avatarItem.stItemAttr.nMan;
            }
        } else {
            foreach (RALSAVO.AvatarItem avatarItem in SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.AvatrInfo.arrAvatarItem) {
                man += avatarItem.stItemAttr.nMan;
            }
        }
        this.m_Info1.text = string.Format("[{0}]{1}[-]/{2}", man >= recommandValue ? "0FEC21FF" : "D9342FFF", man, recommandValue);
    }

    /// <summary>
    /// Called by the avatar wrap list for each visible row. It ignores indexes outside the current
    /// avatars list and ids that ItemReader does not know, so those rows are left as they were.
    /// </summary>
    private void AvatarShow(WrapContentImpl<FailAvatarItem> impl, int index, int deIndex) {
        if (avatars == null || index < 0 || index >= avatars.Count) {
            return;
        }
        ItemData itemData = Singleton<ItemReader>.instance.GetItem((uint)avatars[index].avatarId);
        if (itemData == null) {
            return;
        }
        FailAvatarVo vo = new FailAvatarVo();
        vo.id = (uint)avatars[index].avatarId;
        vo.icon = StoreProxy.GetItemIconPath(itemData);
        vo.rarity = StoreProxy.GetItemRaritySpriteEx(itemData.Id);
        ulong id = 0;
        // An id that resolves to no ItemUnit is treated as "not in use". The code then checks
        // whether the player owns the item at all, which decides between the not_have and
        // have_not_put states.
        if (checkGradeItem) {
            id = Singleton<AvatarStyleProxy>.instance.IsGrade_ItemId(avatars[index].avatarId);
        } else {
            id = Singleton<ItemProxy>.instance.IsSaved_ItemId(avatars[index].avatarId);
        }
        RALSAVO.ItemUnit itemUnitOfSaved = Singleton<ItemProxy>.instance.GetItemUnit(id);
        if (itemUnitOfSaved == null) {
            RALSAVO.ItemUnit item = Singleton<ItemProxy>.instance.GetItemUnitByItemID(avatars[index].avatarId, true, false);
            if (item == null) {
                vo.btnSprite = "gain_bk";
                vo.btnLabel = Singleton<StringTableReader>.instance.GetItem("go_gain");
                vo.desc = Singleton<StringTableReader>.instance.GetItem("not_gain");
                vo.statex = FailAvatarState.not_have;
                vo.insId = 0;
            } else {
                vo.btnSprite = "refine_bk";
                vo.btnLabel = Singleton<StringTableReader>.instance.GetItem("go_rank");
                vo.desc = Singleton<StringTableReader>.instance.GetItem("not_put_on");
                vo.statex = FailAvatarState.have_not_put;
                vo.insId = (item != null) ? item.nItemInsID : 0;
            }
        } else {
            vo.btnSprite = "refine_bk";
            vo.btnLabel = Singleton<StringTableReader>.instance.GetItem("go_rank");
            vo.statex = FailAvatarState.puting;
            // A rank of 0 means no rank requirement. Otherwise the string-table format receives
            // the met or unmet colour code, based on the owned instance's nRank, and the required
            // rank.
            if (avatars[index].rank != 0) {
                vo.desc = string.Format(Singleton<StringTableReader>.instance.GetItem("need_rank"), itemUnitOfSaved.nRank >= avatars[index].rank ? "0FEC21FF" : "D9342FFF", avatars[index].rank);
            } else {
                vo.desc = Singleton<StringTableReader>.instance.GetItem("have_owned");
            }
            vo.insId = (itemUnitOfSaved != null) ? itemUnitOfSaved.nItemInsID : 0;
        }
        impl.SetItem(index, vo);
    }

    /// <summary>
    /// Builds one skill row. It uses the player's own rarity for the skill when they have it and
    /// falls back to eCommon when they do not.
    /// </summary>
    private void SkillShow(WrapContentImpl<FailSkillItem> impl, int index, int deIndex) {
        if (skills == null || index < 0 || index >= skills.Count) {
            return;
        }
        GameSkillReader.TInfo skillInfo = Singleton<GameSkillReader>.instance.GetItem(skills[index].skillId, skills[index].level);
        if (skillInfo == null) {
            return;
        }
        RALSAVO.SkillRarity rarity = RALSAVO.SkillRarity.eCommon;
        RALSAVO.SkillInfo skill = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.GetSkill(skills[index].skillId);
        if (skill != null) {
            rarity = skill.rarity;
        }
        string bk =  GameSkillReader.GetSkillRarityIcon(rarity);
        string icon = GameSkillReader.GetSkillIconPath(skills[index].skillId, skills[index].level);

        FailSkillVo vo = new FailSkillVo();
        vo.icon = icon;
        vo.on = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.SkillBeEquip(skillInfo.key.id);
        vo.bk = bk;
        vo.namex = skillInfo.name;
        vo.id = skillInfo.key.id;
        vo.level = skills[index].level;
        impl.SetItem(index, vo);
    }

    /// <summary>
    /// Gathers the recommended skills that are not yet equipped and that the player has at a
    /// nonzero level, and assigns them slot indexes 0, 1, 2 in order. For example, with A already
    /// equipped, B at level 0 and C owned, the result is skill [C] and slot [0], and noSkillCanUse
    /// is set because of B.
    /// </summary>
    private void SkillPutOnAll() {
        if (skills == null || skills.Count == 0) {
            return;
        }
        bool noSkillCanUse = false;
        List<int> skillIdList = new List<int>();
        List<int> slotIndexList = new List<int>();
        for (int i = 0; i < skills.Count; ++i) {
            if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.SkillBeEquip(skills[i].skillId)) {
                continue;
            }
            RALSAVO.SkillInfo skill = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.GetSkill(skills[i].skillId);
            if (skill == null || skill.nLevel == 0) {
                noSkillCanUse = true;
                continue;
            }
            skillIdList.Add(skills[i].skillId);
            slotIndexList.Add(skillIdList.Count - 1);
        }
        // The coroutine is started even when the list is empty. The message appears only when
        // nothing could be equipped and at least one skill was unusable.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(SetUpSkill(skillIdList, slotIndexList));
        if (skillIdList.Count == 0 && noSkillCanUse) {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("skill_canot_use"));
        }
    }

    /// <summary>
    /// Waits for RoleManager's slot update to finish and then refreshes the skill rows. The Unity
    /// null check ends the coroutine early if this page was destroyed while it waited.
    /// </summary>
    IEnumerator SetUpSkill(List<int> skillIds, List<int> indexIds) {
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.SetSkillSlot(skillIds.ToArray(), indexIds.ToArray()));
        if (this == null) {
            yield break;
        }
        RoleSkillChange();
    }

    /// <summary>
    /// Sorts the recommended avatars into two groups: not owned, which go to the quick-buy dialog
    /// with the role's gender, and owned but not saved, which are saved directly. If both groups
    /// are empty, the player is told there is nothing to do.
    /// </summary>
    private void AvatarPutOnAll() {
        if (avatars == null || avatars.Count <= 0) {
            return;
        }

        List<RALSAVO.ItemUnit> itemsBought = new List<RALSAVO.ItemUnit>();
        List<uint> itemsInStoreCanBuy = new List<uint>();
        for (int i = 0; i < avatars.Count; ++i) {
            RALSAVO.ItemUnit itemUnit = Singleton<ItemProxy>.instance.GetItemUnitByItemID(avatars[i].avatarId, false, false);
            if (itemUnit == null) {
                itemsInStoreCanBuy.Add((uint)avatars[i].avatarId);
            } else {
                if (!Singleton<ItemProxy>.instance.IsSaved(itemUnit.nItemInsID)) {
                    itemsBought.Add(itemUnit);
                }
            }
        }

        if (itemsBought.Count != 0) {
            Singleton<StoreProxy>.instance.UpdateSavedAvatars(itemsBought);
        }
        if (itemsInStoreCanBuy.Count != 0) {
            Singleton<StoreProxy>.instance.ShowQuickBuy(itemsInStoreCanBuy, SingletonMonoBehaviour<RoleManager>.instance.RoleGender);
        }
        if (itemsBought.Count == 0 && itemsInStoreCanBuy.Count == 0) {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_buy_avatar"));
        }
    }

    /// <summary>
    /// Reloads the skill recommendations from the guide entry, resizes the list and shows the
    /// section. The put-on-all button is grayed when every skill is already equipped, which
    /// includes an empty list because flag starts true.
    /// </summary>
    private void RoleSkillChange() {
        bool flag = true;
        FailGuideReader.TInfo info = Singleton<FailGuideReader>.instance.GetItem(m_LevelId);
        if (info == null) {
            return;
        }

        skills = info.skills;
        this.m_SkillList.ResetContent(info.skills.Count, true);
        for (int i = 0; i < skills.Count; ++i) {
            flag = flag && SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.SkillBeEquip(skills[i].skillId);
        }
        UIGrayWidget.Get(this.m_SkillPutOnAll).Gray = flag;
        this.m_SkillRoot.gameObject.SetActive(true);
    }

    /// <summary>
    /// Rebuilds the avatar list, keeping only items whose gender bitmask shares a bit with the
    /// role's. For example, with role gender 1, an item with gender 3 is kept (3 &amp; 1 = 1) and
    /// one with gender 2 is dropped.
    /// </summary>
    private void RoleAvatarChange(PlayerPublicInfo info) {
        if (info != null) {
            checkGradeItem = false;
        }
        bool flag = true;
        FailGuideReader.TInfo info2 = Singleton<FailGuideReader>.instance.GetItem(m_LevelId);
        if (info2 == null) {
            return;
        }

        avatars = new List<FailGuideReader.AvatarRecommend>();
        uint gender = SingletonMonoBehaviour<RoleManager>.instance.RoleGender;
        for (int i = 0; i < info2.avatars.Count; ++i) {
            int avatarId = info2.avatars[i].avatarId;
            ItemData itemData = Singleton<ItemReader>.instance.GetItem((uint)avatarId);
            if (itemData == null) {
                continue;
            }
            uint itemGender = itemData.Gender;
            if ((itemGender & gender) == 0) {
                continue;
            }
            avatars.Add(info2.avatars[i]);
            flag = flag && Singleton<ItemProxy>.instance.IsSaved_ItemId(avatarId) != 0;
        }
        // If no recommendation matches the gender, the section stays hidden and the list keeps its
        // old size.
        if (avatars.Count > 0) {
            this.m_AvatarList.ResetContent(avatars.Count, true);
            this.m_AvatarRoot.gameObject.SetActive(true);
            this.m_AvatarList.mScroll.ResetPosition();
            // The button is grayed when every listed avatar already has a saved instance.
            UIGrayWidget.Get(this.m_AvatarPutOnAll).Gray = flag;
        }
    }

    private void ItemGain(uint itemId) {
        Singleton<ItemDropProxy>.instance.ItemDrop(itemId);
    }

    private void ItemRank(ulong insId) {
        Singleton<ItemTipsProxy>.instance.QuickRank(insId);
    }

    /// <summary>
    /// Saves the player's owned instance of the item as a single-item list. Nothing happens if no
    /// owned instance is found.
    /// </summary>
    private void ItemPut(uint itemId) {
        var itemUnit = Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)itemId, true, false);
        if (itemUnit == null) {
            return;
        }
        List<RALSAVO.ItemUnit> items = new List<RALSAVO.ItemUnit> {
            itemUnit
        };
        Singleton<StoreProxy>.instance.UpdateSavedAvatars(items);
    }
}
