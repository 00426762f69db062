/*
 * Sets up a contact dialog from the role's gender: it shows one set of objects and picks a label
 * string from the string table. It also fills the input from the player's stored data and wires a
 * send button and a copy button.
 */
using UnityEngine;

public class VIPCustomerPanel : BaseDialogPanel
{
    public GameObject[] boyGos;
    public GameObject[] girlGos;
    public UIInput QQInput;
    public UIButton SendBtn;
    public UIButton CopyBtn;
    public UILabel QQLabel;
    private void Start()
    {
        uint gender = SingletonMonoBehaviour<RoleManager>.instance.RoleGender;
        // boyGos show only for a FEMALE role and girlGos only for a MALE one; any other gender
        // value hides both sets.
        foreach (GameObject go in boyGos)
        {
            if (gender == GenderPolicy.FEMALE)
            {
                Utility.Show(go, true);
            }
            else
            {
                Utility.Hide(go);
            }
        }
        foreach (GameObject go in girlGos)
        {
            if (gender == GenderPolicy.MALE)
            {
                Utility.Show(go, true);
            }
            else
            {
                Utility.Hide(go);
            }
        }

        if (gender == GenderPolicy.FEMALE)
        {
            QQLabel.text = Singleton<StringTableReader>.instance.GetItem("VIPCustomerBoy");
        }
        else
        {
            QQLabel.text = Singleton<StringTableReader>.instance.GetItem("VIPCustomerGirl");
        }

        QQInput.value = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.szQQ;

        EventDelegate.Add(SendBtn.onClick, SendQQHandler);
        EventDelegate.Add(CopyBtn.onClick, () =>
        {
            // Copies the label text, not the input field.
            SingletonMonoBehaviour<SDKManager>.instance.copyToClipboard(QQLabel.text);
        });
    }

    void SendQQHandler()
    {
        SingletonMonoBehaviour<RoleManager>.instance.SetQQ(QQInput.value);
    }

    public override void Close()
    {
        base.Close();
        // After the dialog closes, the next hint is shown.
        Singleton<HintProxy>.instance.ShowNext(true);
    }
}
