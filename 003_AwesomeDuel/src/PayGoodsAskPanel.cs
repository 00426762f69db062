/*
 * Ask-a-friend dialog for the goods cart. Its buttons raise the static Action_SelectAskFriend and
 * Action_DoAsk when they are assigned, and the close button calls Close, which closes the base
 * panel and then raises Action_Exit. InitWidgets binds everything once, guarded by m_Inited, and
 * Awake calls it.
 */
using UnityEngine;

public class PayGoodsAskPanel : BaseDialogPanel
{
    public static System.Action Action_Exit;
    public static System.Action Action_DoAsk;
    public static System.Action Action_SelectAskFriend;

    public GameObject m_AskRoot;

    public UILabel m_AskName;
    public UILabel m_AskDesc;
    public GameObject m_AskFriend;
    public GameObject m_AskClose;
    public GameObject m_DoAsk;
    public UIInput m_InputDesc;

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        UIEventListener.Get(m_AskFriend).onClick = (GameObject go) =>
        {
            if (Action_SelectAskFriend != null)
            {
                Action_SelectAskFriend();
            }
        };

        UIEventListener.Get(m_DoAsk).onClick = (GameObject go) =>
        {
            if (Action_DoAsk != null)
            {
                Action_DoAsk();
            }
        };

        UIEventListener.Get(m_AskClose).onClick = (GameObject go) =>
        {
            Close();
        };

        m_InputDesc.onValidate += OnValidateLen;
        m_Inited = true;
    }

    /// <summary>
    /// Takes screen pixels and converts them with the panel camera; the z value sets the depth used
    /// by ScreenToWorldPoint.
    /// </summary>
    public void SetRootPosition(Vector3 screenPos)
    {
        m_AskRoot.transform.position = m_kCamera.ScreenToWorldPoint(screenPos);
    }

    /// <summary>
    /// Returning '\0' rejects the typed character. The limit is 40 as counted by
    /// Util.GetStringByteCount: text counting 39 plus a character counting 2 gives 41, so the
    /// character is rejected.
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

    public override void Close()
    {
        base.Close();
        if (Action_Exit != null)
        {
            Action_Exit();
        }
    }

    public void SetAskName(string name)
    {
        m_AskName.text = name;
    }

    public string GetAskDesc()
    {
        return m_AskDesc.text;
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
