/*
 * Six chat tabs, from All at 0 through System at 5.
 */
using UnityEngine;

public enum ChatTabType
{
    All,
    Current,
    Horn,
    Guild,
    Private,
    System
}
