/*
 * Request layer for the fate feature. It opens FatePanel once the UI package is loaded and wraps
 * the send, list, refresh and read lot requests in coroutines that call the caller's callback only
 * on success. Sending first builds an asset cost for StoreProxy. After a successful send, it
 * refreshes FateManager's cached base info before calling back. Apart from sendLabel, which starts
 * its own coroutine, the request methods return IEnumerator and must be run with StartCoroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;


public class FateProxy : BaseProxy<IFateProxy>
{
    protected override void Awake()
    {
        base.Awake();
    }

    public static void ShowFatePanel()
    {
        // A missing UI package starts loading and returns, so the panel is not opened on this
        // call.
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.UI))
        {
            SingletonMonoBehaviour<PreLoadManager>.instance.LoadPackage(MultiExternalPackage.UI);
            return;
        }
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<FatePanel>(UIPath.FatePanel, (go) =>
        {
        });
    }

    //登记姻缘
    public void sendLabel(string content, uint level, uint type, long id, Action<RLSTLSendLotResp> backHandler)
    {
        // Level 1 or lower leaves the cost empty. Level 2 adds featherConsume and level 3 adds
        // ivoryConsume, both under AssetFeather; levels above 3 add nothing. For example, level 2
        // with the default featherConsume of 10 gives {AssetFeather: 10}.
        Dictionary<AssetType, int> consumeAssetDic = new Dictionary<AssetType, int>();
        if (level > 1)
        {
            int money, score;
            money = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.Money;
            score = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.Score;
            if (level == 2)
                consumeAssetDic.Add(AssetType.AssetFeather, (int)FateManager.featherConsume);
            else if (level == 3)
                consumeAssetDic.Add(AssetType.AssetFeather, (int)FateManager.ivoryConsume);
        }
        // The send coroutine is started only from the action passed to
        // StoreProxy.CheckEnoughAsset_AndAction.
        if (!StoreProxy.CheckEnoughAsset_AndAction(consumeAssetDic, () =>
        {
            StartCoroutine(sendLabelHandler(content, level, type, id, backHandler));
        })) { return; }

    }

    private IEnumerator sendLabelHandler(string content, uint level, uint type, long id, Action<RLSTLSendLotResp> backHandler)
    {
        RLSTLSendLotReq req = new RLSTLSendLotReq();
        TLInfo info = new TLInfo();
        info.type = type;
        info.content = content;
        info.level = level;
        // An id of 0 means no target, so targetRID stays unset.
        if (id != 0)
            info.targetRID = id;

        req.info = info;
        WaitForResp<RLSTLSendLotReq, RLSTLSendLotResp> net = new WaitForResp<RLSTLSendLotReq, RLSTLSendLotResp>(req);
        yield return StartCoroutine(net);
        RespErrorType? error = net.error;
        if (error == null)
        {
            // With a null backHandler nothing follows a success, not even the FateManager cache
            // refresh.
            if (backHandler != null)
            {
                // FateManager fetches base info and then calls backHandler with this send
                // response.
                StartCoroutine(SingletonMonoBehaviour<FateManager>.instance.getFateBaseInfoHandler(backHandler, net.resp));
            }
        }
    }

    //获取姻缘列表
    public IEnumerator getLabelListHandler(Action<RLSTLGetLotResp> backHandler)
    {
        RLSTLGetLotReq req = new RLSTLGetLotReq();
        WaitForResp<RLSTLGetLotReq, RLSTLGetLotResp> net = new WaitForResp<RLSTLGetLotReq, RLSTLGetLotResp>(req);
        yield return StartCoroutine(net);
        RespErrorType? error = net.error;
        if (error == null)
        {
            if (backHandler != null)
            {
                backHandler(net.resp);
            }
        }
    }

    //刷新姻缘
    public IEnumerator refreshLabelHandler(Action<RLSTLRefreshResp> backHandler)
    {
        RLSTLRefreshReq req = new RLSTLRefreshReq();
        WaitForResp<RLSTLRefreshReq, RLSTLRefreshResp> net = new WaitForResp<RLSTLRefreshReq, RLSTLRefreshResp>(req);
        yield return StartCoroutine(net);
        RespErrorType? error = net.error;
        if (error == null)
        {
            if (backHandler != null)
            {
                backHandler(net.resp);
            }
        }
    }

    //阅读
    public IEnumerator readLabelHandler(long labelId, Action<RLSTLReadLotResp> backHandler)
    {
        RLSTLReadLotReq req = new RLSTLReadLotReq();
        req.id = labelId;
        WaitForResp<RLSTLReadLotReq, RLSTLReadLotResp> net = new WaitForResp<RLSTLReadLotReq, RLSTLReadLotResp>(req);
        yield return StartCoroutine(net);
        RespErrorType? error = net.error;
        if (error == null)
        {
            if (backHandler != null)
            {
                backHandler(net.resp);
            }

            // Runs after the caller's callback, and only when a listener is set on FateManager.
            if (SingletonMonoBehaviour<FateManager>.instance.getLabsInfoHandler != null)
            {
                SingletonMonoBehaviour<FateManager>.instance.getLabsInfoHandler();
            }

        }
    }
}
