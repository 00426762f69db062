/*
 * Tracks badge counts by integer type and pushes them to every RedPoint registered for that type.
 * SetPointInfo stores a count, updates that type's RedPoints, and then recomputes parent badges.
 * Any parent in AddUpRedPoints whose child array holds the type gets the sum of its children, set
 * through SetPointInfo again, so counts climb through nested parents. Types 301–599 are also
 * attached as children of ActivityPoint. Badge prefabs are loaded on first request and cached.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;

public class RedpointProxy : Singleton<RedpointProxy>
{
    /// <summary>Badge of the share (wish-star exchange) page: its type plus EActivityRechangeAct * 100.</summary>
    public enum RedpointType { SHAREACHIEVEMENT = (int)PointTypeKey.activity1 + (int)RALSAVO.ActivityNetType.NET_EACTIVITY_SHARE }
    /// <summary>
    ///key 红点类型   value 所有的红点物体
    /// </summary>
    public Dictionary<int, List<RedPoint>> pointList;
    /// <summary>
    /// key 红点类型  value 红点数量
    /// </summary>
    public Dictionary<int, int> pointnum;


    //1级按钮类型（需要展开）：key 对应1级红点类型;value 代表对应的子红点类型列表
    public Dictionary<PointTypeKey, int[]> AddUpRedPoints = new Dictionary<PointTypeKey, int[]>();

    //红点预制体
    public GameObject RedPointTemp;
    //活动界面New标记
    public GameObject NewPointTemp;

    public RedpointProxy()
    {

        pointList = new Dictionary<int, List<RedPoint>>();
        pointnum = new Dictionary<int, int>();

        // Seeded parents: Welfare sums types 14, 31 and 2, Friend sums 21 and 20, and System sums
        // 2. Type 2 therefore counts toward both Welfare and System.
        Util.TryAddValue(AddUpRedPoints, PointTypeKey.Welfare, new int[] { 14, 31, 2 });
        Util.TryAddValue(AddUpRedPoints, PointTypeKey.Friend, new int[] { 21, 20 });
        Util.TryAddValue(AddUpRedPoints, PointTypeKey.System, new int[] { 2 });
    }

    public void Register(int eEventType, RedPoint obj)
    {
        if (pointList.ContainsKey(eEventType))
        {
            // The list is copied and the copy replaces the stored one, so a list taken out earlier
            // is never changed in place.
            List<RedPoint> newlist = new List<RedPoint>(pointList[eEventType].ToArray());
            newlist.Add(obj);
            pointList[eEventType] = newlist;
        }
        else
        {
            List<RedPoint> newlist = new List<RedPoint>();
            newlist.Add(obj);
            pointList.Add(eEventType, newlist);
        }
    }

    public void UnRegister(int eEventType, RedPoint obj)
    {
        if (pointList.ContainsKey(eEventType))
        {
            List<RedPoint> newlist = new List<RedPoint>(pointList[eEventType].ToArray());
            newlist.Remove(obj);
            // Empty lists are removed, so ContainsKey only holds for types that still have at
            // least one RedPoint.
            if (newlist.Count != 0)
            {
                pointList[eEventType] = newlist;
            }
            else
                pointList.Remove(eEventType);
        }
    }

    private void AddPoint(int type,int num)
    {
        // Types 301–599 join ActivityPoint's children. For example, RandGiftProxy's 412 is added
        // once, and ActivityPoint then shows the sum of all its activity badges.
        if (type > 300 && type < 600)
        {
            UpdateAddUpRedPoint(PointTypeKey.ActivityPoint, type);
        }
    }

    public void SetPointInfo(int type, int num)
    {
        if (pointnum.ContainsKey(type))
        {
            pointnum[type] = num;
        }
        else
        {
            
            pointnum.Add(type, num);
        }
        if (pointList.ContainsKey(type))
        {
            // The loop runs over a copy, so a RedPoint that registers or unregisters during its
            // update does not disturb the loop.
            List<RedPoint> newpointlist = new List<RedPoint>(pointList[type].ToArray());
            foreach (var point in newpointlist)
            {
                point.SetPointInfo(num);
            }
        }
        AddPoint(type, num);
        // The int is cast only for the call; CalculatePointCount compares it back as an int
        // against each child array.
        CalculatePointCount((PointTypeKey)type);
    }

    private void CalculatePointCount(PointTypeKey type)
    {
        foreach (var pair in AddUpRedPoints)
        {
            // Example: SetPointInfo(14, 3) with 31 at 1 and 2 at 0 sets Welfare to 4. That call
            // recomputes any parent that lists Welfare in turn. A parent listed among its own
            // children is left out of its own sum.
            if (Array.IndexOf(pair.Value, (int)type) != -1)
            {
                int num = 0;
                foreach (var value in pair.Value)
                {
                    if (value != (int)pair.Key)
                        num += GetPointNum(value);
                }

                SetPointInfo((int)pair.Key, num);
            }
        }
    }
    /// <summary>
    /// 得到红点数量
    /// </summary>
    /// <param name="type">类型</param>
    /// <returns></returns>
    public int GetPointNum(int type)
    {
        int num = 0;
        // A type never set counts as 0.
        if (pointnum != null && pointnum.ContainsKey(type))
        {
            num = Singleton<RedpointProxy>.instance.pointnum[type];
        }
        return num;
    }
    public void ActivityPointRed(int key, uint num)
    {
        // The unsigned count is cast to int before it is stored.
        Singleton<RedpointProxy>.instance.SetPointInfo(key, (int)num);
    }
    /// <summary>
    /// 加载红点
    /// </summary>
    /// <param name="Type"></param>
    /// <returns></returns>
    public GameObject GetLockType(PointType Type)
    {
        // Both red-point types share one cached prefab, loaded once. Types without a case return
        // RedPointTemp without loading it, so they get null until a red point has been requested.
        switch (Type)
        {
            case PointType.redpoint:
            case PointType.MailRedPoint:
                if (RedPointTemp == null)
                {
                    RedPointTemp = Singleton<ResourceManager>.instance.LoadForFile<UnityEngine.Object>("assets/customassets/ui/comps/ RedPoint", "RedPoint") as GameObject;                    
                }
                return RedPointTemp;
            case PointType.NewStoreNotic:
                if (NewPointTemp == null)
                {
                    NewPointTemp = Singleton<ResourceManager>.instance.LoadForFile<UnityEngine.Object>("assets/customassets/UI/NewPoint", "NewPoint") as GameObject;
                }
                return NewPointTemp;
            default:
                return RedPointTemp;
        }
    }

    /// <summary>
    /// 注册1级红点
    /// </summary>
    /// <param name="parentKey"></param>
    /// <param name="children"></param>
    public void UpdateAddUpRedPoint(PointTypeKey parentKey, List<int> children)
    {
        // The children are recorded for the parent first, then the parent's count is set to the
        // sum of the children given here.
        Util.TryAddValue(AddUpRedPoints, parentKey, children.ToArray());

        int num = 0;
        foreach (var value in children)
        {
            if(value != (int)parentKey)
                num += GetPointNum(value);
        }
        SetPointInfo((int)parentKey, num);
    }
    /// <summary>
    /// When the child is already listed, the sum is recomputed and the method returns. Otherwise
    /// the child is appended, or a new entry is created, before summing. Example: ActivityPoint
    /// holding [412] plus child 413 becomes [412, 413] and shows both counts.
    /// </summary>
    public void UpdateAddUpRedPoint(PointTypeKey parentKey, int children)
    {
        int num = 0;
        if (AddUpRedPoints.ContainsKey(parentKey))
        {
            foreach (int i in AddUpRedPoints[parentKey])
            {
                if (i == children)
                {
                    foreach (int value in AddUpRedPoints[parentKey])
                    {
                        if (value != (int)parentKey)
                            num += GetPointNum(value);
                    }
                    SetPointInfo((int)parentKey, num);
                    return;
                }
            }

            List<int> tempList = AddUpRedPoints[parentKey].ToList();
            tempList.Add(children);
            AddUpRedPoints[parentKey] = tempList.ToArray();
        }
        else
        {
            List<int> list = new List<int>();
            list.Add(children);
            AddUpRedPoints.Add(parentKey, list.ToArray());
        }

        foreach (int value in AddUpRedPoints[parentKey])
        {
            if (value != (int)parentKey)
                num += GetPointNum(value);

        }
        SetPointInfo((int)parentKey, num);
    }


    ~RedpointProxy()
    {

    }

    public void RegisterEvent()
    {
    }
}
