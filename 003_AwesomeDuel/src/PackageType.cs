using System;

[Serializable]
public enum PackageType
{
    /// <summary>
    /// None means setup has not run yet.
    /// </summary>
    None,//尚未初始化
    Whole,//整包
    OnePackage,//散包
    MultiPackage,//多包
    LeastPackage //游戏大厅必须的组
}
