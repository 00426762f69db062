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
        // The message box: title, content and its three buttons with their labels, each bound to
        // its handler. The big box and the timed box hold the same panel; the timed one counts its
        // time down on a label.
        PanelClass<MessageBoxPanel>(UIPath.MessageBoxBig);
        PanelClass<MessageBoxPanel>(UIPath.TimeMessageBoxPanel);
        LayOut<MessageBoxPanel>(go =>
        {
            MessageBoxPanel box = go.GetComponent<MessageBoxPanel>();
            Add<UILabel>(go, "Title", "Content");
            OnClick(go, "OKBtn", box, "OKBtnHandler");
            OnClick(go, "CancleBtn", box, "CancleHandler");
            OnClick(go, "CloseBtn", box, "CloseHandler");
            Add<UILabel>(go, "OKBtn/Label", "CancleBtn/Label", "CloseBtn/Label");
        });
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.TimeMessageBoxPanel, () =>
        {
            GameObject go = BuildPanel(typeof(MessageBoxPanel));
            Add<TimeLabel>(go, "Time").countDown = true;
            Add<UILabel>(go, "Time");
            return go;
        });
        // The input box: its confirm and close buttons, the byte count following the input.
        LayOut<TextInputBoxPanel>(go =>
        {
            TextInputBoxPanel box = go.GetComponent<TextInputBoxPanel>();
            OnClick(go, "ConfirmBtn", box, "ConfirmClick");
            OnClick(go, "CloseBtn", box, "Close");
            box.input.onChange.Add(new EventDelegate(box, "ChangeMaxCharLabel"));
        });
        // The story dialog's buttons.
        LayOut<DialogPanel>(go => Add<UIButton>(go, "goButtonNext", "goButtonTwoOK", "goButtonTwoCancel", "goButtonOneOK"));
    }
}
