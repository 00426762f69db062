/*
 * Reads one URL string from a binary file, and creates that file from the url attribute of the
 * first webConfigs/dataPath element.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class WebConfigReader : Singleton<WebConfigReader>, TableInterface
{
    string _assetDataURL;

    public WebConfigReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/webConfig.bin";
    }

    public string assetDataURL { get { return this._assetDataURL; } }

    public void ReadBinary()
    {
        XmlDataUtility table = new XmlDataUtility();
        BinaryReader br = table.BeginReaderBinary(GetBinPath());
        // The file holds just this one string, with no count before it.
        _assetDataURL = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility table = new XmlDataUtility();
        XmlDocument xmlDoc = table.BeginWriteBinary(strRoot, strFile);

        XmlNodeList root = xmlDoc.SelectNodes ("webConfigs/dataPath");
		table.bw.Write(root[0].Attributes["url"].Value);

        table.End();
    }
}
