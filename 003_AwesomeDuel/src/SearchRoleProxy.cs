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

    private void Start()
    {
    }

    /// <summary>
    /// 搜索玩家
    /// </summary>
    public void SearchRole(string key)
    {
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


        // A successful reply is not used yet; only the request is made.
        if (net.error == null)
        {

        }
    }

    /// <summary>
    /// 周围的玩家
    /// </summary>
    public void AroundRole()
    {
    }
    void Update()
    {

    }
}
