// The start's part of Unity's assets: the prefabs of the profile, ranking, level-up, settings,
// share and notices, the garden, arena and league, missions and chain quests (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterProgressPanels()
    {
        // The rank panel: its player row template with the parts RankPanelItem finds by path.
        LayOut<RankPanel>(go =>
        {
            GameObject row = go.GetComponent<RankPanel>().m_RolePrefab;
            row.AddComponent<UISprite>();
            Add<UILabel>(row, "RankNum", "RoleName", "RankValue", "Zone", "UpState/RankChangeNum");
            Add<UISprite>(row, "RankIcon", "balance", "UpState", "sex");
            Add<UITexture>(row, "photoBg/Texture");
            row.SetActive(false);
        });
        // The settings panel (its prefab's name is not its class's): its close button by path
        // and no header textures.
        PanelClass<GameSetNewPanel>(UIPath.GameSetNewPanel);
        LayOut<GameSetNewPanel>(go =>
        {
            Child(go, "bg/btnclose");
            go.GetComponent<GameSetNewPanel>().texture = new UITexture[0];
        });
    }
}
