/*
 * Runs the local player's role information dialog. It fills the child panels with the player's
 * data and shows a 3D model of the player. When the toggle named "Lover" is selected and a lover
 * exists, it shows a pair of models (a copy of the player and the lover) linked by effects
 * instead. Awake adds the proxy components and subscribes to toggle changes and to FriendManager
 * and RoleManager actions. Start looks up the child panels, objects and the 3D view, and creates
 * the player model. Tab changes and lover gain or loss all go through CheckLover(true), which
 * loads the lover's avatar in a coroutine and then calls CheckLover(false) to show the pair.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyRoleInfoPanel : BaseDialogPanel, ILoverProxy, IAvatarShowProxy, ISetRoleInfoProxy
{
    public UIToggleGroup toggleGroup;
    public UIToggle skillToggle;

    private MyAvatarShowProxy avatarProxy;
    private SetRoleInfoProxy  setRoleInfoProxy;
    /// <summary>
    /// Main model of the local player, created once in Start and shown whenever the pair is not.
    /// </summary>
    private Player            player;
    /// <summary>
    /// Second model of the local player, used only in the pair; created lazily in ShowLover and
    /// kept afterwards.
    /// </summary>
    private Player            loverMyPlayer;
    /// <summary>
    /// Lover's model; created in ShowLover and destroyed and nulled by DestroyLover when
    /// FriendManager reports no lover.
    /// </summary>
    private Player            loverPlayer;
    private RolePropertyPanel rolePropertyPanel;
    private BaseRoleInfoPanel baseRoleInfoPanel;
    private RoleSkillListPanel roleSkillListPanel;
    private RoleLoverInfoPanel roleLoverInfoPanel;
    private LoveTokenPanel loveTokenPanel;
    private GameObject loveTab;
    private UIShow3D show3d;
    private GameObject loveTokenObj;
    private RoleInfoProxy roleInfoProxy;
    private GameObject loverObj;
    /// <summary>
    /// Id of effect 102 played between the pair; kept so it can be stopped before a replay and in
    /// HideLover and OnDestroy.
    /// </summary>
    private int  effectId = 0;
    /// <summary>
    /// Static, so every instance of this panel shares it; holds the keepsake effect id, and each
    /// new keepsake effect stops the one stored here first.
    /// </summary>
    public static int loveTokenEffectId = 0;
    
    protected override void Awake()
    {
        base.Awake();
        // avatarProxy.MyPlayerData later supplies the gender and avatar list for both models of
        // the local player.
        avatarProxy    = gameObject.AddComponent<MyAvatarShowProxy>();
        setRoleInfoProxy    = gameObject.AddComponent<SetRoleInfoProxy>();
        roleInfoProxy  = gameObject.AddComponent<RoleInfoProxy>();
        EventDelegate.Add(toggleGroup.OnToggleChange, ToggleChangeHandler);
        // Gaining and losing a lover both end in CheckLover, which reads
        // FriendManager.instance.lover again rather than using the passed value.
        WeakAction.Add<LoverVO>(FriendManager.instance.OnGetLoverAction, CheckLover);
        WeakAction.Add(FriendManager.instance.OnLostLoverAction, CheckLover);
        WeakAction.Add<PlayerPublicInfo>(RoleManager.instance.OnPlayerAvatarChangeAction, PlayerAvatarChangeActionHandler);
    }

    /// <summary>
    /// Installed as skillToggle's validator in Start. Switching the toggle off is always allowed.
    /// Switching it on is allowed only once mission level 10100014 is completed; otherwise dialog
    /// 3001 is created and played, and false rejects the change.
    /// </summary>
    private bool OnVaildateSkill(bool choice)
    {
        if(choice == false) return true;

        if(Singleton<MissionProxy>.instance.IsLevelCompleted(10100014))
        {
            return true;
        }
        else
        {
            SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(3001, null);
            SingletonMonoBehaviour<DialogMananger>.instance.Play(3001, null);
            return false;
        }
    }

    public void SelectLover()
    {
        // CheckLover shows the pair only while the selected toggle's name is "Lover".
        toggleGroup.SelecedIndex = 3;
    }

    /// <summary>
    /// Previews keepsake effect type id at the lover's current keepsake level. It does nothing for
    /// id 0 or when there is no lover. The previous keepsake effect is stopped even if no effect
    /// info is found, so an unknown id leaves none playing.
    /// </summary>
    public void reviewHandler(int id)
    {
        if(id == 0 || FriendManager.instance.lover == null) return;
        int level = FriendManager.instance.lover.loverInfo.nKeepsakeLevel;
        LoveToken.EffectInfo info = Singleton<LoveToken>.instance.getEffectByTypeIdAndLevel(id, level);
        SingletonMonoBehaviour<EffectManager>.instance.StopEffect(loveTokenEffectId);

        if(info != null)
        {
            // Both ends of this effect are loverMyPlayer, whereas ShowLover and
            // RLSChooseKeepsakeSENoti span the player copy and the lover.
            loveTokenEffectId = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(info.effectId, loverMyPlayer.gameObject, loverMyPlayer.gameObject);
        }

        loveTokenPanel.refreshBadgeHandler();
    }

    public void showLoveTokenInfoPanel()
    {
        showLoveToken();
        loveTokenPanel.refreshBadgeHandler();
    }

    public void backLoverHandler()
    {
        // Passing true brings the lover view back after the keepsake view is hidden.
        hideLoveToken(true);
    }

    private void ToggleChangeHandler()
    {
        CheckLover();
    }

    private void CheckLover(LoverVO lover)
    {
        CheckLover();
    }

    private void PlayerAvatarChangeActionHandler(PlayerPublicInfo info)
    {
        // Only changes for the local role id are applied, and only to the pair copy of the player.
        if(info.RoleID == RoleManager.instance.RoleId)
        {
            if(loverMyPlayer != null)
            {
                loverMyPlayer.Wear(info.avatarList, true);
            }
        }
    }

    private void CheckLover()
    {
        // Parameterless form used for toggle changes and the lost-lover action; it always takes
        // the loading path.
        CheckLover(true);
    }

    /// <summary>
    /// Stays true until the first successful lover avatar load, which alone waits an extra 0.5
    /// seconds.
    /// </summary>
    private bool firstShowLover = true;
    /// <summary>
    /// Sends the current lover, possibly null, to both info panels and then picks one of three
    /// cases. With no lover, the lover model is destroyed and the player is shown. With a lover and
    /// the "Lover" toggle selected, the player is hidden and the pair is shown. Otherwise the pair
    /// is hidden, the player is shown and the lover task panel is closed. Example: selecting the
    /// lover tab runs CheckLover(true), which starts GetLoverAvatar; that coroutine then calls
    /// CheckLover(false), which shows the pair.
    /// </summary>
    private void CheckLover(bool needLoad)
    {
        roleLoverInfoPanel.SetLoverInfo(FriendManager.instance.lover);
        baseRoleInfoPanel.SetLoverInfo(FriendManager.instance.lover);

        if(FriendManager.instance.lover == null)
        {
            DestroyLover();
            ShowPlayer();
        }
        else if(toggleGroup.selected.name == "Lover")
        {
            HidePlayer();
            ShowLover(needLoad);
        }
        else
        {
            HideLover();
            ShowPlayer();

            Singleton<LoverTaskPanelProxy>.instance.CloseLoverPanel();
        }
    }

    private void ShowPlayer()
    {
        if(player != null) player.Show();
    }

    private void HidePlayer()
    {
        if(player != null) player.Hide();
    }


    public void showLoveToken()
    {
        // Acts only if Start found the loveToken object; it swaps the lover view for the keepsake
        // view.
        if(loveTokenObj != null)
        {
            loveTokenObj.SetActive(true);
            Utility.Hide(loverObj);
        }
    }

    public void hideLoveToken(bool b = false)
    {
        if(loveTokenObj != null)
        {
            // Clearing reviewId happens on every hide, including the one from HideLover, which
            // leaves the lover view hidden because b defaults to false.
            Singleton<LoveToken>.instance.reviewId = 0;
            loveTokenObj.SetActive(false);
            if(b == true)
                Utility.Show(loverObj);
        }
    }

    private void onClickLoverTab(GameObject btn)
    {
    }

    /// <summary>
    /// Creates the lover model from the lover's gender and the player copy from MyPlayerData, both
    /// only once. HideLover then stops any running effects. The pair is shown with effects only
    /// when both models exist and no load is requested; otherwise the lover's avatar is fetched
    /// first.
    /// </summary>
    private void ShowLover(bool needLoadLoverAvatar = true)
    {
        if(FriendManager.instance.lover != null)
        {
            LoverVO lover = FriendManager.instance.lover;
            if(loverPlayer == null)
            {
                // The friendship gender is cast to uint to match CreatePlayer.
                loverPlayer = EntityManager.instance.CreatePlayer((uint)lover.friendShip.gender, show3d.layer, show3d.target);
                loverPlayer.AutoSetHeight = false;
            }

            if(loverMyPlayer == null)
            {
                loverMyPlayer = EntityManager.instance.CreatePlayer(avatarProxy.MyPlayerData.publicInfo.Gender, show3d.layer, show3d.target);
                loverMyPlayer.AutoSetHeight = false;
                loverMyPlayer.Wear(avatarProxy.MyPlayerData.publicInfo.avatarList, true);
            }

            HideLover();
            if(loverMyPlayer != null && loverPlayer != null && needLoadLoverAvatar == false)
            {
                LoveToken.EffectInfo info = Singleton<LoveToken>.instance.getEffectByTypeIdAndLevel(FriendManager.instance.lover.loverInfo.nKeepsakeSEID, lover.loverInfo.nKeepsakeLevel);
                SingletonMonoBehaviour<EffectManager>.instance.StopEffect(loveTokenEffectId);

                Utility.Show(loverMyPlayer.gameObject);
                Utility.Show(loverPlayer.gameObject);

                if(info != null)
                {
                    loveTokenEffectId = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(info.effectId, loverMyPlayer.gameObject, loverPlayer.gameObject);
                }

                // The previous pair effect is stopped before effectId is overwritten, so it cannot
                // be orphaned.
                SingletonMonoBehaviour<EffectManager>.instance.StopEffect(effectId);
                effectId = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(102, loverMyPlayer.gameObject, loverPlayer.gameObject);
            }
            else
            {
                StartCoroutine(GetLoverAvatar(FriendManager.instance.lover));
            }

        }
    }

    /// <summary>
    /// Waits for RoleManager to fill refData with the lover's public info. It stops silently if no
    /// data came back or if DestroyLover nulled the lover model meanwhile. Otherwise it dresses the
    /// lover model and re-runs CheckLover(false). CheckLover(false) re-checks the lover and the
    /// selected tab, so a tab switched during the wait does not show the pair.
    /// </summary>
    private IEnumerator GetLoverAvatar(LoverVO lover)
    {
        RefData<PlayerPublicInfo> refData = new RefData<PlayerPublicInfo>();
        yield return StartCoroutine(RoleManager.instance.GetRolePublicInfo(lover.loverInfo.loverID, refData));
        if(refData.data != null && loverPlayer != null)
        {
            player.Hide();
            loverPlayer.Wear(refData.data.avatarList, true);
            if(firstShowLover)
            {
                firstShowLover = false;
                yield return new WaitForSeconds(0.5f);
            }
            CheckLover(false);
        }
    }

    private void DestroyLover()
    {
        // Only the lover model is destroyed; the player copy in loverMyPlayer is kept for reuse.
        HideLover();

        if(loverPlayer != null)
        {
            GameObject.Destroy(loverPlayer.gameObject);
            loverPlayer = null;
        }
    }

    private void HideLover()
    {
        if(loverPlayer     != null) loverPlayer.Hide();
        if(loverMyPlayer   != null) loverMyPlayer.Hide();
        // The EffectManager null check lets this run during teardown, when OnDestroy calls it.
        if(loveTokenObj    != null) hideLoveToken();

        if(SingletonMonoBehaviour<EffectManager>.instance != null)
        {
            SingletonMonoBehaviour<EffectManager>.instance.StopEffect(effectId);
            SingletonMonoBehaviour<EffectManager>.instance.StopEffect(loveTokenEffectId);
        }
    }

    private void ShowSelectedAddress()
    {
        // Opens the city picker at the player's current city. A chosen city is saved through
        // setRoleInfoProxy and reported to MissionProxy as a MakeAddress action.
        Singleton<MessageBoxManager>.instance.ShowAddressSelectBox(avatarProxy.MyPlayerData.privateInfo.privateInfo.nCity, (cityId) =>
        {
            setRoleInfoProxy.SetAddress(cityId);
            Singleton<MissionProxy>.instance.sendTaskAction(RALSAVO.PlayerActionDef.MakeAddress, 0);
        });
    }

    public override void Close()
    {
        base.Close();
        // Closes the lover task panel too, as CheckLover does when leaving the lover tab.
        Singleton<LoverTaskPanelProxy>.instance.CloseLoverPanel();
    }

    void Start()
    {
        // Child panels are looked up by object name. Fields read in CheckLover and SetRoleInfo are
        // only assigned here.
        rolePropertyPanel    = GameUtils.GetComponentInChildrenByName<RolePropertyPanel>(gameObject, "RolePropertyPanel");
        baseRoleInfoPanel    = GameUtils.GetComponentInChildrenByName<BaseRoleInfoPanel>(gameObject, "BaseRoleInfoPanel");
        roleSkillListPanel   = GameUtils.GetComponentInChildrenByName<RoleSkillListPanel>(gameObject, "RoleSkillListPanel");
        roleLoverInfoPanel   = GameUtils.GetComponentInChildrenByName<RoleLoverInfoPanel>(gameObject, "RoleLoverInfoPanel");
        loveTokenPanel       = GameUtils.GetComponentInChildrenByName<LoveTokenPanel>(gameObject, "LoveTokenPanel");

        // Find returns null for a missing path, so .gameObject would throw; these hierarchy paths
        // must exist.
        loveTokenObj   = gameObject.transform.Find("InfoPanel/root/loveToken").gameObject;
        loverObj       = gameObject.transform.Find("InfoPanel/root/lover").gameObject;

        loveTab = gameObject.transform.Find("InfoPanel/root/Menu/List/Lover").gameObject;
        UIEventListener.Get(loveTab).onClick += onClickLoverTab;

        show3d = transform.GetComponentInChildren<UIShow3D>();
        // Needs show3d from the line above for its layer and target.
        player = EntityManager.instance.CreatePlayer(avatarProxy.MyPlayerData.publicInfo.Gender, show3d.layer, show3d.target);
        player.Wear(avatarProxy.MyPlayerData.publicInfo.avatarList, true);

        VipPlayerBridge.Get(player.gameObject);

        // Delays the 3D view by 0.3 seconds.
        show3d.DelayShow(0.3f);

        skillToggle.validator = OnVaildateSkill;
    }

    void Update()
    {
    }

    private void OpenWebCamera()
    {
        // Only the Cancle result opens the web camera; any other result does nothing.
        Singleton<MessageBoxManager>.instance.ShowConfirmBox("照相", result => {
            if(result == MessageBoxManager.Result.Cancle)
            {
                Singleton<MessageBoxManager>.instance.ShowWebCamera(null);
            }
        }, "打开相册", "打开相机");
    }

    /// <summary>
    /// Re-dresses the main player model only; the pair copy is updated through
    /// PlayerAvatarChangeActionHandler.
    /// </summary>
    public void SetAvatar(List<uint> avaList)
    {

        if(player != null)
        {
            player.Wear(avaList, true);
        }
    }
    
    /// <summary>
    /// Passes public and private data to each child panel. Each panel is null-checked, so a call
    /// before Start just skips them. The lover and guild name are set only when FriendManager or
    /// GuildProxy has them.
    /// </summary>
    public void SetRoleInfo(PlayerData info)
    {
        PlayerPublicInfo  publicInfo = info.publicInfo;
        PlayerPrivateInfo privateInfo = info.privateInfo;

        if(rolePropertyPanel != null)
        {
            rolePropertyPanel.SetRole(publicInfo);
        }

        if(roleSkillListPanel != null)
        {
            roleSkillListPanel.SetRole(publicInfo);
        }

        if(baseRoleInfoPanel != null)
        {
            baseRoleInfoPanel.SetRole(publicInfo);
            baseRoleInfoPanel.SetPrivateRole(privateInfo);
            if(FriendManager.instance.lover != null)
            {
                baseRoleInfoPanel.SetLoverInfo(FriendManager.instance.lover);
            }
        }

        if(roleLoverInfoPanel != null)
        {
            roleLoverInfoPanel.SetRole(publicInfo);
        }

        if(loveTokenPanel != null)
        {
            loveTokenPanel.SetRoleInfo(publicInfo);
        }
        if(baseRoleInfoPanel != null && Singleton<GuildProxy>.instance.m_MemberInfo != null)
        {
            baseRoleInfoPanel.SetGuildName(Singleton<GuildProxy>.instance.m_MemberInfo.szGuildName);
        }
    }
    /// <summary>
    /// Needs a lover with lover info and both pair models. It writes the new keepsake SE id into
    /// the shared lover info and replaces the keepsake effect at the current keepsake level.
    /// </summary>
    private void RLSChooseKeepsakeSENoti(RALSAVO.RLSChooseKeepsakeSENoti noti)
    {
        if(FriendManager.instance.lover == null || FriendManager.instance.lover.loverInfo == null)
        {
            return;
        }
        if(loverMyPlayer == null) return;
        if(loverPlayer == null) return;

        RALSAVO.LoverInfo loverInfo = FriendManager.instance.lover.loverInfo;
        loverInfo.nKeepsakeSEID = noti.nSEID;
        LoveToken.EffectInfo info = Singleton<LoveToken>.instance.getEffectByTypeIdAndLevel(noti.nSEID, loverInfo.nKeepsakeLevel);
        SingletonMonoBehaviour<EffectManager>.instance.StopEffect(loveTokenEffectId);

        if(info != null)
        {
            loveTokenEffectId = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(info.effectId, loverMyPlayer.gameObject, loverPlayer.gameObject);
        }
    }

    void OnDestroy()
    {
        // Stops both effects while EffectManager still exists, hides the pair and removes the
        // click handler added in Start.
        if(SingletonMonoBehaviour<EffectManager>.instance != null)
        {
            SingletonMonoBehaviour<EffectManager>.instance.StopEffect(effectId);
            SingletonMonoBehaviour<EffectManager>.instance.StopEffect(loveTokenEffectId);
        }

        HideLover();

        if(loveTab != null)
        {
            UIEventListener.Get(loveTab).onClick -= onClickLoverTab;
        }
    }
}
