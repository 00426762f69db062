/*
 * Opens each panel path the game lists, skipping the world map panel and panels that open only
 * within their context, and checks that none throws during start-up. Each panel is opened through
 * UIManager, given frames, then destroyed by WorldMapTests.Opened, while WorldMapTests.Exceptions
 * collects the exceptions logged meanwhile.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs the tests of one collection one after another, so this test never runs frames at the
/// same time as the other "player loop" classes.
/// </summary>
[Collection("player loop")]
public class UITests
{
    // The panels that open only within their context, and what that is.
    static readonly Dictionary<string, string> s_inContext = new Dictionary<string, string>
    {
        { UIPath.LoginPanel, "the log-in screen (it signs in again)" },
        { UIPath.NormalGamePlayPanel, "a song in play" }, { UIPath.TeamGamePlayPanel, "a song in play" },
        { UIPath.PKGamePlayPanel, "a song in play" }, { UIPath.TourGamePlayPanel, "a song in play" },
        { "UI/gameMode/SuviveGamePlayPanel", "a song in play" }, { UIPath.TaikoBelroraPanel, "a song in play" },
        { Note4KeyManager.ms_PanelName, "a note song in play (its notes' scene)" },
        { UIPath.WeddingPanel, "a wedding (its WeddingControl)" }, { UIPath.WeddingResultPanel, "a wedding (its WeddingControl)" },
        { UIPath.LoadPackageLoadingPanel, "a package loading (its task id)" },
        { UIPath.ThanDanceMatchingPanel, "a than-dance match sought (it marks the centre to come back to)" },
    };

    // After the log-in, each panel path the code opens opens through
    // UIManager without an exception in its Awake, OnEnable or Start (a missing child, component or
    // binding).
    [Fact]
    public void EachPanelOpensWithoutAnExceptionInItsStart()
    {
        Economy.Map();
        Economy.CloseHints();
        List<string> failed = new List<string>();
        foreach (string path in Scenes.PanelPaths())
        {
            if (path == UIPath.WorldMapPanel || s_inContext.ContainsKey(path)) continue;
            List<string> thrown = WorldMapTests.Exceptions(() => WorldMapTests.Opened(() =>
            {
                // The two frames run before Opened destroys the panel, so its start-up methods get
                // to run; Exceptions then runs one more frame.
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(path, null);
                PlayerLoop.RunFrame();
                PlayerLoop.RunFrame();
            }), 1);
            // Only exceptions whose stack names a start-up method count.
            thrown.RemoveAll(e => !e.Contains(".Awake()") && !e.Contains(".OnEnable()") && !e.Contains(".Start()"));
            if (thrown.Count > 0) failed.Add(path + ": " + thrown[0]);
        }
        // Every path is tried before this one assertion, so its message lists all failing panels.
        Assert.True(failed.Count == 0, string.Join("\n", failed));
        Assert.Equal(GameState.WorldMap, SingletonBehaviour<GameManager>.instance.state);
    }
}
