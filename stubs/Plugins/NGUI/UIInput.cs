// Stand-in for NGUI 3.x: UIInput, a text field. Its value shows on its label (as stars for a
// password; the label's own text while empty) and each change runs onChange with UIInput.current
// set. Validate filters text through onValidate or the chosen validation and the character limit.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public enum InputType
	{
		Standard,
		Password,
	}

	public enum Validation
	{
		None,
		Integer,
		Username,
	}

	/// <summary>Answers the character to add at charIndex of text, or 0 to refuse it.</summary>
	public delegate char OnValidate(string text, int charIndex, char addedChar);

	/// <summary>The input whose onChange list is running.</summary>
	public static UIInput current;

	public UILabel label;
	public InputType inputType = InputType.Standard;
	public Validation validation = Validation.None;
	/// <summary>Most characters the field holds; 0 for no limit.</summary>
	public int characterLimit = 0;
	public OnValidate onValidate;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] string mValue = "";
	string mDefaultText;

	public string value
	{
		get { return mValue; }
		set
		{
			if (value == null) value = "";
			if (mValue == value) return;
			mValue = value;
			UpdateLabel();
			UIInput prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}

	void Awake()
	{
		if (label != null) mDefaultText = label.text;
		if (!string.IsNullOrEmpty(mValue)) UpdateLabel();
	}

	void UpdateLabel()
	{
		if (label == null) return;
		if (mDefaultText == null) mDefaultText = label.text;
		if (string.IsNullOrEmpty(mValue)) label.text = mDefaultText;
		else label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
	}

	/// <summary>The text as the field would take it when typed: each character checked in turn, up to the limit.</summary>
	public string Validate(string val)
	{
		if (string.IsNullOrEmpty(val)) return "";
		StringBuilder sb = new StringBuilder(val.Length);
		foreach (char c in val)
		{
			if (characterLimit > 0 && sb.Length >= characterLimit) break;
			char ch = onValidate != null ? onValidate(sb.ToString(), sb.Length, c) : Validate(sb.ToString(), sb.Length, c);
			if (ch != 0) sb.Append(ch);
		}
		return sb.ToString();
	}

	char Validate(string text, int pos, char ch)
	{
		switch (validation)
		{
			case Validation.Integer:
				if (ch >= '0' && ch <= '9') return ch;
				return ch == '-' && pos == 0 && text.IndexOf('-') < 0 ? ch : (char)0;
			case Validation.Username:
				return (char.IsLetterOrDigit(ch) && ch < 128) || ch == '_' ? char.ToLowerInvariant(ch) : (char)0;
		}
		return ch;
	}
}
