/*
 * Gathers a guild name and declaration, and reports exit, confirm and every edit through static
 * events, leaving the handling to their subscribers. Awake calls InitWidgets once, guarded by
 * m_Inited. It installs byte-length validators, sets placeholder text from the string table,
 * chooses the money icon by language and wires the buttons. Listeners push text back through
 * SetNameTag, SetDeclTag and SetMoney.
 */
using UnityEngine;
using System;

public class CreateGuildPanel : BaseDialogPanel
{
	public static event Action Action_Exit;
	public static event Action<string,string> Action_Conform;
	public static event Action<string> Action_InputNameChanged;
	public static event Action<string> Action_InputDeclarationChanged;

	public GameObject m_Exit;
	public GameObject m_OK;
	public UIInput m_NameInput;
	public UIInput m_Declaration;
	public UILabel m_Money;
	public UILabel m_NameTag;
	public UILabel m_DeclTag;
    public GameObject m_MoneyRed;
    public GameObject m_MoneyBlue;

    public void InitWidgets()
	{
		if (m_Inited)
			return;
		
        m_NameInput.onValidate += OnValidateLen;
		m_Declaration.onValidate += OnValidateLenContent;

		m_NameInput.transform.Find("Label").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GuildInfodesc");
		m_Declaration.transform.Find("Label").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GuildJoinDesc");

        // ZH_TW shows the red money icon, and every other language shows the blue one.
        if (SingletonBehaviour<LanguageManager>.instance.Language == LanguageEnum.ZH_TW)
        {
            Utility.Show(m_MoneyRed);
            Utility.Hide(m_MoneyBlue);
        }
        else
        {
            Utility.Hide(m_MoneyRed);
            Utility.Show(m_MoneyBlue);
        }

		// These events are raised without a null check, so each one needs a subscriber before the
		// user clicks or types.
		UIEventListener.Get (m_Exit).onClick +=(GameObject go) =>{
			Action_Exit();
		};
		UIEventListener.Get (m_OK).onClick += delegate(GameObject go) {
			string decl = string.Empty;
			// An empty declaration sends the placeholder label text instead.
			if(m_Declaration.value.Length < 1)
			{
				decl = m_Declaration.transform.Find("Label").GetComponent<UILabel>().text;
			}else
			{
				decl = m_Declaration.value;
			}
			Action_Conform(m_NameInput.value,decl);
		};

		m_NameInput.onChange.Add(new EventDelegate(()=>{
			Action_InputNameChanged(m_NameInput.value);
		}));

		m_Declaration.onChange.Add(new EventDelegate(()=>{
			Action_InputDeclarationChanged(m_Declaration.value);
		}));


		m_Inited = true;


	}

	/// <summary>
	/// Returning '\0' makes UIInput drop the typed character. Names reject characters that
	/// Util.IsNormalCharacter refuses, and any character that pushes the byte count past
	/// Const.maxRoleNameBtyes.
	/// </summary>
	public char OnValidateLen(string text,int charIndex,char addedChar)
	{
		if (!Util.IsNormalCharacter (addedChar)) {
			return '\0';
		}

		int textCnt = Util.GetStringByteCount(text);
		int addCnt = Util.GetStringByteCount(addedChar.ToString());
		if (textCnt + addCnt > Const.maxRoleNameBtyes) {
			return '\0';
		}

		return addedChar;
	}

	/// <summary>
	/// Declarations accept any character, up to 100 bytes in total.
	/// </summary>
	public char OnValidateLenContent(string text,int charIndex,char addedChar)
	{
		int textCnt = Util.GetStringByteCount(text);
		int addCnt = Util.GetStringByteCount(addedChar.ToString());
		if (textCnt + addCnt > 100) {
			return '\0';
		}
		
		return addedChar;
	}

	public void SetNameTag(string tag)
	{
		m_NameTag.text = tag;
	}	

	public void SetDeclTag(string tag)
	{
		m_DeclTag.text = tag;
	}
	
	public void SetMoney(string value)
	{
		m_Money.text = value;
	}

	protected override void Awake ()
	{
		base.Awake ();
		InitWidgets ();
	}

	void Start ()
	{
		
	}
	
	void Update () {
	
	}

}
