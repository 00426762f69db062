/*
 * Loads scene rows from a binary file that WriteBinary builds from the XML RECORDS and keys them
 * by scene id. The constructor reads the file and registers with ReaderManger, which calls
 * ReadBinary again when the file changes. ReadItem decodes one row in the order WriteBinary writes
 * it.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Scenes by id: type (SceneType: waiting room, game, show time, hidden, leisure), display order,
/// scene file, icon and name. The binary is a count, then id, type, order, path, icon, name.
/// </summary>
public class SceneReader : Singleton<SceneReader>, TableInterface
{
    /// <summary>
    /// As a struct with one field, two keys with the same id compare equal, so a new TKey(id) finds
    /// the stored row.
    /// </summary>
    public struct TKey
    {
        public int id;

        public TKey(int _id)
        {
            id = _id;
        }
    }

    public class TInfo
    {
        public TKey key;
        public int type;
        public int order;
        public string path = string.Empty;
        public string icon = string.Empty;
        public string name = string.Empty;
    }

    private Dictionary<TKey, TInfo> m_Datas = new Dictionary<TKey, TInfo>();

    public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }

    public SceneReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/scene.bin";
    }

    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key))
            return null;
        return m_Datas[key];
    }

    public void ReadBinary()
    {
        // Clearing first is needed because Add throws on a key that is already present, which a
        // reload would otherwise hit.
        m_Datas.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            TInfo row = new TInfo();
            ReadItem(br, ref row);
            // A duplicate SceneID in the file makes Add throw ArgumentException.
            m_Datas.Add(row.key, row);
        }
        utility.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        // key is a field, not a property, so this assignment sets the id inside the row's own key.
        row.key.id = br.ReadInt32();
        row.type = br.ReadInt32();
        row.order = br.ReadInt32();
        row.path = br.ReadString();
        row.icon = br.ReadString();
        row.name = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);
        XmlNodeList recordsList = xmldoc.SelectSingleNode("root/RECORDS").ChildNodes;
        utility.bw.Write(recordsList.Count);
        foreach (XmlElement element in recordsList)
        {
            // GetAttribute gives an empty string for a missing attribute and int.Parse throws on
            // it, so every record needs SceneID, Type and Order.
            utility.bw.Write(int.Parse(element.GetAttribute("SceneID")));
            utility.bw.Write(int.Parse(element.GetAttribute("Type")));
            utility.bw.Write(int.Parse(element.GetAttribute("Order")));
            utility.bw.Write(element.GetAttribute("Path"));
            utility.bw.Write(element.GetAttribute("Icon"));
            utility.bw.Write(element.GetAttribute("Name"));
        }
        utility.End();
    }
}
