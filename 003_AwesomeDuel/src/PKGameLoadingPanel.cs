/*
 * Loading screen for a PK match with a single blue and a single red info block, avatar and
 * progress bar. Start fills each side from the players the mode control lists, by team, and
 * subscribes to loading progress. The bar for the side holding the local player or an NPC follows
 * the loading manager, and the other side follows GASLoadPercentNoti messages. With more than one
 * player on a team, each later player overwrites that side's labels and starts another avatar on
 * the same view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class PKGameLoadingPanel : BasePanel
{
    public GameObject blueInfo;
    public GameObject redInfo;

    public SmoothProgressBar blueProgress;
    public SmoothProgressBar redProgress;

    public UIShow3D blueAvatar;
    public UIShow3D redAvatar;

    /// <summary>
    /// The model's avatar parts are queued at high priority and it stays hidden for two seconds
    /// before Show; the team effect is removed when the model is destroyed, if the effect manager
    /// still exists.
    /// </summary>
    IEnumerator Set3dAvatar(UIShow3D show3d, PlayerPublicInfo roleInfo, int animid)
    {
        Player player = EntityManager.instance.CreatePlayer((Gender)roleInfo.Gender, show3d.layer, show3d.target);
        player.Wear(roleInfo.avatarList, true);
        AvatarLoader.SetLoadHighPriority(roleInfo.avatarList);
        int index = EffectManager.instance.PlayEffect(animid, player.gameObject);
        MonoBehaviourAction.Get(player.gameObject).OnDestroyAction = () =>
        {
            if (EffectManager.hasInstance())
            {
                EffectManager.instance.RemoveEffect(index, true);
            }
        };
        show3d.target = player.gameObject;
        player.Hide();

        yield return new WaitForSeconds(2.0f);

        player.Show();
    }

    void SetRoleInfo(GameObject go, PlayerPublicInfo roleInfo)
    {
        // Each info block needs children named RoleNameLabel, DanceValueLabel and property.
        UILabel name = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleNameLabel");
        UILabel dance = GameUtils.GetComponentInChildrenByName<UILabel>(go, "DanceValueLabel");
        name.text = roleInfo.Nick;
        // Shows the raw dance number, not the skill-level description PKGameLoading2Panel uses.
        dance.text = roleInfo.publicInfo.nDance.ToString();
        SetProperty(go, roleInfo);
    }

    void SetProperty(GameObject go, PlayerPublicInfo roleInfo)
    {
        RolePropertyPanel rp = GameUtils.GetComponentInChildrenByName<RolePropertyPanel>(go, "property");
        rp.SetRole(roleInfo);
    }

    void Start()
    {
        RPGBaseModeControl modeControl = (RPGBaseModeControl)(GamePlayManager.instance.modeControl);
        if (modeControl != null)
        {
            PlayerPublicInfo[] allRoleInfo = modeControl.GetAllRoleInfo();
            foreach (PlayerPublicInfo roleInfo in allRoleInfo)
            {
                RPGGameModeScore score = modeControl.GetRPGScore(roleInfo.RoleID);
                if (score.team == Team.TeamRed)
                {
                    SetRoleInfo(redInfo, roleInfo);
                    StartCoroutine(Set3dAvatar(redAvatar, roleInfo, 101));
                }
                else if (score.team == Team.TeamBlue)
                {
                    SetRoleInfo(blueInfo, roleInfo);
                    StartCoroutine(Set3dAvatar(blueAvatar, roleInfo, 100));
                }
            }
        }

        WeakAction.Add<float>(Singleton<LoadingManager>.instance.onProgressChangeAction, this.ProgressHandler);
        ProgressHandler(0f);
    }

    private void ProgressHandler(float p)
    {
        UpdateMyLoadProgress(p);
    }

    /// <summary>
    /// The mode control is queried again on every progress tick. NPC and AI NPC entries, and Role
    /// or DanceRole entries with the local role id, take the manager's progress, going to the blue
    /// bar when their team is blue and to the red bar otherwise.
    /// </summary>
    void UpdateMyLoadProgress(float progress)
    {
        RPGBaseModeControl modeControl = (RPGBaseModeControl)(GamePlayManager.instance.modeControl);
        if (modeControl == null)
        {
            return;
        }
        PlayerPublicInfo[] allRoleInfo = modeControl.GetAllRoleInfo();
        foreach (PlayerPublicInfo roleInfo in allRoleInfo)
        {
            if (roleInfo.roleKey.type == RoleType.Npc ||
                roleInfo.roleKey.type == RoleType.AINpc ||
                ((roleInfo.roleKey.type == RoleType.Role ||
                  roleInfo.roleKey.type == RoleType.DanceRole) &&
                 roleInfo.RoleID == RoleManager.instance.RoleId))
            {
                // Looked up by roleKey here, while Start and GASLoadPercentNoti look up by role
                // id.
                RPGGameModeScore score = modeControl.GetRPGScore(roleInfo.roleKey);
                if (score.team == Team.TeamBlue)
                {
                    this.blueProgress.Value = progress;
                }
                else
                {
                    this.redProgress.Value = progress;
                }
            }
        }
    }

    /// <summary>
    /// The local player's own report is skipped; a role id the mode control returns no score for is
    /// ignored. Otherwise nPercent / 100 goes to that team's bar, e.g. 40 sets 0.4.
    /// </summary>
    void GASLoadPercentNoti(RALSAVO.GASLoadPercentNoti noti)
    {
        if (noti.nRoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            return;
        }
        RPGBaseModeControl modeControl = (RPGBaseModeControl)(GamePlayManager.instance.modeControl);
        if (modeControl == null)
        {
            return;
        }
        RPGGameModeScore score = modeControl.GetRPGScore(noti.nRoleID);
        if (score == null)
        {
            return;
        }
        if (score.team == Team.TeamBlue)
        {
            this.blueProgress.Value = (float)noti.nPercent / 100;
        }
        else
        {
            this.redProgress.Value = (float)noti.nPercent / 100;
        }
    }
}
