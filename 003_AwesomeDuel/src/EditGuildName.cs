/*
 * A rename dialog that caps input at 12 as counted by Util.GetStringByteCount. On OK it needs a
 * nonzero count of item 753 before it passes the name to Action_Conform and closes. Without that
 * item, the purchase panel for item 753 opens and the dialog stays open. OnValidateLen filters
 * each typed character, and the change handler refreshes the count label.
 */
using System;
using UnityEngine;

public class EditGuildName : BaseDialogPanel
{
    public static event System.Action<string> Action_Conform;

    public GameObject m_Exit;
    public GameObject m_Cancel;
    public GameObject m_OK;
    public UIInput m_Declaration;
    public UILabel m_DeclTag;

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        m_Declaration.onValidate += OnValidateLen;

        UIEventListener.Get(m_OK).onClick += (GameObject go) =>
        {
            // This check uses the string's Length, which counts characters, while the validator
            // and the label use GetStringByteCount; empty input is ignored.
            if (m_Declaration.value.Length < 1 || m_Declaration.value.Length > 12)
                return;


            int num = Singleton<ItemProxy>.instance.GetItemCountByItemID(753);
            if(num > 0)
            {
                Action_Conform(m_Declaration.value);
                Close();
            }
            else
            {
                Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(753);
            }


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
            int len = Util.GetStringByteCount(m_Declaration.value);
            m_DeclTag.text = len + "/12";
        }));

        m_Inited = true;
    }

    public char OnValidateLen(string text, int charIndex, char addedChar)
    {
        // Returning '\0' makes the input drop the typed character.
        if (!Util.IsNormalCharacter(addedChar))
          return '\0';

        int curLen = Util.GetStringByteCount(text);
        int addedLen = Util.GetStringByteCount(addedChar.ToString());
        // Example: with 11 already counted and a new character counting 2, the total of 13 exceeds
        // 12, so the character is refused.
        if (curLen + addedLen > 12)
            return '\0';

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
