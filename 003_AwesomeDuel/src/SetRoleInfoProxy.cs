/*
 * Keeps the role info view in step with the player's data and forwards photo and city edits. Start
 * subscribes to info and avatar changes, which redraw the view only for the player's own role id,
 * and draws it once. A city change sends an update request; on success it stores the city locally
 * and calls UpdateMyRoleInfo.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using alvatro;

/// <summary>
/// 角色信息设置面板
/// </summary>
public class SetRoleInfoProxy : BaseProxy<ISetRoleInfoProxy>
{

    /// <summary>
    /// 构造函数
    /// </summary>
    public SetRoleInfoProxy()
    {
    }

    void Start()
    {
        WeakAction.Add<PlayerPublicInfo>(RoleManager.instance.OnPlayerInfoChangeAction, RoleAvatarChange);
        WeakAction.Add<PlayerPublicInfo>(RoleManager.instance.OnPlayerAvatarChangeAction, RoleAvatarChange);
        RoleInfoUpdate();
    }

    public void SetPhoto(int pic)
    {
        RoleManager.instance.SetMyPic(pic);
    }

    /// <summary>
    /// 设置城市
    /// </summary>
    /// <param name="cityId"></param>
    public void SetAddress(int cityId)
    {
        // An unchanged city sends no request.
        if (cityId == MyPlayerData.privateInfo.privateInfo.nCity)
        {
            return;
        }
        StartCoroutine(SetAddressEnum(cityId));
    }

    System.Collections.IEnumerator SetAddressEnum(int cityId)
    {
        var net = new WaitForResp<RALSAVO.PDBUpdateRolePersonReq, RALSAVO.PDBUpdateRolePersonResp>(new RALSAVO.PDBUpdateRolePersonReq()
        {
            nCity = cityId,
            nRoleID = RoleManager.instance.RoleId,
            nRolePersonType = (int)RALSAVO.RolePersonType.PARTIALRECORDTYPE_UPDATE_CITY,    //更新城市
        });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            // Local data is written only when the reply has no error, so a failed request leaves
            // the old city.
            MyPlayerData.privateInfo.privateInfo.nCity = cityId;
            RoleManager.instance.UpdateMyRoleInfo();
        }

    }



    /// <summary>
    /// 刷新玩家信息
    /// </summary>
    private void RoleInfoUpdate()
    {
        RoleInfoUpdate(RoleManager.instance.myPlayerData);
    }

    private void RoleAvatarChange(PlayerPublicInfo publicInfo)
    {
        // Both subscriptions share this handler, and changes to other roles are ignored.
        if (publicInfo.RoleID == this.MyRoleId)
        {
            this.RoleInfoUpdate(RoleManager.instance.myPlayerData);
        }
    }

    /// <summary>
    /// 刷新玩家信息
    /// </summary>
    private void RoleInfoUpdate(PlayerData data)
    {
        view.SetRoleInfo(data);
    }
}
