/*
 * Two chat guide steps: s1 is 0 and s2 is 1.
 */
using UnityEngine;

public enum ChatGuide
{
    s1,
    s2
}
