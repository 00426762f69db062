/*
 * A dialog for typing a guild message. OK sends the typed text through Action_Conform and closes,
 * but an empty input does nothing. Exit and Cancel only close the dialog. A counter shows the
 * current length over 50 each time the input changes.
 */
using System;
using UnityEngine;

public class Massmessage : BaseDialogPanel
{

    public static event Action Action_Exit;
    public static event Action<string> Action_Conform;
    public static event Action<string> Action_InputDeclarationChanged;

    public GameObject m_Exit;
    public GameObject m_Cancel;
    public GameObject m_OK;
    public UIInput m_Declaration;

    public UILabel m_DeclTag;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        // The hint text comes from the string table.
        m_Declaration.transform.Find("Label").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GuildJoinDesc");

        UIEventListener.Get(m_OK).onClick += (GameObject go) =>
        {
            // An empty input keeps the dialog open and sends nothing.
            if (m_Declaration.value.Length == 0)
            {
                return;
            }
            Action_Conform(m_Declaration.value);
            Close();
        };

        UIEventListener.Get(m_Exit).onClick += (GameObject go) =>
        {
            Close();
        };

        UIEventListener.Get(m_Cancel).onClick += (GameObject go) =>
        {
            Close();
        };

        m_Declaration.onChange.Add(new EventDelegate(() =>
        {
            // Example: 12 characters shows "12/50". The label changes only when the input changes.
            m_DeclTag.text = (m_Declaration.value.Length).ToString()+"/50";
        }));

        m_Inited = true;
    }
    //CLOSE
    public override void Close()
    {
        base.Close();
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
}
