/*
 * Shows the gameplay controller's cheat type on a label; each button click moves it to the next
 * entry of a fixed cycle and refreshes the label.
 */
using UnityEngine;

public class CheatPanel : BasePanel
{
    public UIButton cheatBtn;
    public UILabel cheatLabel;

    /// <summary>
    /// Order of the click cycle: None, Auto, Server, then back to None.
    /// </summary>
    static readonly CheatType[] allType =
    {
        CheatType.None,
        CheatType.Auto,
        CheatType.Server,
    };
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(cheatBtn.gameObject).onClick += CheatBtnHandler;
        UpdateCheatType();

    }

    private void CheatBtnHandler(GameObject go)
    {
        // IndexOf gives -1 for a type not in the array, so the increment makes it 0 and None is
        // picked. From Server, index 3 wraps to 0.
        int index = System.Array.IndexOf(allType, SingletonMonoBehaviour<GamePlayManager>.instance.gamePlayContrl.cheatType);
        ++index;
        if (index >= allType.Length)
        {
            index = 0;
        }
        SingletonMonoBehaviour<GamePlayManager>.instance.gamePlayContrl.SetCheatType(allType[index]);
        UpdateCheatType();
    }

    private void UpdateCheatType()
    {
        if (SingletonMonoBehaviour<GamePlayManager>.instance.gamePlayContrl != null && cheatLabel != null)
        {
            cheatLabel.text = SingletonMonoBehaviour<GamePlayManager>.instance.gamePlayContrl.cheatType.ToString();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
