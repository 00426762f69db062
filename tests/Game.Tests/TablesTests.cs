using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Xunit;

// Makes the .bin files from Assets/ResXML once per test run, into a folder of this run (the
// persistent path), before any table reader is touched. Tests that read tables call Build first.
public static class TestTables
{
    static readonly object s_lock = new object();
    static bool s_built;

    public static void Build()
    {
        lock (s_lock)
        {
            if (s_built) return;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH")))
            {
                Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH",
                    Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId));
            }
            TableBuilder.BuildAll();
            s_built = true;
        }
    }
}

[Collection("settings")]
public class TablesTests
{
    public TablesTests()
    {
        TestTables.Build();
    }

    [Fact]
    public void ReplacedTableIsWrittenFromItsXmlAndReadBackThroughTheManager()
    {
        Assert.Equal("Not enough money", ErrorReader.GetErrorMessage(-2));

        // Codes are hex; a repeated code keeps its first text; a comment is no row.
        string assets = Path.Combine(Path.GetTempPath(), "game-tests-xml-" + Environment.ProcessId);
        Directory.CreateDirectory(Path.Combine(assets, "ResXML", "CHT"));
        File.WriteAllText(Path.Combine(assets, "ResXML", "CHT", "error.xml"),
            "<errors><error code=\"1A\" desc=\"Room closed\"/><!-- note -->" +
            "<error code=\"1a\" desc=\"Second text\"/><error code=\"FF\" desc=\"Banned\"/></errors>");
        string shipped = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
        try
        {
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", assets);
            ErrorReader.WriteBinary(Util.DataPath, "/ResXML/CHT/error");
            Singleton<ReaderManger>.instance.BinFileChanged("Table/error.bin");

            Assert.Equal("Room closed", ErrorReader.GetErrorMessage(26));
            Assert.Equal("Banned", ErrorReader.GetErrorMessage(255));
            Assert.Equal(2, Singleton<ErrorReader>.instance.datas.Count);
            Assert.False(ErrorReader.HasErrorMessage(2));
            Assert.Equal("Not found ErrorCode Desc in error.bin,errorCode:0x2", ErrorReader.GetErrorMessage(2));
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", shipped);
            ErrorReader.WriteBinary(Util.DataPath, "/ResXML/CHT/error");
            Singleton<ReaderManger>.instance.BinFileChanged("Table/error.bin");
        }
    }

    [Fact]
    public void ReloadedTablesHoldEachRowOnce()
    {
        Assert.Single(Singleton<ActConfigTable>.instance.GetItemList(3, 5));
        Assert.Equal(2, Singleton<LabelTable>.instance.getInfoByMinType(1).Count);
        Singleton<ReaderManger>.instance.BinFileChanged("Table/ActConfig.bin");
        Singleton<ReaderManger>.instance.BinFileChanged("Table/labelTable.bin");
        Assert.Single(Singleton<ActConfigTable>.instance.GetItemList(3, 5));
        Assert.Equal(2, Singleton<LabelTable>.instance.getInfoByMinType(1).Count);
    }

    [Fact]
    public void ExcelSheetRowsAreReadBackByPlatformAndFeature()
    {
        // The Android row switches Facebook off although the IOS row has it on; a feature with no
        // row counts as on.
        Assert.False(Singleton<ModuleToggleReader>.instance.GetItem("Facebook"));
        Assert.True(Singleton<ModuleToggleReader>.instance.GetItem("Wedding"));
        Assert.True(Singleton<ModuleToggleReader>.instance.GetItem("NoSuchFeature"));
        Assert.False(Singleton<ModuleToggleReader>.instance.datas[new ModuleToggleReader.TKey("Android", "Facebook")].toggle);
    }

    [Fact]
    public void EveryTableInTheBuildReadsItsShippedFile()
    {
        foreach (Type type in typeof(TableInterface).Assembly.GetTypes())
        {
            if (type.IsAbstract || !typeof(TableInterface).IsAssignableFrom(type))
                continue;
            // Touching the singleton runs the reader's constructor, which reads its file.
            object reader = typeof(Singleton<>).MakeGenericType(type)
                .GetProperty("instance", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            Assert.NotNull(reader);
        }
    }

    // A ring chart whose points have decimals, made on a device whose locale writes a decimal
    // comma: its points are read back as the chart has them.
    [Fact]
    public void RingChartWithDecimalPointsIsMadeUnderACommaLocale()
    {
        string assets = Path.Combine(Path.GetTempPath(), "game-tests-chart-" + Environment.ProcessId);
        Directory.CreateDirectory(Path.Combine(assets, "ResXML", "CHT", "Musics", "xml"));
        File.WriteAllText(Path.Combine(assets, "ResXML", "CHT", "Musics", "xml", "DJ99001.xml"),
            "<keys><key showFrame=\"24\" offsetFrame=\"0\" frame=\"32\" type=\"1\" id=\"1\" wayAngle=\"0\" bpm4X4=\"0\" x=\"300.5\" y=\"220\" x1=\"0\" y1=\"0\"/></keys>");
        string shipped = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", assets);
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            OSUMusicReader.WriteBinary(Util.DataPath, "/ResXML/CHT/Musics/xml/DJ99001");
            Assert.Equal(300.5f, Singleton<OSUMusicReader>.instance.GetItem(99001)[0].x);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", shipped);
        }
    }
}
