/*
 * Lists every skill whose id passes a bit filter, with each skill's level, rarity and upgrade cost
 * for the role given to SetRole, and edits which learned skills sit in up to 15 grooves. SetRole
 * rebuilds the skill rows and, outside edit mode, reloads the grooves from the role's slot data.
 * Both wrap lists then redraw through their render handlers, which attach data objects to widgets
 * via UserData so the click and tooltip handlers can read them back. Groove edits stay local while
 * editState is true, until confirm sends every unlocked groove to RoleManager or cancel reloads
 * from the role.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class RoleSkillListPanel : MonoBehaviour {

    /// <summary>
    /// Row model for the skill list; currentLevel 0 means the role has not learned the skill.
    /// </summary>
    class LearnSkill
    {
        public int skillId;
        public int currentLevel;
    }

    /// <summary>
    /// One groove slot. skillId 0 means empty, index is its position in skillGrooves and the slot
    /// number sent when saving, and isLock is recomputed from the slot count in UpdateGrooves.
    /// </summary>
    public class SkillGroove
    {
        public int skillId = 0;
        public int index;
        public bool isLock = true;
    }

    static readonly int MaxSkillGroove = 15;
    /// <summary>
    /// Item id whose owned count is shown in MyCoinLabel and compared with a skill's LevelUp cost.
    /// </summary>
    static readonly uint UpLevelItemId = 3515;

    PlayerPublicInfo mRole;
    /// <summary>
    /// Starts empty so ListRenderHandler hides every row until SetRole fills it.
    /// </summary>
    LearnSkill[] skills = new LearnSkill[0];

    public StackView stackview;
	public UIWrapContentEx wrap;
    public UIWrapContentEx GrooveWrap;
    public UILabel MyCoinLabel;

    private SkillGroove [] skillGrooves;
    /// <summary>
    /// Skill picked in the list, with 0 meaning nothing is selected; AddSkillInGrooveHandler does
    /// nothing while it is 0.
    /// </summary>
    int currentSelectedSkillId = 0;
    /// <summary>
    /// While true, grooves show add and delete buttons, and SetRole leaves groove assignments
    /// untouched.
    /// </summary>
    bool editState = false;
    public UnityEngine.GameObject editBtn;
    public UnityEngine.GameObject yesBtn;
    public UnityEngine.GameObject cancleBtn;
    public UnityEngine.GameObject editStateGO;

    void Awake() {
        // All grooves are created up front so GrooveRenderHandler can index them by realIndex
        // before any role is set.
        this.skillGrooves = new SkillGroove[MaxSkillGroove];
        for (int i = 0; i < MaxSkillGroove; ++i) {
            this.skillGrooves[i]= new SkillGroove();
            this.skillGrooves[i].index = i;
        }
		this.wrap.onInitializeItem += this.ListRenderHandler;
        this.GrooveWrap.onInitializeItem = this.GrooveRenderHandler;
        UIEventListener.Get(this.editBtn).onClick = this.SetEditStateHandler;
        UIEventListener.Get(this.yesBtn).onClick = ConfirmSkillGrooveHandler;
        UIEventListener.Get(this.cancleBtn).onClick = CancleEditStateHandler;
        // Skill changes for any player arrive here; roleSkillChangeHandler narrows them to the
        // displayed role.
        WeakAction.Add(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerSkillChangeAction, roleSkillChangeHandler);
        // Keeps the coin count current as items change; OnDestroy removes this handler again.
        Singleton<ItemProxy>.instance.ItemChangeHandler += this.CheckCoinLabel;
    }

    void roleSkillChangeHandler( PlayerPublicInfo player)
    {
        // Updates that arrive before the first SetRole are dropped, because there is no role to
        // compare against.
        if (mRole == null)
            return;

        if (player.RoleID == mRole.RoleID)
            SetRole(player);
        
    }

    void SetEditStateHandler(UnityEngine.GameObject go) {
        this.editState = true;
        this.CheckEditStateView();
        // Redraws the groove list so each unlocked groove shows its add or delete button for its
        // current contents.
        this.GrooveWrap.RefreshContent(this.skillGrooves.Length);
    }

    void CancleEditStateHandler(UnityEngine.GameObject go) {
        this.editState = false;
        this.CheckEditStateView();
        // Discards local groove edits by reloading assignments from the role's saved slot data.
        this.UpdateGrooves();
    }

    void ConfirmSkillGrooveHandler(UnityEngine.GameObject go) {
        this.editState = false;
        this.CheckEditStateView();
        // Saving runs as a coroutine, and the grooves are reloaded from role data only after the
        // RoleManager call finishes.
        StartCoroutine(SetSkillsToGroove());
    }

    void CheckEditStateView() {
        if (this.editState == true) {
            Utility.Show(this.editStateGO);
            Utility.Hide(this.editBtn);
        } else {
            Utility.Hide(this.editStateGO);
            Utility.Show(this.editBtn);
        }
    }

    void SkillRenderClickHandler(UnityEngine.GameObject go) {
        LearnSkill skill = UserData.Get(go).obj as LearnSkill;
        // Clicking the skill that is already selected changes nothing, so there is no deselect. A
        // new selection redraws the list so the "selected" highlight moves.
        if (this.currentSelectedSkillId != skill.skillId) {
            this.currentSelectedSkillId = skill.skillId;
            this.wrap.ResetContent(this.skills.Length, false);
        }
    }

    void AddSkillInGrooveHandler(UnityEngine.GameObject go) {
        if (this.currentSelectedSkillId != 0) {
            // Only skills the role has learned may be placed; otherwise a message box reports that
            // the skill is not learned yet.
            if (this.mRole.GetSkill(this.currentSelectedSkillId) == null) {
                Singleton<MessageBoxManager>.instance.ShowMessage("您还没有学习这个技能！");
                return;
            }
            SkillGroove grove = UserData.Get(go).obj as SkillGroove;
            // A skill may sit in at most one groove, so any groove already holding it is emptied
            // first. For example, with skill 7 in groove 2, adding it to groove 5 leaves groove 2
            // at 0 and groove 5 at 7.
            foreach (SkillGroove g in this.skillGrooves) {
                if (this.currentSelectedSkillId == g.skillId)
                    g.skillId = 0;
            }
            grove.skillId = this.currentSelectedSkillId;
            this.GrooveWrap.ResetContent(this.skillGrooves.Length, false);
        }
    }

    IEnumerator SetSkillsToGroove() {
        List<int> skillIds = new List<int>();
        List<int> slots = new List<int>();
        // Builds parallel arrays of skill id and slot index for every unlocked groove, with empty
        // grooves included as id 0; locked grooves are left out. With a slot count of 3 this sends
        // slots [0, 1, 2].
        foreach (SkillGroove skill in this.skillGrooves) {
            if (!skill.isLock) {
                skillIds.Add(skill.skillId);
                slots.Add(skill.index);
            }
        }
        yield return this.StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.SetAllSkillSlot(skillIds.ToArray(), slots.ToArray()));
        this.UpdateGrooves();
    }

    void DeleteSkillInGrooveHandler(UnityEngine.GameObject go) {
        SkillGroove grove = UserData.Get(go).obj as SkillGroove;
        grove.skillId = 0;
        this.GrooveWrap.ResetContent(this.skillGrooves.Length, false);
    }

    void GrooveRenderHandler(UnityEngine.GameObject go, int realIndex, int rowIndex ){
        if (this.skillGrooves == null)
            return ;
        // realIndex maps straight onto skillGrooves, so the wrap must be sized to
        // skillGrooves.Length.
        SkillGroove grove = this.skillGrooves[realIndex];
        UnityEngine.GameObject deleteBtn = GameUtils.FindGameObjectInChildrenByName(go, "DeleteBtn");
        UnityEngine.GameObject addBtn = GameUtils.FindGameObjectInChildrenByName(go, "AddBtn");
        UnityEngine.GameObject skillIcon = GameUtils.FindGameObjectInChildrenByName(go, "SkillIcon");
        UnityEngine.GameObject blankIcon = GameUtils.FindGameObjectInChildrenByName(go, "BlankIcon");
        UnityEngine.GameObject lockIcon = GameUtils.FindGameObjectInChildrenByName(go, "lockIcon");
        UIEventListener.Get(go).onTooltip = this.OnGrooveToolTipsHandler;
        UserData.Get(go).obj = grove;
        // Rows are reused, so every child is hidden first and only the widgets for this groove's
        // state are shown again below.
        Utility.Hide(addBtn);
        Utility.Hide(deleteBtn);
        Utility.Hide(blankIcon);
        Utility.Hide(skillIcon);
        Utility.Hide(lockIcon);

        UIEventListener.Get(addBtn).onClick = this.AddSkillInGrooveHandler;
        // The buttons carry the groove so the add and delete handlers know which groove was
        // clicked.
        UserData.Get(addBtn).obj = grove;

        UIEventListener.Get(deleteBtn).onClick = this.DeleteSkillInGrooveHandler;
        UserData.Get(deleteBtn).obj = grove;

        if (grove.skillId == 0) {
            Utility.Show(blankIcon);
        } else {
            Utility.Show(skillIcon);
            RALSAVO.SkillInfo skill = this.mRole.GetSkill(grove.skillId);
            // If the role no longer has the skill, the icon stays visible but keeps the sprite and
            // texture it had before.
            if (skill != null) {
                UISprite sprite = skillIcon.GetComponent<UISprite>();
                sprite.spriteName = GameSkillReader.GetSkillRarityIcon(skill.rarity);

                UITexture icon = GameUtils.GetComponentInChildrenByName<UITexture>(skillIcon, "Icon");
                NGUIUtil.SetUITexturePath(icon, GameSkillReader.GetSkillIconPath((int)skill.skillID, (int)skill.nLevel));
            }
        }

        // 加锁
        if (grove.isLock) {
            Utility.Show(lockIcon);
        } else {
            // Unlocked grooves show add (when empty) or delete (when filled) only in edit mode;
            // outside it they show just the icon.
            if (this.editState) {
                if (grove.skillId == 0) {
                    Utility.Show(addBtn);
                } else {
                    Utility.Show(deleteBtn);
                }
            }
        }
		
    }

	void ListRenderHandler(UnityEngine.GameObject go, int realIndex, int rowIndex ){
        // The wrap may hold more pooled rows than there are skills, and the surplus rows are
        // hidden.
        if (this.skills.Length > realIndex) {
            Utility.Show(go);
            LearnSkill skill = this.skills[realIndex];
            UIEventListener.Get(go).onClick = this.SkillRenderClickHandler;
            UserData.Get(go).obj = skill;

            GameSkillReader.TInfo info = Singleton<GameSkillReader>.instance.GetItem(skill.skillId);

            UILabel nameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "SkillName");
            nameLabel.text = info.name;
            UILabel levelLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "LevelLabel");

            // Unlearned skills (level 0) are labelled as level 1, the same level their tooltip
            // describes.
            levelLabel.text = (skill.currentLevel == 0) ? "LV.1" : string.Format("LV.{0}", skill.currentLevel );

            UIButton addBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "AddBtn");
            UISprite skillIcon = GameUtils.GetComponentInChildrenByName<UISprite>(go, "SkillIcon");
            UITexture iconSprite = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Icon");
            NGUIUtil.SetUITexturePath(iconSprite, GameSkillReader.GetSkillIconPath(skill.skillId, skill.currentLevel));

            // Data for the next level; null means no further level exists, which hides the upgrade
            // widgets below.
            GameSkillReader.TInfo upLevelSkillInfo = Singleton<GameSkillReader>.instance.GetItem(info.key.id, skill.currentLevel + 1);

            UnityEngine.GameObject upLevelGo = GameUtils.FindGameObjectInChildrenByName(go, "UpLevelGo");

            UIEventListener.Get(go).onTooltip = this.OnSkillToolTipsHandler;
            UserData.Get(go).obj = skill;
            UnityEngine.GameObject selected = GameUtils.FindGameObjectInChildrenByName(go, "selected");
            UnityEngine.GameObject coinSprite = GameUtils.FindGameObjectInChildrenByName(go, "CoinSprite");
            UILabel numLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "GoinLabel");

            UserData.Get(coinSprite).obj = UpLevelItemId;
            ItemTipsBridge.Get(coinSprite);

            if (skill.skillId == this.currentSelectedSkillId) {
                Utility.Show(selected);
            } else {
                Utility.Hide(selected);
            }

            RALSAVO.SkillInfo character = this.mRole.GetSkill(skill.skillId);
            if (character != null) {
                // Rarity comes from the role's own copy of the skill, and unlearned skills fall
                // back to Normal rarity.
                skillIcon.spriteName = GameSkillReader.GetSkillRarityIcon(character.rarity);
            } else {
                skillIcon.spriteName = GameSkillReader.GetSkillRarityIcon( RALSAVO.SkillRarity.Normal );
            }

            if (upLevelSkillInfo != null) {
                Utility.Show(upLevelGo);

                UnityEngine.GameObject disableMask = GameUtils.FindGameObjectInChildrenByName(go, "DisableMask");
                Utility.Hide(disableMask);

                Utility.Show(coinSprite);
                Utility.Show(numLabel.gameObject);
                numLabel.text = upLevelSkillInfo.LevelUp.ToString();

                bool hasItem = Singleton<ItemProxy>.instance.GetItemCountByItemID((int) UpLevelItemId) >= upLevelSkillInfo.LevelUp;

                // The button is disabled when the role is below the required level or owns fewer
                // items than the cost: an empty delegate replaces the click handler and the
                // button's data is cleared. For example, a cost of 5 with 3 items owned grays the
                // button and turns the count red.
                if (upLevelSkillInfo.reqLevel > mRole.Level || !hasItem) {
                    EventDelegate.Set(addBtn.onClick, delegate ()
                    {

                    });
                    UserData.Get(addBtn.gameObject).obj = null;
                    UIGrayWidget.Get(addBtn.gameObject).Gray = true;
                } else {
                    EventDelegate.Set(addBtn.onClick, this.AddClickBtnHandler);
                    UserData.Get(addBtn.gameObject).obj = upLevelSkillInfo;
                    UIGrayWidget.Get(addBtn.gameObject).Gray = false;
                }

                numLabel.color = (hasItem) ? UnityEngine.Color.white : UnityEngine.Color.red;
                // Unlearned skills show a gray icon.
                UIGrayWidget.Get(iconSprite.gameObject).Gray = skill.currentLevel == 0;


                UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(addBtn, "Label");
                // Level 0 labels the button for learning, any other level for upgrading.
                label.text = (skill.currentLevel == 0 ) ? "学习" : "升级";

                // A cost of zero or less hides the coin icon and the count.
                if (upLevelSkillInfo.LevelUp <= 0) {
                    Utility.Hide(coinSprite);
                    Utility.Hide(numLabel.gameObject);
                }
                
            } else {
                Utility.Hide(numLabel.gameObject);
                Utility.Hide(coinSprite);
                Utility.Hide(upLevelGo);
            }

		} else {
            Utility.Hide(go);
        }
    }

    void AddClickBtnHandler() {
        // UIButton.current tells which row's button fired. Its data is the next-level info set by
        // ListRenderHandler, so the request asks for that level.
        GameSkillReader.TInfo info = (GameSkillReader.TInfo)UserData.Get(UIButton.current.gameObject).obj;
        if (info != null) {
            SingletonMonoBehaviour<RoleManager>.instance.LearnSkill(info.key.id, info.level);
        }
    }

    void OnSkillToolTipsHandler(UnityEngine.GameObject go, bool state) {
        UnityEngine.GameObject tipGo = GameUtils.FindGameObjectInChildrenByName(go, "Tips");
        LearnSkill skill = UserData.Get(go).obj as LearnSkill;
        // Unlearned skills show the level 1 tooltip, matching their level label.
        int level = (skill.currentLevel == 0) ? 1 : skill.currentLevel;
        GameSkillReader.TInfo info = Singleton<GameSkillReader>.instance.GetItem(skill.skillId, level);
        if (state ) {
            this.ShowSkillToolTips(go.transform, info);
        } else {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
        }
    }

    void OnGrooveToolTipsHandler(UnityEngine.GameObject go, bool state) {

        SkillGroove grove = UserData.Get(go).obj as SkillGroove;
        RALSAVO.SkillInfo skill = this.mRole.GetSkill(grove.skillId);
        // A groove shows a tooltip only when the role has its skill, and the tooltip uses the
        // role's current level for it; on release the tooltip is hidden whatever the groove holds.
        if (skill != null && state) {
            GameSkillReader.TInfo info = Singleton<GameSkillReader>.instance.GetItem(grove.skillId, (int)skill.nLevel);
            if (info != null) {
                this.ShowSkillToolTips(go.transform, info);
            }
        }
        if (!state) {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
        }
    }

    void ShowSkillToolTips(UnityEngine.Transform trans, GameSkillReader.TInfo skill) {
        SingletonMonoBehaviour<TooltipsManager>.instance.Show(skill);
        SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(trans);
    }

    void UpdateGrooves() {
        // The unlock count comes from the local player's private data in RoleManager, while skill
        // placement below comes from mRole. With a slot count of 4, grooves 0–3 unlock and grooves
        // 4–14 stay locked.
        foreach (SkillGroove grove in this.skillGrooves) {
            grove.skillId = 0;
            if (grove.index < SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.SlotCount) {
                grove.isLock = false;
            } else {
                grove.isLock = true;
            }
        }
        if (this.mRole.skillInfo != null) {
            foreach (RALSAVO.SkillInfo skill in this.mRole.skillInfo.arrSkillInfo) {
                // Skills with slot -1 are not placed, and slot indexes past the 15 grooves are
                // ignored.
                if (skill.nSlotIdex != -1 && this.skillGrooves.Length > skill.nSlotIdex) {
                    this.skillGrooves[skill.nSlotIdex].skillId = (int)skill.skillID;
                }
            }
        }
        this.GrooveWrap.ResetContent(this.skillGrooves.Length, false);
    }

    public void SetRole(PlayerPublicInfo role) {
        this.mRole = role;

        // Grooves are left alone during edit mode so a skill update does not wipe unsaved edits.
        if (!this.editState)
            this.UpdateGrooves();

        List<LearnSkill> learnSkills = new List<LearnSkill>();
        foreach (int key in Singleton<GameSkillReader>.instance.AllSkillIds) {
            RALSAVO.SkillInfo skill = role.GetSkill(key);
            GameSkillReader.TInfo info = Singleton<GameSkillReader>.instance.GetItem(key);
            // 只显示主角技能
            if (info != null && ((info.key.id & 0x0F000000) == 0x01000000)) {
                LearnSkill tempSkill = new LearnSkill();
                tempSkill.skillId = info.key.id;
                // Skills the role lacks get level 0, which marks them as unlearned throughout the
                // list.
                tempSkill.currentLevel = (skill == null) ? 0 : (int)skill.nLevel;
               
                learnSkills.Add(tempSkill);
            }
        }
        this.skills = learnSkills.ToArray();

        if (this.skills.Length == 0) {
            // Stack page 1 is shown when no skill passes the filter, and page 0 otherwise.
            this.stackview.SetIndex(1);
        } else {
            this.stackview.SetIndex( 0 );
        }
        this.wrap.ResetContent(learnSkills.Count, false);
        this.wrap.scrollBar.gameObject.SetActive(true);
        CheckCoinLabel();
    }

    void OnDestroy() {
        Singleton<ItemProxy>.instance.ItemChangeHandler -= this.CheckCoinLabel;
    }

    void CheckCoinLabel() {
        this.MyCoinLabel.text = Singleton<ItemProxy>.instance.GetItemCountByItemID((int)RoleSkillListPanel.UpLevelItemId).ToString();
        // Repositions the table holding the label, since its width can change with the new count.
        NGUIUtil.RepositionTable(this.MyCoinLabel.gameObject);
    }
}
