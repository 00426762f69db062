/*
 * Chat option data kinds: None is 0 and Record is 1.
 */
using UnityEngine;

public enum ChatOptDataType
{
    None,
    Record
}
