/*
 * Marks a button by loading the common atlas, raising the button's UISprite depth by 10 and
 * setting that sprite to "add" from the atlas.
 */
using UnityEngine;

public class UILockMngView : SingletonBehaviour<UILockMngView>
{
    public void ShowLock(GameObject Btn, int taskID)
    {
        UIAtlas kFunctionAtlas = Singleton<ResourceManager>.instance.LoadForFile<UIAtlas>("customassets/prefabs/atlas","commonatlas");

        GameObject BtnicBG = Btn;
        BtnicBG.transform.GetComponent<UISprite>().depth = BtnicBG.transform.GetComponent<UISprite>().depth + 10;
        BtnicBG.transform.GetComponent<UISprite>().atlas = kFunctionAtlas;
        BtnicBG.transform.GetComponent<UISprite>().spriteName = "add";
    }
}
