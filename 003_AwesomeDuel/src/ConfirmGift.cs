/*
 * Holds an activity state, two strings, an item list, three ints and an Action callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public struct ConfirmGift
{
    public RALSAVO.ActivityState state;

    public string desc;

    public string ttl;

    public List<RALSAVO.ItemBase> list;

    public int num;

    public int type;

    public Action CallBack;

    public int ID;
}
