using System;

/// <summary>
/// One file of a version list: its path under the data folder, checksum, the package it belongs to
/// (priority), whether it is stored compressed, its sizes, where the local copy lies, and whether
/// its copy out of the installed package has completed.
/// </summary>
[Serializable]
public class VersionFileData
{
    public string file;
    public uint crc;
    public int priority;
    public bool compress;
    public long size;
    public long unCompressSize;
    public FileLocationType fileLocalType;
    public bool CopyCompleted;
}
