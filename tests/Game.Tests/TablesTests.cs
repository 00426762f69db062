using System;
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
        Assert.Equal("Stage Hall", Singleton<SceneReader>.instance.GetItem(new SceneReader.TKey(1)).name);

        string assets = Path.Combine(Path.GetTempPath(), "game-tests-xml-" + Environment.ProcessId);
        Directory.CreateDirectory(Path.Combine(assets, "ResXML", "CHT"));
        File.WriteAllText(Path.Combine(assets, "ResXML", "CHT", "scene.xml"),
            "<root><RECORDS>" +
            "<RECORD SceneID=\"7\" Type=\"2\" Order=\"3\" Path=\"scene7\" Icon=\"s7\" Name=\"Garden\"/>" +
            "<RECORD SceneID=\"8\" Type=\"1\" Order=\"1\" Path=\"scene8\" Icon=\"s8\" Name=\"Roof\"/>" +
            "</RECORDS></root>");
        string shipped = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
        try
        {
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", assets);
            SceneReader.WriteBinary(Util.DataPath, "/ResXML/CHT/scene");
            Singleton<ReaderManger>.instance.BinFileChanged("Table/scene.bin");

            SceneReader.TInfo garden = Singleton<SceneReader>.instance.GetItem(new SceneReader.TKey(7));
            Assert.Equal(new object[] { 2, 3, "scene7", "s7", "Garden" },
                new object[] { garden.type, garden.order, garden.path, garden.icon, garden.name });
            Assert.Equal(2, Singleton<SceneReader>.instance.datas.Count);
            Assert.Null(Singleton<SceneReader>.instance.GetItem(new SceneReader.TKey(1)));
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_DATA_PATH", shipped);
            SceneReader.WriteBinary(Util.DataPath, "/ResXML/CHT/scene");
            Singleton<ReaderManger>.instance.BinFileChanged("Table/scene.bin");
        }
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
}
