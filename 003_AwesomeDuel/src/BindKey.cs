/*
 * A dialog with one text input and an OK button. OK passes non-empty input to the static
 * Action_Conform event, and the dialog closes whether or not the input is empty. Awake wires the
 * widgets through InitWidgets, and the inherited m_Inited flag stops them being wired a second
 * time.
 */
using System;
using UnityEngine;

public class BindKey : BaseDialogPanel
{
    public static event System.Action<string> Action_Conform;

    public GameObject m_OK;
    public UIInput m_Declaration;

    public void InitWidgets()
    {
        if (m_Inited)
            return;

        m_Declaration.onValidate += OnValidateLen;

        UIEventListener.Get(m_OK).onClick += (GameObject go) =>
        {
            // Empty input skips the event but still reaches Close below.
            if (m_Declaration.value != string.Empty)
            {
                Action_Conform(m_Declaration.value);
            }
            Close();
        };

        m_Declaration.onChange.Add(new EventDelegate(() =>
        {
        }));

        m_Inited = true;
    }

    public char OnValidateLen(string text, int charIndex, char addedChar)
    {
        return addedChar;
    }

    public void SetDeclText(string text)
    {
        m_Declaration.value = text;
    }

    public override void Close()
    {
        base.Close();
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
