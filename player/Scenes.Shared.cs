// The start's part of Unity's assets: the prefabs that every area uses (the world map and its
// menus, the message boxes, the head texts, the reward views, the top bar) and the placeholder
// art that the game loads (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterSharedPanels()
    {
        // The toast: its label template and the purchase effect's sprite.
        LayOut<MessagePanel>(go =>
        {
            Add<UILabel>(go, "RenderTemp/Label");
            Add<UITexture>(go, "SuccessBuyPrefab/sprite");
        });
        // The message box: title, content and its three buttons with their labels.
        LayOut<MessageBoxPanel>(go =>
        {
            Add<UILabel>(go, "Title", "Content");
            foreach (string button in new[] { "OKBtn", "CancleBtn", "CloseBtn" })
            {
                Add<UIButton>(go, button);
                Add<UILabel>(go, button + "/Label");
            }
        });
        // The story dialog's buttons.
        LayOut<DialogPanel>(go => Add<UIButton>(go, "goButtonNext", "goButtonTwoOK", "goButtonTwoCancel", "goButtonOneOK"));
    }
}
