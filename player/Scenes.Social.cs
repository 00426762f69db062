// The start's part of Unity's assets: the prefabs of chat, friends, bottles, fate lots, mail, the
// guild and the lover (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterSocialPanels()
    {
        // The create-guild panel: its inputs' labels.
        LayOut<CreateGuildPanel>(go => Add<UILabel>(go, "m_NameInput/Label", "m_Declaration/Label"));
    }
}
