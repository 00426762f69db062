// The start: does Unity's part and no more. It makes the config tables from Assets/ResXML as the
// editor would (TableBuilder), lays out the launch scene's root objects with their inspector values
// and registers scene 1 for UIManager's Application.LoadLevel(1) and the panels' prefabs (Scenes),
// and runs the player loop until the game quits or Ctrl+C, then ends the process. The user's clicks, typing and taps come
// from the console (ScreenConsole), which also prints what a panel shows. Settings are the engine and
// SDK stand-ins' (UNITY_DATA_PATH, UNITY_PERSISTENT_DATA_PATH, UNITY_DEBUG_BUILD, SDK_URL,
// PUBLISHER_PORT, SDK_GUEST_ACCOUNT).
using System;
using UnityEngine;

public static class Player
{
    public static int Main(string[] args)
    {
        TableBuilder.BuildAll();
        Debug.Log("player: tables made in " + Util.DataPath + "Table");

        Scenes.Start();
        ScreenConsole.Open();

        Console.CancelKeyPress += (s, e) => { e.Cancel = true; Application.Quit(); };
        PlayerLoop.Run();
        // As Unity's player, the process ends with the quit, whatever threads the game left running.
        Environment.Exit(0);
        return 0;
    }
}
