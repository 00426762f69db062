/*
 * Four guide steps, s1 to s4, numbered 0 to 3.
 */
using UnityEngine;

public enum AddPlayerGuide
{
    s1,
    s2,
    s3,
    s4
}
