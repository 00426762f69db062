/*
 * Takes an eight-character code. Input is limited as it is typed, and OK either shows a tip
 * message or raises Action_Conform with the code in lower case.
 */
using UnityEngine;
using System;

public class CdkGift : BaseDialogPanel
{
	public UIInput m_Declaration = null;
	public GameObject	m_OK = null;

	public static event Action<string> Action_Conform;

	protected override void Awake ()
	{
		base.Awake ();
		m_Declaration.onValidate += OnValidateLen;
		m_Declaration.transform.Find ("Label").GetComponent<UILabel> ().text = Singleton<StringTableReader>.instance.GetItem ("CdkDesc");
		UIEventListener.Get (m_OK).onClick += delegate(GameObject go) {
			// The check needs exactly 8 characters. OnValidateLen already stops longer input, so
			// in practice this catches codes that are too short.
			if (m_Declaration.value.Length != 8) {
				Singleton<MessageBoxManager>.instance.ShowMessage (Singleton<StringTableReader>.instance.GetItem ("adktip"));
			} 
			else 
			{
				m_Declaration.value = m_Declaration.value.ToLower();
				Action_Conform (m_Declaration.value);
			}
		};
	}
	/// <summary>
	/// Returns '\0' to reject the typed character when Util.GetStringByteCount of the text plus
	/// that character would exceed 8. It also rejects any character that isn't an ASCII letter or
	/// digit.
	/// </summary>
	public char OnValidateLen(string text, int charIndex, char addedChar)
	{
		int len = Util.GetStringByteCount (text);
		int addsize = Util.GetStringByteCount (addedChar.ToString());
		if (len + addsize > 8)
			return '\0';
		else {
			if ((addedChar >= '0' && addedChar <= '9') || (addedChar >= 'a' && addedChar <= 'z') || (addedChar >= 'A' && addedChar <= 'Z'))
				return addedChar;
		}
		
		return '\0';
	}
	public void clearChar()
	{
		m_Declaration.value = string.Empty;
	}
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
}
