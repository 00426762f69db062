/*
 * Serializable file location: StreamingAssets (0), Persistent (1) or Remote (2).
 */
using System;

[Serializable]
public enum FileLocationType
{
    StreamingAssets,
    Persistent,
    Remote
}
