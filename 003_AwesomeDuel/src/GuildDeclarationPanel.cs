/*
 * An editor for a guild declaration capped at 50 as counted by Util.GetStringByteCount.
 * OnValidateLen refuses any character that would take the count past 50. Each edit reports the
 * count to Action_InputDeclarationChanged and shows it as count/50. OK passes the text to
 * Action_Conform, while Exit and Cancel both raise Action_Exit; none of these buttons closes the
 * panel itself.
 */
using System;
using UnityEngine;

public class GuildDeclarationPanel : BaseDialogPanel
{
    public static event System.Action Action_Exit;
    public static event System.Action<string> Action_Conform;
    public static event System.Action<int> Action_InputDeclarationChanged;

    public GameObject m_Exit;
    public GameObject m_Cancel;
    public GameObject m_OK;
    public UIInput m_Declaration;
    public UILabel m_DeclTag;

    public void InitWidgets()
    {
        if (m_Inited)
            return;

        m_Declaration.onValidate += OnValidateLen;

        UIEventListener.Get(m_OK).onClick += (GameObject go) =>
        {
            // The text is sent as it is, with no length or emptiness check at this point.
            Action_Conform(m_Declaration.value);
        };

        UIEventListener.Get(m_Exit).onClick += (GameObject go) =>
        {
            Action_Exit();
        };

        UIEventListener.Get(m_Cancel).onClick += (GameObject go) =>
        {
            Action_Exit();
        };

        m_Declaration.onChange.Add(new EventDelegate(() =>
        {
            Action_InputDeclarationChanged(Util.GetStringByteCount(m_Declaration.value));
            int len = Util.GetStringByteCount(m_Declaration.value);
            m_DeclTag.text = len + "/50";
        }));

        m_Inited = true;
    }

    public char OnValidateLen(string text, int charIndex, char addedChar)
    {
        int curLen = Util.GetStringByteCount(text);
        int addedLen = Util.GetStringByteCount(addedChar.ToString());
        // Example: 49 already counted plus a character counting 2 gives 51, so '\0' is returned
        // and the character is dropped.
        if (curLen + addedLen > 50)
            return '\0';

        return addedChar;
    }


    public void SetDeclText(string text)
    {
        m_Declaration.value = text;
    }

    public void SetDeclTag(string tag)
    {
        m_DeclTag.text = tag;
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
