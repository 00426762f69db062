// The start's part of Unity's assets: the prefabs of the play modes, their play panels and the
// settlement (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterPlayPanels()
    {
        PanelClass<TaikoBelroRa>(UIPath.TaikoBelroraPanel);
    }
}
