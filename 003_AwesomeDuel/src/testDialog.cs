/*
 * Debug component: F9 builds and plays dialog dialogID, and F10 clears dialogs.
 */
using UnityEngine;

public class testDialog : MonoBehaviour {

    public int dialogID;

	void Update () 
    {
	    if(Input.GetKeyDown(KeyCode.F9))
        {
            // Creates the dialog with an empty callback before playing it by the same id.
            SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(dialogID, delegate() { }, null, true, true);
            SingletonMonoBehaviour<DialogMananger>.instance.Play(dialogID);
        }

        if (Input.GetKeyDown(KeyCode.F10))
        {
            SingletonMonoBehaviour<DialogMananger>.instance.ClearDialog();
        }
	}
}
