/*
 * Keeps two static registries: message id to an IMessage decoder for incoming bodies, and request
 * type name to message id for outgoing requests. Incoming bodies are decoded by looking up the
 * header's id, and HandleMessages forwards raw packets to MessageDispatcher.
 */
using System.Collections.Generic;
using ProtoBuf;

public class MessageMap
{
    private static Dictionary<ushort, IMessage> dictCallBackMap = new Dictionary<ushort, IMessage>();
    private static Dictionary<string, ushort> dictReqMap = new Dictionary<string, ushort>();

    public MessageMap()
    {

    }

    public static void Clear()
    {
        dictCallBackMap.Clear();
        dictReqMap.Clear();
    }

    public static void RegisterCallBackMessage(ushort id, IMessage message)
    {
        if (message == null)
            return;
        // The first registration for an id wins; later ones are ignored without error.
        if (dictCallBackMap.ContainsKey(id))
            return;

        dictCallBackMap.Add(id, message);
    }

    public static string GetMsgName(ushort id)
    {
        if (dictCallBackMap.ContainsKey(id))
            return dictCallBackMap[id].ToString();
        return "NULL";
    }

    public static IExtensible DecodeBuf(ushort id, byte[] buf)
    {
        if (dictCallBackMap.ContainsKey(id))
        {
            return dictCallBackMap[id].OnDecode(buf);
        }
        return null;
    }

    public static void HandleMessages(CSHead head, byte[] buf)
    {
        MessageDispatcher.ReceiveMessage(head, buf);
    }

    public static void RegisterReqMessage(ushort id, IExtensible message)
    {
        if (message == null)
            return;
        // Keyed by the short type name, so request classes with the same name in different
        // namespaces share one entry.
        string key = message.GetType().Name;
        if (dictReqMap.ContainsKey(key))
            return;

        dictReqMap.Add(key, id);
    }

    public static int GetMsgIDByReq(IExtensible message)
    {
        string key = message.GetType().Name;

        if (dictReqMap.ContainsKey(key))
            return dictReqMap[key];
        // -1 marks an unregistered request type; registered ids are ushort, so they are never
        // negative.
        return -1;
    }
}
