/*
 * Built-in contact entries whose display name and photo depend on their NPC type rather than a
 * friend record.
 */
using UnityEngine;

public class SystemNPC : RelationVO
{
    public enum NPCType
    {
        SystemMessage = 0,
        KIKI = 1,
        NPC_PLATER_123 = 2
    }
    public NPCType npcType;
    public override string NickName
    {
        get
        {
            // NPC_PLATER_123 has no case here and gets an empty name.
            switch (npcType)
            {
                case NPCType.SystemMessage:
                    return Singleton<StringTableReader>.instance.GetItem("System message");
                case NPCType.KIKI:
                    return Singleton<StringTableReader>.instance.GetItem("KIKI_Friend");
            }
            return string.Empty;
        }
    }
    public string PhotoIcon
    {
        get
        {
            // Types without a case, such as NPC_PLATER_123, fall back to the system message photo
            // path.
            switch (npcType)
            {
                case NPCType.SystemMessage:
                    return "Icon/photo/0";
                case NPCType.KIKI:
                    return "Icon/photo/special(1002)";
            }
            return "Icon/photo/0";
        }
    }
}
