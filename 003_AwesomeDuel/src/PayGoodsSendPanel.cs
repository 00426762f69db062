/*
 * Send-to-friend dialog, parallel to the ask dialog but with an extra money description line and a
 * greyable send button. Its buttons raise the static Action_DoSend and Action_SelectSendFriend
 * when they are assigned. The close button calls Close, which closes the base panel first and then
 * raises Action_Exit. InitWidgets binds everything once under m_Inited and is called from Awake.
 */
using UnityEngine;
using RALSAVO;

public class PayGoodsSendPanel : BaseDialogPanel
{
    public static System.Action Action_Exit;
    public static System.Action Action_DoSend;
    public static System.Action Action_SelectSendFriend;

    public UILabel m_SendName;
    public UILabel m_SendDesc;
    public UILabel m_MoneyDesc;
    public GameObject m_SendFriend;
    public GameObject m_SendClose;
    public GameObject m_DoSend;
    public UIInput m_InputDesc;
    public GameObject m_SendRoot;

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        UIEventListener.Get(m_SendClose).onClick = (GameObject go) =>
        {
            Close();
        };

        UIEventListener.Get(m_DoSend).onClick = (GameObject go) =>
        {
            if (Action_DoSend != null)
            {
                Action_DoSend();
            }
        };

        UIEventListener.Get(m_SendFriend).onClick = (GameObject go) =>
        {
            if (Action_SelectSendFriend != null)
            {
                Action_SelectSendFriend();
            }
        };

        m_InputDesc.onValidate += OnValidateLen;
        m_Inited = true;
    }

    /// <summary>
    /// Rejects a typed character by returning '\0' once the text would exceed 40 as counted by
    /// Util.GetStringByteCount; a character that fits is returned unchanged.
    /// </summary>
    public char OnValidateLen(string text, int charIndex, char addedChar)
    {
        int old_len = Util.GetStringByteCount(text);
        int add_len = Util.GetStringByteCount(addedChar.ToString());
        if (old_len + add_len > 40)
        {
            return '\0';
        }
        return addedChar;
    }

    /// <summary>
    /// Takes screen coordinates and places the dialog root through the panel camera.
    /// </summary>
    public void SetRootPosition(Vector3 screenPos)
    {
        m_SendRoot.transform.position = m_kCamera.ScreenToWorldPoint(screenPos);
    }

    public override void Close()
    {
        base.Close();
        if (Action_Exit != null)
        {
            Action_Exit();
        }
    }

    public void SetSendName(string name)
    {
        m_SendName.text = name;
    }

    public string GetSendDesc()
    {
        return m_SendDesc.text;
    }

    public void SetMoneyDest(string desc)
    {
        m_MoneyDesc.text = desc;
    }

    public void SetSendable(bool able)
    {
		UIGrayWidget.Get(m_DoSend).Gray = !able;
    }


    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
