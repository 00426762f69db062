/*
 * Loads the module unlock table from Table/openModule.bin into a by-id dictionary and an ordered
 * list, and builds that file from XML. The constructor reads the file and then registers the table
 * with ReaderManger. ReadBinary clears both stores first, so calling it again replaces the rows
 * instead of appending to them. WriteBinary writes a leading Int32 row count, then each row's
 * fields in exactly the order ReadBinary reads them back.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Module unlock list: for each module (LockIndex) the kind of unlock ("task", "level",
/// "task|level"...) and its option (task id or level), with the texts of the unlock pop-up. Rows
/// are kept by ModuleID and in file order.
/// </summary>
public class OpenModuleTable : Singleton<OpenModuleTable>, TableInterface
{
    private Dictionary<uint, UnLockListVo> m_Datas = new Dictionary<uint, UnLockListVo>();
    /// <summary>
    /// Every row read is added here. With a repeated ModuleID, this list holds both rows while
    /// m_Datas can hold only one of them.
    /// </summary>
    private List<UnLockListVo> m_DataLists = new List<UnLockListVo>();

    /// <summary>
    /// Returns the live list, not a copy; changing it changes what GetTypeDatas searches.
    /// </summary>
    public List<UnLockListVo> datas { get { return m_DataLists; } }

    public OpenModuleTable()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/openModule.bin";
    }

    public UnLockListVo GetItem(uint moduleId)
    {
        // An unknown id gives null rather than throwing.
        if (!m_Datas.ContainsKey(moduleId))
            return null;
        return m_Datas[moduleId];
    }

    /// <summary>
    /// Rows whose unlock kind is exactly the given one, in file order; null when there is none.
    /// </summary>
    public List<UnLockListVo> GetTypeDatas(string unlock)
    {
        List<UnLockListVo> list = null;
        foreach (UnLockListVo vo in m_DataLists)
        {
            if (vo.unlock == unlock)
            {
                if (list == null)
                    list = new List<UnLockListVo>();
                list.Add(vo);
            }
        }
        return list;
    }

    public void ReadBinary()
    {
        m_Datas.Clear();
        m_DataLists.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        // This is the count that WriteBinary writes first. A file holding fewer rows than count
        // makes a later BinaryReader call throw EndOfStreamException.
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            UnLockListVo row = new UnLockListVo();
            row.ModuleID = br.ReadUInt32();
            row.option = br.ReadUInt32();
            row.GuildID = br.ReadUInt32();
            // ReadString reads the length-prefixed form that BinaryWriter.Write(string) produces
            // in WriteBinary.
            row.unlock = br.ReadString();
            row.Desc = br.ReadString();
            row.ModuleName = br.ReadString();
            row.TaskName = br.ReadString();
            row.Icon = br.ReadString();
            row.SeeGui = br.ReadUInt32();
            row.See = br.ReadString();
            Util.TryAddValue(m_Datas, row.ModuleID, row);
            m_DataLists.Add(row);
        }
        utility.End();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);
        XmlNodeList recordsList = xmldoc.SelectSingleNode("root/RECORDS").ChildNodes;
        // recordsList.Count is an int, so this writes the four-byte count that ReadInt32 expects.
        utility.bw.Write(recordsList.Count);
        foreach (XmlElement element in recordsList)
        {
            // uint.Parse throws for a missing, empty, non-numeric or negative attribute, so one
            // bad record ends the build with an exception.
            utility.bw.Write(uint.Parse(element.GetAttribute("ModuleID")));
            utility.bw.Write(uint.Parse(element.GetAttribute("Option")));
            utility.bw.Write(uint.Parse(element.GetAttribute("GuildID")));
            utility.bw.Write(element.GetAttribute("Unlock"));
            utility.bw.Write(element.GetAttribute("Desc"));
            utility.bw.Write(element.GetAttribute("ModuleName"));
            utility.bw.Write(element.GetAttribute("TaskName"));
            utility.bw.Write(element.GetAttribute("Icon"));
            utility.bw.Write(uint.Parse(element.GetAttribute("SeeGui")));
            utility.bw.Write(element.GetAttribute("See"));
        }
        utility.End();
    }
}
