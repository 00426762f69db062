/*
 * Five chat filters, numbered 0 to 4 in declaration order.
 */
using UnityEngine;

public enum ChatFilter
{
    System,
    Private,
    Guild,
    Horn,
    Current
}
