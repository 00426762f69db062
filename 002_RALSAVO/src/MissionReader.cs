/*
 * Loads mission levels from a binary table into two indexes. WriteBinary builds that table from an
 * XML config, with localized text. The constructor fills the indexes through ReadBinary, which
 * reads a row count and then calls ReadItem once per row. Each row is grouped by stage into a
 * TInfo and also indexed by its id alone, and both indexes share the same Level object. ReadItem
 * must consume fields in exactly the order WriteBinary writes them.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class MissionReader : Singleton<MissionReader>, TableInterface
{
  public class Level
  {
    public int stage;
    public int id;
    public int type;
    public string name;
    /// <summary>
    /// Assigning desc splits it on '|'. For "Go|Done", desc returns "Go" and completeword returns
    /// "Done"; a value without '|' leaves completeword empty. desc must be assigned before either
    /// getter runs, because descs has no initial value.
    /// </summary>
    public string desc
    {
      get
      {
        if (descs.Length > 0)
        {
          return descs[0];
        }
        return string.Empty;
      }
      set
      {
        descs = value.Split(new[] { '|' });
      }
    }

    public string completeword
    {
      get
      {
        if (descs.Length > 1)
        {
          return descs[1];
        }
        return string.Empty;
      }
    }

    public int guide;
    public string tip;
    /// <summary>
    /// These four ints hold, in stream order, the tiles, score, guideType and continuous values
    /// that WriteBinary computes from the row's child elements.
    /// </summary>
    public int mirrorMission;
    public int missionType;
    public int value;
    public int preLevel;

    /// <summary>
    /// Starts empty, so a row with no awards still has a usable list.
    /// </summary>
    public List<Award> prices = new List<Award>();
    private string[] descs;
  }

  /// <summary>
  /// All levels that share one stage, keyed by level id.
  /// </summary>
  public class TInfo
  {
    public int key;
    public Dictionary<int, Level> levels = new Dictionary<int, Level>();
  }

  public MissionReader()
  {
    m_Datas = new Dictionary<int, TInfo>();
    m_Levels = new Dictionary<int, Level>();
    ReadBinary();
    Singleton<ReaderManger>.instance.Register(this);
  }

  public string GetBinPath()
  {
    return "Table/taskInfos.bin";
  }

  private Dictionary<int, TInfo> m_Datas;

  private Dictionary<int, Level> m_Levels;

  public Dictionary<int, TInfo> datas
  {
    get
    {
      return m_Datas;
    }
  }

  public TInfo GetStage(int key)
  {
    if (!m_Datas.ContainsKey(key))
    {
      return null;
    }
    return m_Datas[key];
  }

  /// <summary>
  /// Looks up by level id across every stage and returns null when the id is absent.
  /// </summary>
  public Level GetLevel(int level)
  {
    if (!m_Levels.ContainsKey(level))
    {
      return null;
    }
    return m_Levels[level];
  }

  public void ReadBinary()
  {
    // Clearing first means a repeated call replaces the data rather than adding to it.
    m_Datas.Clear();
    m_Levels.Clear();
    var xmlBinReader = new XmlDataUtility();
    var br = xmlBinReader.BeginReaderBinary(GetBinPath());
    var rows = br.ReadInt32();
    for (var i = 0; i < rows; i++)
    {
      Level row = new Level();
      ReadItem(br, ref row);
      // The first row of a stage creates that stage's group.
      if (!m_Datas.ContainsKey(row.stage))
      {
        TInfo tinfo = new TInfo();
        tinfo.key = row.stage;
        m_Datas.Add(row.stage, tinfo);
      }
      m_Datas[row.stage].levels.Add(row.id, row);
      // m_Levels spans all stages, so Add throws if a level id appears twice anywhere in the file,
      // even under different stages.
      m_Levels.Add(row.id, row);
    }
    xmlBinReader.End();
  }

  public static void ReadItem(BinaryReader br, ref Level row)
  {
    // Integer division turns the gate into a stage number: a gate of 305 gives stage 3, and gates
    // 300 to 399 all share that stage.
    row.stage = br.ReadInt32() / 100;
    row.id = br.ReadInt32();
    row.type = br.ReadInt32();
    row.name = br.ReadString();
    row.desc = br.ReadString();
    row.guide = br.ReadInt32();
    row.tip = br.ReadString();
    row.mirrorMission = br.ReadInt32();
    row.missionType = br.ReadInt32();
    row.value = br.ReadInt32();
    row.preLevel = br.ReadInt32();
    int prizeslen = br.ReadInt32();
    // With no awards, the field's initial empty list is kept.
    if(prizeslen > 0)
    {
      row.prices = new List<Award>();
    }
    for (int i = 0; i < prizeslen; i++)
    {
      Award award = new Award();
      award.itemId = br.ReadInt32();
      award.va = br.ReadInt32();
      award.quantity = br.ReadInt32();
      row.prices.Add(award);
    }
  }

  public static void WriteBinary(string strRoot, string strFile)
  {
    var bxml = new XmlDataUtility();
    var xdoc = bxml.BeginWriteBinary(strRoot, strFile);
    var root = xdoc.SelectSingleNode("config");
    var xn = root.ChildNodes;
    bxml.bw.Write(xn.Count);
    // Every child of config must be an element, because foreach casts each node and a non-element
    // node would throw.
    foreach (XmlElement xe in xn)
    {
      bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("taskGate"), 10));
      bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("id"), 10));
      bxml.bw.Write(int.Parse(xe.GetAttribute("ty")));
      var strName = Singleton<LocalizationReader>.instance.GetItem(xe.GetAttribute("na"));
      bxml.bw.Write(strName);
      var strContent = Singleton<LocalizationReader>.instance.GetItem(xe.GetAttribute("ct"));
      bxml.bw.Write(strContent);
      bxml.bw.Write(int.Parse(xe.GetAttribute("gu")));
      var strTip = Singleton<LocalizationReader>.instance.GetItem(xe.GetAttribute("tip"));
      bxml.bw.Write(strTip);
      int tiles = 0;
      int score = 0;
      int guideType = 0;
      int continuous = 0;
      List<Award> prizes = new List<Award>();
      var xn1 = xe.ChildNodes;
      // When several children set the same value, the last one wins; a co child with ty 0 leaves
      // score at 0.
      foreach (XmlElement xe1 in xn1)
      {
        if (xe1.Name == "co")
        {
          if (int.Parse(xe1.GetAttribute("ty")) != 0)
          {
            score = int.Parse(xe1.GetAttribute("ty"));
          }
        }
        else if (xe1.Name == "su")
        {
          // su children are sorted by ty: 24 sets tiles, 254 or 255 sets continuous, and any other
          // ty sets guideType, each taking its va attribute.
          if (int.Parse(xe1.GetAttribute("ty")) == 24)
          {
            tiles = int.Parse(xe1.GetAttribute("va"));
          }
          else if (int.Parse(xe1.GetAttribute("ty")) == 254 || int.Parse(xe1.GetAttribute("ty")) == 255)
          {
            continuous = int.Parse(xe1.GetAttribute("va"));
          }
          else
          {
            guideType = int.Parse(xe1.GetAttribute("va"));
          }
        }
        else if (xe1.Name == "pr")
        {
          Award award = new Award();
          award.itemId = int.Parse(xe1.GetAttribute("id"));
          award.va = int.Parse(xe1.GetAttribute("va"));
          // The de attribute becomes quantity.
          award.quantity = int.Parse(xe1.GetAttribute("de"));
          prizes.Add(award);
        }
      }
      // These are written after tip and before the award list, matching the four ints that
      // ReadItem reads after tip.
      bxml.bw.Write(tiles);
      bxml.bw.Write(score);
      bxml.bw.Write(guideType);
      bxml.bw.Write(continuous);
      bxml.bw.Write(prizes.Count);
      foreach (var award in prizes)
      {
        bxml.bw.Write(award.itemId);
        bxml.bw.Write(award.va);
        bxml.bw.Write(award.quantity);
      }
    }
    bxml.End();
  }
}
