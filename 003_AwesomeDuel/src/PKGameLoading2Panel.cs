/*
 * Loading screen for a PK match that lays out a card and a 3D avatar for every player by team and
 * shows one load bar per player. Start builds a RoleShortObject per player from the mode control
 * and sorts it into the blue or red list, RepositionRoles places the cards and starts the avatar
 * coroutines, and only then are the load bars created, because each bar is positioned at its
 * card's loadPos. Bars for the local player and NPC-type entries follow the loading manager, while
 * other players' bars are driven by GASLoadPercentNoti messages. m_Roles and m_Loadings share
 * RoleKey as their key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class PKGameLoading2Panel : BasePanel
{   
    public GameObject m_LeftPos1;
    public GameObject m_LeftPos2;
    public GameObject m_RightPos1;
    public GameObject m_RightPos2;

    public Camera m_RootCamera;

    public GameObject m_Rootx;
    public GameObject m_RolePrefab;

    public GameObject m_LoadingRootx;
    public GameObject m_LoadingPrefab;

    public UIShow3D m_LeftAvatar1;
    public UIShow3D m_LeftAvatar2;
    public UIShow3D m_LeftMiddleAvatar;

    public UIShow3D m_RightAvatar1;
    public UIShow3D m_RightAvatar2;
    public UIShow3D m_RightMiddleAvatar;

    public Camera m_LoadingCamera;

    public UISprite m_VSSprite;

    /// <summary>
    /// Cards by role key; CreateRoleLoading looks a card up here to place its bar, so the card has
    /// to exist first.
    /// </summary>
    Dictionary<RoleKey, RoleShortObject> m_Roles = new Dictionary<RoleKey, RoleShortObject>();
    /// <summary>
    /// Team lists in creation order; RepositionRoles acts only on counts of one or two per team, so
    /// other counts leave the cards unplaced.
    /// </summary>
    List<RoleShortObject> m_BlueRoles = new List<RoleShortObject>();
    List<RoleShortObject> m_RedRoles = new List<RoleShortObject>();

    /// <summary>
    /// Bar widgets by role key, filled by CreateRoleLoading and read by UpdateRoleProgress.
    /// </summary>
    Dictionary<RoleKey, BarInfo> m_Loadings = new Dictionary<RoleKey, BarInfo>();

    public class BarInfo
    {
        public UISprite loadProgress;
        public UILabel valueProgress;
    }
	
    /// <summary>
    /// 创建角色头像
    /// </summary>
    GameObject CreateRoleObj(Team team, PlayerPublicInfo roleInfo)
    {
        RoleShortObject roleObj = null;
        //self
        {
            // Start deactivates m_RolePrefab before this runs, so the clone made under m_Rootx is
            // switched on here.
            GameObject go = NGUITools.AddChild(m_Rootx, m_RolePrefab);
            roleObj = go.GetComponent<RoleShortObject>();
            go.gameObject.SetActive(true);
        }

        if (roleObj == null)
        {
            return null;
        }

        roleObj.roleInfo = roleInfo;

        // The card is added to a team list below whatever TryAddValue does; a team other than blue
        // or red gets no list, no position and no avatar.
        Util.TryAddValue(m_Roles, roleInfo.roleKey, roleObj);

        if (team == Team.TeamBlue)
        {
            m_BlueRoles.Add(roleObj);
        }
        else if (team == Team.TeamRed)
        {
            m_RedRoles.Add(roleObj);
        }

        SetRoleInfo(roleObj, roleInfo);

        return roleObj.gameObject;
    }

    /// <summary>
    /// 创建进度条
    /// </summary>
    void CreateRoleLoading(PlayerPublicInfo roleInfo)
    {
        GameObject go = NGUITools.AddChild(m_LoadingRootx, m_LoadingPrefab);
        if (go == null)
        {
            return;
        }

        BarInfo barInfo = new BarInfo();
        // The bar prefab needs children named progress and value.
        barInfo.loadProgress = go.transform.FindChild("progress").GetComponent<UISprite>();
        barInfo.valueProgress = go.transform.FindChild("value").GetComponent<UILabel>();
        barInfo.valueProgress.text = string.Empty;
        go.gameObject.SetActive(true);

        Util.TryAddValue(m_Loadings, roleInfo.roleKey, barInfo);

        // The card's loadPos is projected from the root camera to screen space and back into the
        // loading camera's world space, so the bar lines up with the card even though two cameras
        // draw them.
        UnityEngine.Vector3 oworld = m_RootCamera.WorldToScreenPoint(m_Roles[roleInfo.roleKey].loadPos.transform.position);
        UnityEngine.Vector3 wtrans = m_LoadingCamera.ScreenToWorldPoint(oworld);
        go.transform.position = wtrans;

        // The local player's bar uses the loading1 sprite and one text colour; every other player
        // gets loading2 and another.
        if (roleInfo.RoleID == RoleManager.instance.RoleId)
        {
            barInfo.loadProgress.spriteName = "loading1";
            barInfo.valueProgress.color = GameUtils.IntToColor(0xfff76aff);
        }
        else
        {
            barInfo.loadProgress.spriteName = "loading2";
            barInfo.valueProgress.color = GameUtils.IntToColor(0x5cd2f9ff);
        }

    }

    /// <summary>
    /// A team of one is centred halfway between its two slots and uses the middle avatar; a team of
    /// two takes slots 1 and 2 with avatars 1 and 2. E.g. slots at x = -300 and -100 put a lone
    /// blue card at x = -200.
    /// </summary>
    void RepositionRoles()
    {
        // Effect ids passed to EffectManager.PlayEffect for each team's avatars;
        // PKGameLoadingPanel uses the same pair.
        const int BlueAnimId = 100;
        const int RedAnimId = 101;

        if (m_BlueRoles.Count == 1)
        {
            m_BlueRoles[0].rootx.transform.localPosition = (m_LeftPos1.transform.localPosition + m_LeftPos2.transform.localPosition) / 2;
            m_BlueRoles[0].avatar = m_LeftMiddleAvatar;
            m_LeftMiddleAvatar.gameObject.SetActive(true);
            StartCoroutine(Set3dAvatar(m_BlueRoles[0].avatar, m_BlueRoles[0].roleInfo, BlueAnimId));

            m_LeftAvatar1.gameObject.SetActive(false);
            m_LeftAvatar2.gameObject.SetActive(false);
        }
        else if (m_BlueRoles.Count == 2)
        {
            m_BlueRoles[0].rootx.transform.localPosition = m_LeftPos1.transform.localPosition;
            m_BlueRoles[1].rootx.transform.localPosition = m_LeftPos2.transform.localPosition;


            m_BlueRoles[0].avatar = m_LeftAvatar1;
            m_BlueRoles[1].avatar = m_LeftAvatar2;
            StartCoroutine(Set3dAvatar(m_BlueRoles[0].avatar, m_BlueRoles[0].roleInfo, BlueAnimId));
            StartCoroutine(Set3dAvatar(m_BlueRoles[1].avatar, m_BlueRoles[1].roleInfo, BlueAnimId));

            m_LeftAvatar1.gameObject.SetActive(true);
            m_LeftAvatar2.gameObject.SetActive(true);
            m_LeftMiddleAvatar.gameObject.SetActive(false);
        }

        if (m_RedRoles.Count == 1)
        {
            m_RedRoles[0].rootx.transform.localPosition = (m_RightPos1.transform.localPosition + m_RightPos2.transform.localPosition) / 2;
            m_RedRoles[0].avatar = m_RightMiddleAvatar;
            m_RightMiddleAvatar.gameObject.SetActive(true);
            StartCoroutine(Set3dAvatar(m_RedRoles[0].avatar, m_RedRoles[0].roleInfo, RedAnimId));

            m_RightAvatar1.gameObject.SetActive(false);
            m_RightAvatar2.gameObject.SetActive(false);
        }
        else if (m_RedRoles.Count == 2)
        {
            m_RedRoles[0].rootx.transform.localPosition = m_RightPos1.transform.localPosition;
            m_RedRoles[1].rootx.transform.localPosition = m_RightPos2.transform.localPosition;

            m_RedRoles[0].avatar = m_RightAvatar1;
            m_RedRoles[1].avatar = m_RightAvatar2;
            StartCoroutine(Set3dAvatar(m_RedRoles[0].avatar, m_RedRoles[0].roleInfo, RedAnimId));
            StartCoroutine(Set3dAvatar(m_RedRoles[1].avatar, m_RedRoles[1].roleInfo, RedAnimId));

            m_RightAvatar1.gameObject.SetActive(true);
            m_RightAvatar2.gameObject.SetActive(true);
            m_RightMiddleAvatar.gameObject.SetActive(false);
        }
    }

    IEnumerator Set3dAvatar(UIShow3D show3d, PlayerPublicInfo roleInfo, int animid)
    {
        // The model is created with the view's layer and target, and its avatar parts are queued
        // at high priority while it stays hidden for two seconds.
        Player player = EntityManager.instance.CreatePlayer((Gender)roleInfo.Gender, show3d.layer, show3d.target);
        player.Wear(roleInfo.avatarList, true);
        AvatarLoader.SetLoadHighPriority(roleInfo.avatarList);
        int index = EffectManager.instance.PlayEffect(animid, player.gameObject);
        // The effect started on the model is removed when the model is destroyed, only if the
        // effect manager still exists at that point.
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

        // After the wait the card's shortCut sprite is hidden, the model is shown and the view's
        // own display is delayed another 0.3 s.
        if (m_Roles.ContainsKey(roleInfo.roleKey))
        {
            m_Roles[roleInfo.roleKey].shortCut.gameObject.SetActive(false);
        }
        player.Show();
        show3d.DelayShow(0.3f);
    }

    protected override void Awake()
    {
        base.Awake();
        RegisterNet();
    }

    void Start()
    {
        // Both prefabs serve as hidden templates; each clone is activated on its own.
        m_RolePrefab.SetActive(false);
        m_LoadingPrefab.gameObject.SetActive(false);
        // If the mode control is null no cards or bars are built, but the progress subscription
        // below still happens.
        RPGBaseModeControl modeControl = (RPGBaseModeControl)(GamePlayManager.instance.modeControl);
        if (modeControl != null)
        {
            PlayerPublicInfo[] allRoleInfo = modeControl.GetAllRoleInfo();
            foreach (PlayerPublicInfo roleInfo in allRoleInfo)
            {
                RPGGameModeScore score = modeControl.GetRPGScore(roleInfo.RoleID);
                var obj = CreateRoleObj(score.team, roleInfo);
            }

            // Cards must be positioned before bars are created, since CreateRoleLoading reads each
            // card's loadPos.
            RepositionRoles();

            foreach (PlayerPublicInfo roleInfo in allRoleInfo)
            {
                CreateRoleLoading(roleInfo);
            }
        }

        WeakAction.Add<float>(Singleton<LoadingManager>.instance.onProgressChangeAction, this.ProgressHandler);
        ProgressHandler(0f);

        // The VS sprite is enabled 0.6 s after Start.
        StartCoroutine(ShowVsSprite(0.6f));
    }

    IEnumerator ShowVsSprite(float delay)
    {
        yield return new WaitForSeconds(delay);
        m_VSSprite.enabled = true;
    }

    private void ProgressHandler(float p)
    {
        UpdateMyLoadProgress(p);
    }

    /// <summary>
    /// Only bars this client loads for itself take this value: NPC, AI NPC and dance-role keys,
    /// plus any key with the local role id; other players are updated from network messages.
    /// </summary>
    void UpdateMyLoadProgress(float progress)
    {
        foreach (var pair in m_Loadings)
        {
            if (pair.Key.type == RoleType.Npc ||
                pair.Key.type == RoleType.AINpc ||
                pair.Key.type == RoleType.DanceRole ||
                pair.Key.roleId == RoleManager.instance.RoleId)
            {
                UpdateRoleProgress(pair.Key, progress);
            } 
        }
    }

    void UpdateRoleProgress(RoleKey role, float progress)
    {
        if (m_Loadings.ContainsKey(role))
        {
            m_Loadings[role].loadProgress.fillAmount = progress;
            m_Loadings[role].valueProgress.text = string.Format("{0}%", (int)(progress * 100));
        }
    }

    /// <summary>
    /// The local player's own report is skipped since the loading manager already drives that bar.
    /// The key is built with RoleType.Role, so only a bar created under a Role key with that id
    /// matches; nPercent is divided by 100, so 75 fills 0.75 and shows 75%.
    /// </summary>
    void GASLoadPercentNoti(RALSAVO.GASLoadPercentNoti noti)
    {
        if (noti.nRoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            return;
        }

        RoleKey roleKey = new RoleKey();
        roleKey.type = RoleType.Role;
        roleKey.roleId = noti.nRoleID;
        UpdateRoleProgress(roleKey, (float)noti.nPercent / 100);
    }

    /// <summary>
    /// Other players' cards get bk1 backgrounds and one name colour pair; the local player's card
    /// gets bk2 and another.
    /// </summary>
    void SetRoleInfo(RoleShortObject go, PlayerPublicInfo roleInfo)
    {
        go.namex.text = roleInfo.Nick;
        go.power.text = roleInfo.publicInfo.nPower.ToString();
        go.danceValue.text = Singleton<DanceSkillReader>.instance.GetDesc((DanceSkillLevel)roleInfo.publicInfo.nDance);
        if (roleInfo.RoleID != RoleManager.instance.RoleId)
        {
            go.bk1.spriteName = "bk1";
            go.bk2.spriteName = "bk1";
            go.namex.color = GameUtils.IntToColor(0xfffdffff);
            go.namex.effectColor = GameUtils.IntToColor(0x845cdbff);
        }
        else
        {
            go.bk1.spriteName = "bk2";
            go.bk2.spriteName = "bk2";
            go.namex.color = GameUtils.IntToColor(0xb33a00ff);
            go.namex.effectColor = GameUtils.IntToColor(0xe39d2aff);
        }

        // Outside Team and Suvive modes the card lists skills; in those two modes a match-sourced
        // game shows dan grade and option from attrInfo instead, left blank when attrInfo is null.
        var gameinfo = GamePlayManager.instance.mGameInfo;
        if (gameinfo.gameMode != GamePlayMode.Team && gameinfo.gameMode != GamePlayMode.Suvive)
        {
            go.SetSkills(roleInfo.skillInfo);
        }
        else if (gameinfo != null && gameinfo.source == GameSource.eMatch)
        {
            go.text2Root.SetActive(true);
            go.dan.text = roleInfo.attrInfo != null ? AmusementCenterManager.GetGradeStr2(roleInfo.attrInfo.nDan) : string.Empty;
            go.option.text = roleInfo.attrInfo != null ? roleInfo.attrInfo.nOption.ToString() : string.Empty;
        }
        // The table is repositioned last so it lays out whichever rows were just enabled.
        go.Repostionx();
    }

}
