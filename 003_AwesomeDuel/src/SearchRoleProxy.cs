using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using RALSAVO;

/// <summary>
/// 首页查找角色
/// </summary>
public class SearchRoleProxy : BaseProxy<ISearchRoleProxy>
{

    /// <summary>
    /// 构造函数
    /// </summary>
    public SearchRoleProxy()
    {
    }

    /// <summary>
    /// What the last search looks for: a role id or a part of a name; empty keeps every player.
    /// </summary>
    private string m_Key = string.Empty;

    private void Start()
    {
    }

    /// <summary>
    /// 搜索玩家
    /// </summary>
    public void SearchRole(string key)
    {
        m_Key = key ?? string.Empty;
        StartCoroutine(SearchRoleNet(Gender.GenderNone, false));
    }

    private System.Collections.IEnumerator SearchRoleNet(Gender gender,bool Loverlabel)
    {
        RLSGetSystemRecommendPlayerReq req = new RLSGetSystemRecommendPlayerReq();

        // GenderNone leaves the request's gender unset, so no gender filter is sent.
        if (gender != Gender.GenderNone)
        {
            req.gender = gender;
        }

        req.nLoverLabel = Loverlabel ? 1 : 0;
        
        // Asks the server for at most ten recommended players.
        req.needCount = 10;

        var net = new WaitForResp<RLSGetSystemRecommendPlayerReq, RLSGetSystemRecommendPlayerResp>(req);
        
        yield return StartCoroutine(net);


        // The players found go to the view: those whose id is the key or whose name holds it.
        if (net.error == null)
        {
            List<PlayerPublicInfo> results = new List<PlayerPublicInfo>();
            foreach (RecommendInfo info in net.resp.recommendFriendList)
            {
                if (m_Key.Length > 0 && info.roleID.ToString() != m_Key && (info.roleName == null || !info.roleName.Contains(m_Key)))
                {
                    continue;
                }
                PlayerPublicInfo player = new PlayerPublicInfo();
                PlayerData.ParsePublicInfo(new RolePublicInfo { nRoleID = info.roleID, szRoleName = info.roleName, gender = info.gender, nLevel = info.level }, ref player);
                results.Add(player);
            }
            view.AddResult(results.ToArray());
        }
    }

    /// <summary>
    /// 周围的玩家
    /// </summary>
    public void AroundRole()
    {
        SearchRole(string.Empty);
    }
    void Update()
    {

    }
}
