/*
 * Caches the local player's fate data: own and partner label ids, lot times, refresh and read
 * counts, item costs and lot infos. It refreshes all of this from RLSTLPlayerBaseInfoReq
 * responses. setLabel sends a label change only when either list differs from the cache, then
 * updates the cache and notifies OnMyLabelsUpdateAction listeners. Three getFateBaseInfoHandler
 * overloads fetch the same data and differ only in how they return it: a callback that gets a
 * send-lot response, a callback that gets the base-info response, or RefData holders for any role.
 * getTextLength gives a width count for text layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;


//姻缘管理器
public class FateManager : NetSingletonMonoBehaviour<FateManager>
{
    /// <summary>
    /// Defaults that each successful base-info fetch overwrites; FateProxy.sendLabel reads them
    /// when building the cost.
    /// </summary>
    public static uint featherConsume = 10;
    public static uint ivoryConsume = 20;

    /// <summary>
    /// 标签字体最小值
    /// </summary>
    public static uint MIN_FONTSIZE = 12;

    /// <summary>
    /// 标签字体最大值
    /// </summary>
    public static uint MAX_FONTSIZE = 100;

    /// <summary>
    /// The fetch handlers replace myList and loverList with new lists, while setLabel clears and
    /// refills them in place. So an outside reference sees setLabel changes but not fetched ones.
    /// </summary>
    public List<uint> myList = new List<uint>();
    public List<uint> loverList = new List<uint>();
    public List<TLLotTime> lotTimes = new List<TLLotTime>();
    public uint refreshNum;
    public uint readNum;

    public Action getLabsInfoHandler;//获取标签列表

    /// <summary>
    /// Assigned straight from the response, without copying.
    /// </summary>
    public List<TLInfo> infos;

    /// <summary>
    /// Executed through WeakAction.Execute after each successful setLabel request.
    /// </summary>
    public List<Action> OnMyLabelsUpdateAction = new List<Action>();//本人标签修改或者设置

    public Action<RLSTLPlayerBaseInfoResp> getPlayerBaseInfoBackHandler;//信息界面的获取玩家信息回调

    public void setLabel(List<uint> _myList, List<uint> _loverList)
    {
        StartCoroutine(setLabelHandler(_myList, _loverList));
    }

    private IEnumerator setLabelHandler(List<uint> _myList, List<uint> _loverList)
    {
        // No request is sent, and no listener is notified, when both lists already match the
        // cache.
        if (checkListHandler(_myList, SingletonMonoBehaviour<FateManager>.instance.myList) || checkListHandler(_loverList, SingletonMonoBehaviour<FateManager>.instance.loverList))
        {
            RLSTLSetLabelReq req = new RLSTLSetLabelReq();
            req.myLabels.AddRange(_myList);
            req.loverLabels.AddRange(_loverList);
            WaitForResp<RLSTLSetLabelReq, RLSTLSetLabelResp> net = new WaitForResp<RLSTLSetLabelReq, RLSTLSetLabelResp>(req);
            yield return StartCoroutine(net);
            RespErrorType? error = net.error;
            // The cache changes only on success; a failed request leaves the old labels.
            if (error == null)
            {
                myList.Clear();
                myList.AddRange(_myList);
                loverList.Clear();
                loverList.AddRange(_loverList);
                WeakAction.Execute(OnMyLabelsUpdateAction);
            }
        }
    }

    //查看队伍当中，有没有改变的标签
    private bool checkListHandler(List<uint> _listOne, List<uint> _listTwo)
    {
        bool isEquel = false;
        if (_listOne.Count != _listTwo.Count) isEquel = true;
        else
        {
            for (int i = 0; i < _listOne.Count; i++)
            {
                if (_listTwo.Count > 0)
                {
                    if (_listTwo.IndexOf(_listOne[i]) == -1)
                    {
                        isEquel = true;
                        break;
                    }
                }
            }
        }

        return isEquel;
    }

    /// <summary>
    /// Used after sending a lot. It refreshes the cache and then passes the original send-lot
    /// response, not the base info, to backFresh. On failure the callback is skipped.
    /// </summary>
    public IEnumerator getFateBaseInfoHandler(Action<RLSTLSendLotResp> backFresh = null, RLSTLSendLotResp resp = null)
    {
        RLSTLPlayerBaseInfoReq req = new RLSTLPlayerBaseInfoReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        WaitForResp<RLSTLPlayerBaseInfoReq, RLSTLPlayerBaseInfoResp> net = new WaitForResp<RLSTLPlayerBaseInfoReq, RLSTLPlayerBaseInfoResp>(req);
        yield return StartCoroutine(net);
        RespErrorType? error = net.error;
        if (error == null)
        {
            SingletonMonoBehaviour<FateManager>.instance.myList = new List<uint>(net.resp.myLabels.ToArray());
            SingletonMonoBehaviour<FateManager>.instance.loverList = new List<uint>(net.resp.loverLabels.ToArray());
            SingletonMonoBehaviour<FateManager>.instance.lotTimes = new List<TLLotTime>(net.resp.lotTimes.ToArray());
            SingletonMonoBehaviour<FateManager>.instance.refreshNum = net.resp.refreshNum;
            SingletonMonoBehaviour<FateManager>.instance.readNum = net.resp.readNum;
            featherConsume = net.resp.featherConsume;
            ivoryConsume = net.resp.ivoryConsume;
            infos = net.resp.infos;
            if (backFresh != null)
            {
                backFresh(resp);
            }

        }
    }

    /// <summary>
    /// 信息界面专用
    /// </summary>
    /// <param name="back"></param>
    /// <returns></returns>
    public IEnumerator getFateBaseInfoHandler(Action<RLSTLPlayerBaseInfoResp> back)
    {
        RLSTLPlayerBaseInfoReq req = new RLSTLPlayerBaseInfoReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        WaitForResp<RLSTLPlayerBaseInfoReq, RLSTLPlayerBaseInfoResp> net = new WaitForResp<RLSTLPlayerBaseInfoReq, RLSTLPlayerBaseInfoResp>(req);
        yield return StartCoroutine(net);
        RespErrorType? error = net.error;
        if (error == null)
        {
            SingletonMonoBehaviour<FateManager>.instance.myList = new List<uint>(net.resp.myLabels.ToArray());
            SingletonMonoBehaviour<FateManager>.instance.loverList = new List<uint>(net.resp.loverLabels.ToArray());
            SingletonMonoBehaviour<FateManager>.instance.lotTimes = new List<TLLotTime>(net.resp.lotTimes.ToArray());
            SingletonMonoBehaviour<FateManager>.instance.refreshNum = net.resp.refreshNum;
            SingletonMonoBehaviour<FateManager>.instance.readNum = net.resp.readNum;
            featherConsume = net.resp.featherConsume;
            ivoryConsume = net.resp.ivoryConsume;
            infos = net.resp.infos;
            if (back != null)
            {
                back(net.resp);
            }
        }

    }

    /// <summary>
    /// 专门为mydata考虑。。。。用指针的方式返回参数
    /// </summary>
    public IEnumerator getFateBaseInfoHandler(long roleId, RefData<List<uint>> myList, RefData<List<uint>> loverList)
    {
        RLSTLPlayerBaseInfoReq req = new RLSTLPlayerBaseInfoReq();
        req.nRoleID = roleId;
        WaitForResp<RLSTLPlayerBaseInfoReq, RLSTLPlayerBaseInfoResp> net = new WaitForResp<RLSTLPlayerBaseInfoReq, RLSTLPlayerBaseInfoResp>(req);
        yield return StartCoroutine(net);
        RespErrorType? error = net.error;
        if (error == null)
        {
            //同步姻缘个人数据，信物管理界面使用
            if (roleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                SingletonMonoBehaviour<FateManager>.instance.myList = new List<uint>(net.resp.myLabels.ToArray());
                SingletonMonoBehaviour<FateManager>.instance.loverList = new List<uint>(net.resp.loverLabels.ToArray());
                SingletonMonoBehaviour<FateManager>.instance.lotTimes = new List<TLLotTime>(net.resp.lotTimes.ToArray());
                SingletonMonoBehaviour<FateManager>.instance.refreshNum = net.resp.refreshNum;
                SingletonMonoBehaviour<FateManager>.instance.readNum = net.resp.readNum;
                featherConsume = net.resp.featherConsume;
                ivoryConsume = net.resp.ivoryConsume;
                infos = net.resp.infos;
            }

            myList.data = net.resp.myLabels;
            loverList.data = net.resp.loverLabels;
        }
        else
        {
            myList.data = new List<uint>();
            loverList.data = new List<uint>();
        }

    }

    /// <summary>
    /// On success backHandler runs first, then a base-info refresh starts without a callback.
    /// </summary>
    public IEnumerator modifyLabelHandler(long id, string content, Action backHandler = null)
    {
        RLSTLModifyLotReq req = new RLSTLModifyLotReq();
        req.id = id;
        req.content = content;
        WaitForResp<RLSTLModifyLotReq, RLSTLModifyLotResp> net = new WaitForResp<RLSTLModifyLotReq, RLSTLModifyLotResp>(req);
        yield return StartCoroutine(net);
        RespErrorType? error = net.error;
        if (error == null)
        {
            if (backHandler != null)
            {
                backHandler();
            }
            // Started, not awaited, so the cache is still stale when backHandler runs.
            StartCoroutine(getFateBaseInfoHandler());
        }

    }

    /// <summary>
    /// scrollView计算文本长度
    /// </summary>
    /// <param name="textStr">文本</param>
    /// <returns></returns>
    public int getTextLength(string textStr)
    {
        int count = 0;
        for (int i = 0; i < textStr.Length; i++)
        {
            byte[] byteLen = System.Text.Encoding.Default.GetBytes(textStr.Substring(i, 1));
            if (byteLen.Length > 1)
            {
                count = count + 2;
            }
            else
            {
                count++;
            }
        }
        return count;
    }

}
