/*
 * Adds the RPG layer shared by the RPG-mode panels. Each score row gets a team-coloured
 * background, a mana bar, a skill list, and floating popups for its last score change and last
 * skill. The local player gets two SP bars and a tip. UpdateScoreRender reads the score object
 * bound to the row through UserData, shows its last-change data, then calls ClearLastData.
 * UpdateMySp looks up the local role's score on each call, and UseSp passes the request on to the
 * mode control.
 */
using UnityEngine;
using RALSAVO;

public class RPGGamePlayPanel : NormalGamePlayPanel
{
    public GameObject spTips;
    public SmoothProgressBar sp1Slider;
    public SmoothProgressBar sp2Slider;

    /// <summary>
    /// Null for any mode control that is not an RPGBaseModeControl; UpdateMySp and UseSp both stop
    /// on that.
    /// </summary>
    private RPGBaseModeControl control
    {
        get
        {
            return modeControl as RPGBaseModeControl;
        }
    }

    protected override void Start()
    {
        base.Start();
        ShowSpTip(false);
    }

    protected override void UpdateScoreRender(GameObject go, int rank)
    {
        base.UpdateScoreRender(go, rank);
        if (go == null)
        {
            return;
        }
        RPGGameModeScore score = UserData.Get(go).obj as RPGGameModeScore;
        if (score == null)
        {
            return;
        }

        //set bg
        UISprite bg = GameUtils.GetComponentInChildrenByName<UISprite>(go, "bg");
        if (bg != null)
        {
            // Any team but blue gets the red background.
            if (score.team == Team.Team_Blue)
            {
                bg.spriteName = "blue_team_bg";
            }
            else
            {
                bg.spriteName = "red_team_bg";
            }
        }

        //show mana
        SmoothProgressBar spb = GameUtils.GetComponentInChildrenByName<SmoothProgressBar>(go, "Mana");
        if (spb != null)
        {
            spb.Value = score.manaPercent;
        }

        //update skills
        SelectList list = GameUtils.GetComponentInChildrenByName<SelectList>(go, "skillList");
        if(list)
        {
            // This runs on every render, so the handler is removed before it is added; that keeps
            // exactly one subscription, and removing a handler that is not there does nothing.
            list.OnItemRender -= SkillRenderHandler;
            list.OnItemRender += SkillRenderHandler;
            // The list is rebuilt from score.buffer on each render, with one item per buffer entry
            // keyed by GetBufKey.
            list.Clear();
            foreach (var v in score.buffer)
            {
                list.AddItem(score.GetBufKey(v));
            }
        }

        //show attack effect
        if (score.lastScore != 0)
        {
            GameObject attackEffect = GameUtils.FindGameObjectInChildrenByName(go, "AttackEffect");
            if (attackEffect != null)
            {
                UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(attackEffect, "Label");
                if (label != null)
                {
                    ColorStorage colors = label.GetComponent<ColorStorage>();
                    // The label needs a ColorStorage with at least two colours. A negative int
                    // already formats with its sign, so -15 shows as "-15" in colors[0]; a
                    // positive 15 gets an explicit plus, "+15", in colors[1].
                    if (score.lastScore < 0)
                    {
                        label.text = string.Format("{0}", score.lastScore);
                        label.color = colors.colors[0];
                    }
                    else
                    {
                        label.text = string.Format("+{0}", score.lastScore);
                        label.color = colors.colors[1];
                    }
                }
                UIPlayTween playTween = attackEffect.GetComponent<UIPlayTween>();
                if (playTween != null)
                {
                    playTween.Play(true);
                }
            }
        }

        //show skill effect
        if (score.LastSkillId != 0)
        {
            GameObject skillEffect = GameUtils.FindGameObjectInChildrenByName(go, "SkillEffect");
            if (skillEffect != null)
            {
                UITexture icon = GameUtils.GetComponentInChildrenByName<UITexture>(skillEffect, "Icon");
                UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(skillEffect, "SkillNameLabel");
                ColorStorage colors = label.gameObject.GetComponent<ColorStorage>();
                if (icon != null)
                {
                    SkillRarity rarity = score.GetSkillRarity(score.LastSkillId);
                    if(rarity!=RALSAVO.SkillRarity.NoRarity)
                    {
                        // Colours come in top/bottom pairs per rarity: rarity value 1 uses colors
                        // 0 and 1, and value 2 uses colors 2 and 3. NoRarity falls back to the
                        // Common icon and the first pair. Icon and gradient are set only when an
                        // Icon texture is found.
                        int index = ((int)rarity - 1) * 2;
                        NGUIUtil.SetUITexturePath(icon, GameSkillReader.GetSkillEffectIconPath(rarity));
                        label.gradientTop = colors.colors[index];
                        label.gradientBottom = colors.colors[index + 1];
                    }
                    else
                    {
                        NGUIUtil.SetUITexturePath(icon, GameSkillReader.GetSkillEffectIconPath(SkillRarity.Common));
                        label.gradientTop = colors.colors[0];
                        label.gradientBottom = colors.colors[1];
                    }
                }
                // The skill name comes from GameSkillReader's item for LastSkillId.
                label.text = Singleton<GameSkillReader>.instance.GetItem(score.LastSkillId).name;
                UIPlayTween playTween = skillEffect.GetComponent<UIPlayTween>();
                if (playTween != null)
                {
                    playTween.Play(true);
                }
            }
        }

        // Called last, after both popups have read lastScore and LastSkillId.
        score.ClearLastData();
    }

    protected virtual void UpdateMySp()
    {
       
        if (control == null)
        {
            return;
        }
        RPGGameModeScore score = control.GetRPGScore(RoleManager.instance.RoleId);
        if(score == null)
        {
            return;
        }

        // The spLabel sprite is looked up by name under the panel on every call. It shows sp_1
        // until sp2Percent reaches 1, then sp_2.
        UISprite spLabel = GameUtils.GetComponentInChildrenByName<UISprite>(this.gameObject, "spLabel");
        if (spLabel)
        {
            if(score.sp2Percent < 1)
            {
                spLabel.spriteName = "sp_1";            
            }
            else
            {
                spLabel.spriteName = "sp_2";    
            }
        }

        if (sp1Slider)
        {
            sp1Slider.Value = score.sp1Percent;
        }

        if (sp2Slider)
        {
            sp2Slider.Value = score.sp2Percent;
        }
        
        if(score.sp >= score.maxSp1)
        {
        }
        else
        {
            // Below maxSp1 the tip is hidden.
            ShowSpTip(false);
        }
        
    }

    public virtual void UseSp()
    {
        // Nothing happens when modeControl is not an RPGBaseModeControl.
        if (control)
        {
            control.UseSp();
        }
    }

    public void ShowSpTip(bool visable)
    {
        // A panel without a tip object assigned ignores the call.
        if(spTips == null)
        {
            return;
        }
        if(visable)
        {
            Utility.Show(spTips, true);
        }
        else
        {
            Utility.Hide(spTips);
        }
    }
}
