using System.Collections.Generic;

public class ActivityVo
{
    public uint[] ItemID_G;
    public uint[] ItemID_B;
    public uint ActNum;
    public uint StartTime;

    public TKey Type;
    public string Rule;
    public string desc;
    public string ActName;
    public string IconUrl;

    /// <summary>
    /// 活动类型
    /// </summary>
    public uint ActBigType;

    /// <summary>
    /// 排序
    /// </summary>
    public uint Sort;

    /// <summary>
    /// 客户端展示方式：0为Panel直接打开；1为网页打开；3为显示即将开启
    /// </summary>
    public uint mode;


    /// <summary>
    /// 包含要展示的子活动列表
    /// </summary>
    public Dictionary<uint, childActivity> m_childActivity;
}
/// <summary>
/// Key pairing id and type, used by ActivityVo.Type. Inside ActionCardReader, its nested TKey hides
/// this name.
/// </summary>
public struct TKey
{
    public uint id;
    public uint type;

    public TKey(uint _id, uint _type)
    {
        id = _id;
        type = _type;
    }
}

/// <summary>
/// 要展示的子活动
/// </summary>
public class childActivity
{
    /// <summary>
    /// 活动子类型
    /// </summary>
    public uint subType;
    /// <summary>
    /// 显示描述
    /// </summary>
    public string desc;

    /// <summary>
    /// 时间文本表现
    /// </summary>
    public string TimeDesc;
}
