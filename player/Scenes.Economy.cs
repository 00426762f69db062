// The start's part of Unity's assets: the prefabs of the store, the bag, try-on, pay, activities,
// sign-in and gift codes (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterEconomyPanels()
    {
        // SignInPanel finds its chests and progress bar by path and its day items' parts by name.
        LayOut<SignInPanel>(go =>
        {
            SignInPanel panel = go.GetComponent<SignInPanel>();
            Add<UILabel>(panel.m_SignsPrefab, "title", "count", "vip/text", "vip/vip");
            Add<UISprite>(panel.m_SignsPrefab, "mask", "sign", "sign_bu", "vip");
            Add<UIButton>(panel.m_SignsPrefab, "bg");
            Add<UITexture>(panel.m_SignsPrefab, "icon");
            Child(panel.m_SignsPrefab, "fx");
            panel.m_SignsPrefab.SetActive(false);
            for (int i = 0; i < 4; i++)
            {
                GameObject treasure = Child(go, "root2/treasures/treasure_" + i);
                treasure.AddComponent<UIButton>();
                treasure.AddComponent<TweenRotation>();
                Add<UILabel>(treasure, "NeedTxt");
                Child(treasure, "gou");
            }
            Add<UISlider>(go, "root2/ProgressBar");
        });
        // The gift-code page: its input's label.
        PanelClass<CdkGift>(UIPath.CdkGift_prefabName);
        LayOut<CdkGift>(go => Add<UILabel>(go, "m_Declaration/Label"));
        // The try-on panel: its try-on count.
        LayOut<AvatarStylePanel>(go => Add<UILabel>(go, "style/grade/save/count"));
    }
}
