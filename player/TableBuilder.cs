// The editor's step of making the config tables, done here by the player at start and by the tests
// in their setup: each table reader's own static WriteBinary turns Assets/ResXML/<lang>/<name>.xml
// into Util.DataPath + "Table/<name>.bin", the file its ReadBinary opens. The language folder is
// LanguageManager's default language; tables shared by all languages sit in Assets/ResXML itself.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using UnityEngine;

public static class TableBuilder
{
    public const string Language = "CHT";

    public static void BuildAll()
    {
        XmlDataUtility.ms_lanConfig = Language;
        foreach (Type type in typeof(TableInterface).Assembly.GetTypes())
        {
            if (type.IsAbstract || !typeof(TableInterface).IsAssignableFrom(type))
                continue;
            MethodInfo write = type.GetMethod("WriteBinary", BindingFlags.Public | BindingFlags.Static, null,
                new[] { typeof(string), typeof(string) }, null);
            // GetBinPath only names the file, so it is asked of an object whose constructor (which
            // reads the file) has not run.
            string bin = ((TableInterface)RuntimeHelpers.GetUninitializedObject(type)).GetBinPath();
            if (write == null || !bin.StartsWith("Table/"))
                continue;
            string name = bin.Substring("Table/".Length, bin.Length - "Table/".Length - ".bin".Length);
            string xml = "/ResXML/" + Language + "/" + name;
            if (!File.Exists(Application.dataPath + xml + ".xml"))
                continue;
            Directory.CreateDirectory(Path.GetDirectoryName(Util.DataPath + bin));
            write.Invoke(null, new object[] { Util.DataPath, xml });
        }

        // The song charts, Table/Musics/xml/DJ<song id>.bin, are made by the reader of their kind:
        // an OSU chart's root is <keys>, a Taiko chart's <musics>.
        string charts = Application.dataPath + "/ResXML/" + Language + "/Musics/xml";
        if (!Directory.Exists(charts))
            return;
        Directory.CreateDirectory(Util.DataPath + "Table/Musics/xml");
        foreach (string file in Directory.GetFiles(charts, "DJ*.xml"))
        {
            string xml = "/ResXML/" + Language + "/Musics/xml/" + Path.GetFileNameWithoutExtension(file);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            if (doc.DocumentElement.Name == "keys")
                OSUMusicReader.WriteBinary(Util.DataPath, xml);
            else
                TaikoMusicReader.WriteBinary(Util.DataPath, xml);
        }
    }
}
