/*
 * Holds the note timeline for one song: tempo, the list of playable and marker notes in push
 * order, and the list of round-end markers. Both lists are created on first use or reset by
 * clearAll.
 */
using System.Collections.Generic;

public class TaikoPlayInfo
{
    public float Bpm;
    public float MSpb;
    public TaikoKeyData lastEndKey;

    public List<TaikoKeyData> keyInfoList;
    public List<TaikoKeyData> roundEndList;

    /// <summary>
    /// Notes are appended in call order; nothing sorts them by position.
    /// </summary>
    public void pushKey(TaikoKeyData data)
    {
        if (keyInfoList == null)
        {
            keyInfoList = new List<TaikoKeyData>();
        }
        keyInfoList.Add(data);
    }

    public void clearAll()
    {
        Bpm = 0;
        MSpb = 0;
        // Both lists are replaced rather than emptied, so earlier references keep the old
        // contents; lastEndKey is left as it was.
        keyInfoList = new List<TaikoKeyData>();
        roundEndList = new List<TaikoKeyData>();
    }

    public TaikoKeyData getLastData()
    {
        // Returns null when no notes were pushed.
        if (keyInfoList != null && keyInfoList.Count > 0)
            return keyInfoList[keyInfoList.Count - 1];
        return null;
    }

    public void addEndList(TaikoKeyData t)
    {
        if (roundEndList == null)
        {
            roundEndList = new List<TaikoKeyData>();
        }
        roundEndList.Add(t);
    }
};
