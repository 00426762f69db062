/*
 * Tracks one pending bottle operation and reacts when the server's reply matches it, and holds the
 * helper types for bottle friends. OperateBottleProxy keeps the last sent request, checks the
 * reply's bottle id against it, then calls the remove callback and updates or closes the bottle
 * panels. ShowBottleQueue collects bottle friends between Begin and End, then hands them to
 * FriendManager and the main bottle panel. TimeComparer orders bottle friends newest first.
 */
using System;
using UnityEngine;
using RALSAVO;
using System.Collections.Generic;

public class OperateBottleProxy
{
    /// <summary>
    /// Only one request is kept: a second SendMsg before the first reply replaces it, and the first
    /// reply then fails the id check and is dropped.
    /// </summary>
    private RLSTBOperaBottleReq _sendReqInfo;

    public Action<UInt64, TreeBottleOperaType> RemoveBottleAction;

    public void SendMsg(RLSTBOperaBottleReq req)
    {
        _sendReqInfo = req;
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
    }

    public void RecvMsg(RLSTBOperaBottleResp resp)
    {
        // A reply with no pending request, or a null reply, is ignored.
        if (null == _sendReqInfo || null == resp)
        {
            return;
        }
        if (_sendReqInfo.bottleId != resp.bottleId)
        {
            Debug.LogWarning("send and response id does not match!");
            return;
        }
        // The operation type is taken from the stored request, not from the response.
        var operaType = (TreeBottleOperaType)_sendReqInfo.operaType;

        switch (operaType)
        {
            case TreeBottleOperaType.ReThrowOutBottle:
                // Only a re-throw shows the operate_result message; opening a bottle does not.
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("operate_result"));
                if (RemoveBottleAction != null)
                {
                    RemoveBottleAction((UInt64)_sendReqInfo.bottleId, operaType);
                }
                var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessengerBottleMain>(UIPath.MessengerBottleMain, false);
                if (null != panel)
                {
                    panel.OnRLSTBOperaBottleResp(resp);
                }

                var replyPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ReplyBottle>(UIPath.ReplyMoodBottle, false);
                if (null != replyPanel)
                {
                    replyPanel.Close();
                }
                break;
            case TreeBottleOperaType.OpenOutBottle:
                if (RemoveBottleAction != null)
                {
                    RemoveBottleAction((UInt64)_sendReqInfo.bottleId, operaType);
                }
                var panel1 = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessengerBottleMain>(UIPath.MessengerBottleMain, false);
                if (null != panel1)
                {
                    panel1.OnRLSTBOperaBottleResp(resp);
                }

                var replyPanel1 = SingletonBehaviour<UIManager>.instance.GetPanelComp<ReplyBottle>(UIPath.ReplyMoodBottle, false);
                if (null != replyPanel1)
                {
                    replyPanel1.Close();
                }

                // Opening a bottle also starts the friend panel, with an empty callback.
                SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.FriendPanel, (go) => 
                {
                });
                break;
        }
        // The pending request is cleared after any matched reply, so a repeated reply for the same
        // bottle is ignored.
        _sendReqInfo = null;
    }
}

public class BottleFriendSimpleInfo : FriendSimpleInfo
{
    public UInt64 BottleId;
}

public class TimeComparer : IComparer<BottleFriendSimpleInfo>
{
    /// <summary>
    /// Sorts newest first. Equal times compare as equal.
    /// </summary>
    public int Compare(BottleFriendSimpleInfo x, BottleFriendSimpleInfo y)
    {
        // A later time sorts first: x with time 5 against y with time 3 returns -1, so x comes
        // before y.
        if (x.time > y.time)
        {
            return -1;
        }
        if (x.time < y.time)
        {
            return 1;
        }
        return 0;
    }
}
public class ShowBottleQueue
{
    public enum OperateType
    {
        Reply = 0,
        OpenFriend = 1,
    }

    enum State
    {
        Idle = 0,
        Started = 1,
    }

    /// <summary>
    /// Begin, End and the single-item Enqueue act only in the right state; a wrong call just logs a
    /// warning.
    /// </summary>
    private State _curState = State.Idle;
    private OperateType _curOperateType;
    public ulong BottleId;
    public ulong ToBeRemovedBottleId;
    private long _bottleFriendId;

    private readonly List<BottleFriendSimpleInfo> _roleIds = new List<BottleFriendSimpleInfo>();

    public void Begin(OperateType type)
    {
        // Begin is ignored while already started and otherwise clears any friends left from
        // before.
        if (_curState == State.Started)
        {
            Debug.LogWarning("already started");
            return;
        }
        _roleIds.Clear();
        _curState = State.Started;
        _curOperateType = type;
    }

    public void Enqueue(BottleFriendSimpleInfo roleId)
    {
        if (_curState != State.Started)
        {
            Debug.LogWarning("not started");
            return;
        }
        _roleIds.Add(roleId);
        // Each single enqueue records that friend's id, so the last one added becomes the friend
        // End may show.
        _bottleFriendId = roleId.friendID;
    }

    public void Enqueue(List<BottleFriendSimpleInfo> friendidList)
    {
        // Unlike the single-item overload, this marks the queue started itself and keeps what is
        // already queued; in Reply mode it skips the recorded friend, so a list of ids 7, 9 with 7
        // recorded adds only 9.
        _curState = State.Started;
        for (int idx = 0; idx < friendidList.Count; idx++)
        {
            BottleFriendSimpleInfo item = friendidList[idx];
            if (_curOperateType == OperateType.Reply)
                if (item.friendID == _bottleFriendId)
                {
                    continue;
                }
            
            _roleIds.Add(item);
        }
    }

    public void End(List<BottleFriendSimpleInfo> friendidList)
    {
        if (_curState != State.Started)
        {
            Debug.LogWarning("not started");
            return;
        }
        if (_roleIds.Count > 0)
        {
            // Friend info and the main panel's bottle count are updated only when at least one
            // friend was collected.
            SingletonMonoBehaviour<FriendManager>.instance.RefreshFriendInfoByInfosWithReplyBottleID(_roleIds);
            var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessengerBottleMain>(UIPath.MessengerBottleMain, false);
            if (null != panel)
            {
                panel.AddMyBottlesFromFriendPanel(_roleIds.Count);
            }
        }
        // FindIndex gives -1 when the recorded friend is not in the list, and then no bottle
        // friend view is shown.
        int index = friendidList.FindIndex(s => s.friendID == _bottleFriendId);

        if (_curOperateType == OperateType.Reply && index >= 0)
        {
            FriendPanel newFriend = SingletonBehaviour<UIManager>.instance.GetPanelComp<FriendPanel>(UIPath.FriendPanel, false);
            if (newFriend != null)
            {
                newFriend.ShowBottleFriend(_bottleFriendId);
            }
        }

        // End always returns the queue to idle once started, whether or not anything was shown.
        _curState = State.Idle;
    }

    public void ResetStateOnError()
    {
        _curState = State.Idle;
    }
}
