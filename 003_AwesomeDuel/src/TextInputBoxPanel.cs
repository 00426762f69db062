/*
 * Text-entry dialog whose title, initial value, input type and length limit come from
 * TextInputData. Setting Data raises dataChanged, and the next Update applies it to the UIInput
 * and the labels. The limit is counted with Util.GetStringByteCount rather than in characters, and
 * it is checked for each typed character in OnValidateLen. ConfirmClick only marks confirmation;
 * the callback receives the input's value in CloseRightNow, so a close without confirming never
 * calls it.
 */
using System;
using System.Collections;
using UnityEngine;

public class TextInputBoxPanel : BaseDialogPanel
{
	private bool dataChanged;

	public UIInput input;

	public UILabel title;

	public UILabel title2;

	public UILabel maxCharLabel;

	private bool comfirm;

	private MessageBoxManager.TextInputData mData;

	private MessageBoxManager.TextInputData Data
	{
		get
		{
			return this.mData;
		}
		set
		{
			this.mData = value;
			this.dataChanged = true;
		}
	}

	private void InitData(UIData<MessageBoxManager.TextInputData> data)
	{
		this.Data = data.data;
	}

	protected override void Awake()
	{
		base.Awake();
		this.input.onValidate = new UIInput.OnValidate(this.OnValidateLen);
	}

	public char OnValidateLen(string text, int charIndex, char addedChar)
	{
		// For example, with maxChar 10 and a current count of 9, a character that counts 2 is
		// refused.
		int stringByteCount = Util.GetStringByteCount(text);
		int stringByteCount2 = Util.GetStringByteCount(addedChar.ToString());
		if (this.mData.maxChar > 0 && stringByteCount + stringByteCount2 > this.mData.maxChar)
		{
			// A maxChar of 0 means no limit and skips this check, matching the hidden counter
			// label.
			return '\0';
		}
		return addedChar;
	}

	private void dataChange()
	{
		this.input.characterLimit = this.mData.maxChar;
		this.input.value = this.mData.selected;
		this.title.text = this.mData.Title;
		this.title2.text = this.mData.Title2;
		// Only Password gives a password field; UserName and Number also choose validation rules,
		// and every other type gets none.
		this.input.inputType = ((this.mData.inputType != MessageBoxManager.TextInputData.InputType.Password) ? UIInput.InputType.Standard : UIInput.InputType.Password);
		if (this.mData.inputType == MessageBoxManager.TextInputData.InputType.UserName)
		{
			this.input.validation = UIInput.Validation.Username;
		}
		else
		{
			this.input.validation = ((this.mData.inputType != MessageBoxManager.TextInputData.InputType.Number) ? UIInput.Validation.None : UIInput.Validation.Integer);
		}
		this.ChangeMaxCharLabel();
	}

	public void ChangeMaxCharLabel()
	{
		// 0 means no limit, so the counter is left blank.
		if (this.mData.maxChar == 0)
		{
			this.maxCharLabel.text = string.Empty;
		}
		else
		{
			int stringByteCount = Util.GetStringByteCount(this.input.value);
			this.maxCharLabel.text = string.Format("{0}/{1}", stringByteCount, this.mData.maxChar);
		}
	}

	public void ConfirmClick()
	{
		this.comfirm = true;
		this.Close();
	}

	public override void CloseRightNow()
	{
		base.CloseRightNow();
		// The callback runs after the base close, and only when the close came from ConfirmClick.
		if (this.comfirm && this.mData != null && this.mData.callBack != null)
		{
			this.mData.callBack(this.input.value);
		}
	}

	private IEnumerator CloseCallBack(string str, Action<string> callBack)
	{
		yield return null;
		callBack(str);
		yield break;
	}

	private void Update()
	{
		if (this.dataChanged)
		{
			this.dataChanged = false;
			this.dataChange();
		}
	}
}
