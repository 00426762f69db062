using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// One player's score in a game: total score and rank from the server's round results, and the
/// item buffers the player brought in.
/// </summary>
public class GamePlayModeScore
{
    /// <summary>Names one buffer of one player (the items of a panel's skill list).</summary>
    public struct RoleBufKey
    {
        public long roleId;
        public BufferType bufferType;
    }

    public RoleKey roleKey;
    public int score;
    public int rank;
    public List<ItemBuffer> buffer = new List<ItemBuffer>();

    public RoleBufKey GetBufKey(ItemBuffer buf)
    {
        RoleBufKey key = new RoleBufKey();
        key.roleId = roleKey.roleId;
        key.bufferType = buf.bufferType;
        return key;
    }

    public ItemBuffer FindBuff(BufferType bufferType)
    {
        foreach (ItemBuffer buf in buffer)
        {
            if (buf.bufferType == bufferType)
            {
                return buf;
            }
        }
        return null;
    }

    public ItemBuffer FindBuff(RoleBufKey key)
    {
        return FindBuff(key.bufferType);
    }
}
