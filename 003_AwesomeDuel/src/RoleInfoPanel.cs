/*
 * Shows another player's role info. SetRoleInfo stores the public info and fills the panels. It
 * then starts requests for the lover info and the private info and asks RoleInfoProxy for avatar
 * info. SetAvatar creates the player model and a hidden copy for the lover pair. The lover display
 * mirrors MyRoleInfoPanel: CheckLover(true) fetches the lover's avatar, then CheckLover(false)
 * shows the pair with effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

public class RoleInfoPanel : BaseDialogPanel, ILoverProxy, IAvatarShowProxy, IRoleInfoProxy
{
    private Player     player;
    private Player     loverMyPlayer;
    private Player     loverPlayer;
    private PlayerPublicInfo playerInfo;
    private UIShow3D   show3d;
    public UIToggleGroup toggleGroup;
    private RolePropertyPanel  rolePropertyPanel;
    private BaseRoleInfoPanel  baseRoleInfoPanel;
    private RoleLoverInfoPanel roleLoverInfoPanel;
    private RoleInfoProxy proxy;
    /// <summary>
    /// Null until a lover info response arrives with friendship data; while null, only the player
    /// is shown.
    /// </summary>
    private LoverVO lover;
    private int  effectId = 0;
    private int  loveTokenEffectId = 0;

    protected override void Awake()
    {
        base.Awake();
        // LoverProxy is added but not kept in a field.
        proxy = gameObject.AddComponent<RoleInfoProxy>();
        gameObject.AddComponent<LoverProxy>();
    }
    
    void Start()
    {
        EventDelegate.Add(toggleGroup.OnToggleChange, ToggleChangeHandler);
        rolePropertyPanel    = GameUtils.GetComponentInChildrenByName<RolePropertyPanel>(gameObject, "RolePropertyPanel");
        baseRoleInfoPanel    = GameUtils.GetComponentInChildrenByName<BaseRoleInfoPanel>(gameObject, "BaseOtherRoleInfoPanel");
        roleLoverInfoPanel   = GameUtils.GetComponentInChildrenByName<RoleLoverInfoPanel>(gameObject, "RoleLoverInfoPanel");
        show3d = transform.GetComponentInChildren<UIShow3D>();
    }

    /// <summary>
    /// Destroys only the main model; the pair models are left as they are.
    /// </summary>
    public void Clear()
    {
        if(player != null)
        {
            GameObject.Destroy(player.gameObject);
        }
        player = null;
    }
    
    /// <summary>
    /// Needs the panels found in Start. playerInfo is stored first because both coroutines and
    /// SetAvatar read its RoleID and Gender.
    /// </summary>
    public void SetRoleInfo(PlayerPublicInfo info)
    {
        playerInfo = info;

        rolePropertyPanel.SetRole(info);
        baseRoleInfoPanel.SetRole(info);
        roleLoverInfoPanel.SetRole(info);

        StartCoroutine(GetLoverInfo());
        StartCoroutine(GetRolePrivateInfo());
        proxy.GetAvatarInfo();
    }

    private IEnumerator GetLoverInfo()
    {
        var net = new WaitForResp<RLSGetLoverInfoReq, RLSGetLoverInfoResp>(new RLSGetLoverInfoReq() { roleID = playerInfo.RoleID});
        yield return StartCoroutine(net);
        // A lover is built only on success with lover info and friendship present; otherwise the
        // previous value of lover stays.
        if(net.error == null && net.resp.loverInfo != null && net.resp.loverInfo.loverFrindship != null)
        {
            lover = new LoverVO();
            lover.friendShip = net.resp.loverInfo.loverFrindship;
            lover.RoleId = net.resp.loverInfo.loverID;
            lover.loverInfo = net.resp.loverInfo;
            CheckLover(true);
        }
    }

    private void ToggleChangeHandler()
    {
        CheckLover(true);
    }

    /// <summary>
    /// With no lover, or with another toggle selected, the pair is hidden (never destroyed) and the
    /// player shown. With a lover and "Lover" selected, the player is hidden and the pair shown.
    /// </summary>
    private void CheckLover(bool getAvatar = true)
    {
        roleLoverInfoPanel.SetLoverInfo(lover);
        baseRoleInfoPanel.SetLoverInfo(lover);

        if(lover == null)
        {
            HideLover();
            ShowPlayer();
        }
        else if(toggleGroup.selected.name == "Lover")
        {
            HidePlayer();
            ShowLover(getAvatar);
        }
        else
        {
            HideLover();
            ShowPlayer();
        }
    }

    /// <summary>
    /// The player copy exists only after SetAvatar. Until then this always falls to the fetch
    /// coroutine.
    /// </summary>
    private void ShowLover(bool getAvatar = true)
    {
        if(lover != null)
        {
            if(loverPlayer == null)
            {
                loverPlayer = EntityManager.instance.CreatePlayer((uint)lover.friendShip.gender, show3d.layer, show3d.target);
                loverPlayer.AutoSetHeight = false;
            }

            HideLover();
            if(loverMyPlayer != null && loverPlayer != null && getAvatar == false)
            {
                // The keepsake effect plays only for a nonzero keepsake SE id with matching effect
                // info.
                if(lover != null && lover.loverInfo != null && lover.loverInfo.nKeepsakeSEID != 0)
                {
                    LoverInfo loverInfo = lover.loverInfo;
                    LoveToken.EffectInfo info = Singleton<LoveToken>.instance.getEffectByTypeIdAndLevel(loverInfo.nKeepsakeSEID, loverInfo.nKeepsakeLevel);
                    if(info != null)
                        loveTokenEffectId = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(info.effectId, loverMyPlayer.gameObject, loverPlayer.gameObject);
                }

                effectId = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(102, loverMyPlayer.gameObject, loverPlayer.gameObject);
                
                Utility.Show(loverMyPlayer.gameObject);
                Utility.Show(loverPlayer.gameObject);
            }
            else
            {
                StartCoroutine(GetLoverAvatar(lover));
            }
        }
    }
    
    private bool firstShowLover = true;
    /// <summary>
    /// Its lover parameter hides the field of the same name. It stops if no data came back or the
    /// lover model is gone. After CheckLover(false) it delays the 3D view by 0.3 seconds.
    /// </summary>
    private IEnumerator GetLoverAvatar(LoverVO lover)
    {
        RefData<PlayerPublicInfo> refData = new RefData<PlayerPublicInfo>();
        yield return StartCoroutine(RoleManager.instance.GetRolePublicInfo(lover.loverInfo.loverID, refData));
        if(refData.data != null && loverPlayer != null)
        {
            HidePlayer();
            loverPlayer.Wear(refData.data.avatarList, true);
            if(firstShowLover)
            {
                firstShowLover = false;
                yield return new WaitForSeconds(0.5f);
            }
            CheckLover(false);
            show3d.DelayShow(0.3f);
        }
    }

    private void HideLover()
    {
        if(loverPlayer != null) loverPlayer.Hide();
        if(loverMyPlayer != null) loverMyPlayer.Hide();
        // Unlike OnDestroy, this assumes EffectManager exists.
        SingletonMonoBehaviour<EffectManager>.instance.StopEffect(effectId);
        SingletonMonoBehaviour<EffectManager>.instance.StopEffect(loveTokenEffectId);
    }
    
    private void ShowPlayer()
    {
        if(player != null) player.Show();
    }

    private void HidePlayer()
    {
        if(player != null) player.Hide();
    }

    private IEnumerator GetRolePrivateInfo()
    {
        var req = new PDBGetRoleInfoReq();
        // Asks for one role, so only the first entry of arrRolePrivateInfo is read.
        req.nRoleType = 2;
        req.arrRoleID.Add(playerInfo.RoleID);
        var net = new WaitForResp<PDBGetRoleInfoReq, PDBGetRoleInfoResp>(req);
        yield return StartCoroutine(net);
        if(net.error == null)
        {
            PlayerPrivateInfo privateInfo = new PlayerPrivateInfo();
            PlayerData.ParsePrivateInfo(net.resp.arrRolePrivateInfo[0], ref privateInfo);
            baseRoleInfoPanel.SetPrivateRole(privateInfo);
        }
    }

    /// <summary>
    /// Ignored until SetRoleInfo has stored playerInfo. The main model is created once and
    /// re-dressed on every call. The hidden pair copy is created and dressed only on the first call
    /// and not updated later.
    /// </summary>
    public void SetAvatar(List<uint> avaList)
    {
        if(playerInfo == null) return;

        if(player == null)
        {
            player = EntityManager.instance.CreatePlayer(playerInfo.Gender, show3d.layer, show3d.target);
            player.AutoSetHeight = false;
        }
        player.Wear(avaList, true);

        rolePropertyPanel.SetRole(playerInfo);

        VipPlayerBridge.Get(player.gameObject).BindRoleId(playerInfo.RoleID);

        if(loverMyPlayer == null)
        {
            loverMyPlayer = EntityManager.instance.CreatePlayer(playerInfo.Gender, show3d.layer, show3d.target);
            VipPlayerBridge.Get(loverMyPlayer.gameObject).BindRoleId(playerInfo.RoleID);
            loverMyPlayer.AutoSetHeight = false;
            loverMyPlayer.Wear(avaList, true);
            loverMyPlayer.Hide();
        }
    }

    public void TestClick()
    {
        // Fills a five-point chart named "chartProgress" with random values from Random.value,
        // which lie between 0 and 1.
        float[] pro = new float[5];
        for(int i = 0; i < pro.Length; ++i)
        {
            pro[i] = Random.value;
        }

        var polygon = GameUtils.GetComponentInChildrenByName<UIPolygonProress>(gameObject, "chartProgress");
        polygon.progresses = pro;
    }

    void OnDestroy()
    {
        if(SingletonMonoBehaviour<EffectManager>.instance != null)
        {
            SingletonMonoBehaviour<EffectManager>.instance.StopEffect(effectId);
            SingletonMonoBehaviour<EffectManager>.instance.StopEffect(loveTokenEffectId);
        }
    }
}
