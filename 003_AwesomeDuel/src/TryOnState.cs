/*
 * Holds two public lists, tryOnItem and tryOnGoods, and has no behavior.
 */
using System;
using System.Collections.Generic;
//刷新试穿状态的界面
public class TryOnState
{
    public List<UInt64> tryOnItem = new List<UInt64>();
    public List<UInt32> tryOnGoods = new List<UInt32>();

    public TryOnState()
    {
    }
}
