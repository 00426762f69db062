/*
 * Runs a two-sided conversation dialog with a left and a right speaker, each tinted through its
 * CameraRenderSetting ambient color, plus a content label revealed by a typewriter effect and one
 * of several button layouts. Start routes every confirm-style button to OnBtnOKClicked and the
 * cancel button to OnBtnCancelClicked, and those forward to whatever callbacks were bound. The
 * buttons are switched on only when the typewriter finishes. In Next mode the full-screen mask
 * also acts as the OK button. Call SetButtonType before SetBtnOKName or SetBtnCancelName, because
 * both read mType.
 */
using UnityEngine;
using System;
using LitJson;
using RALSAVO;
using System.Security.Cryptography;

public class DialogPanel : BasePanel
{
	/// <summary>
	/// 对话框选中确认的回调方法
	/// </summary>
	public Action OnOKClicked;
	public Action OnCancelClicked;

	public GameObject entityRoot;
	public CameraRenderSetting entityColor;
	public GameObject nameRoot;
	public UILabel labelName;

	public GameObject entityRootR;
	public CameraRenderSetting entityColorR;
	public GameObject nameRootR;
	public UILabel labelNameR;

	public UILabel labelContent;
	public TypewriterEffect typeWriter;
	
	public GameObject mask;
	public UnityEngine.Color EnterColor = UnityEngine.Color.white;
	public UnityEngine.Color ExitColor = UnityEngine.Color.black;

	public DialogButtonType mType;
	public GameObject goButtonNext;
	public GameObject goButtonTwoOK;
	public UILabel goButtonTwoOKLabel;
	public GameObject goButtonTwoCancel;
	public UILabel goButtonTwoCancelLabel;
	public GameObject goButtonOneOK;
	public UILabel goButtonOneOKLabel;
	
	public GameObject buttonRoot;

	void Start()
	{		
		// Next, two-button OK and single OK all share OnBtnOKClicked, so one bound handler serves
		// whichever layout SetButtonType shows. A button object without a UIButton gets no
		// handler.
		UIButton btn = goButtonNext.GetComponent<UIButton>();
		if(btn != null)
		{
			EventDelegate.Add(btn.onClick, OnBtnOKClicked);
		}

		btn = goButtonTwoOK.GetComponent<UIButton>();
		if(btn != null)
		{
			EventDelegate.Add(btn.onClick, OnBtnOKClicked);
		}

		btn = goButtonTwoCancel.GetComponent<UIButton>();
		if(btn != null)
		{
			EventDelegate.Add(btn.onClick, OnBtnCancelClicked);
		}

		btn = goButtonOneOK.GetComponent<UIButton>();
		if(btn != null)
		{
			EventDelegate.Add(btn.onClick, OnBtnOKClicked);
		}

		// Buttons and the mask tap stay off until the text has been fully typed out (see
		// onTypeEffectFinished).
		EventDelegate.Add(typeWriter.onFinished, onTypeEffectFinished);
	}

	/// <summary>
	/// nSide 0 means the left speaker; any other value means the right. For example, EntityEnter(1)
	/// sets entityColorR to EnterColor, which is white by default.
	/// </summary>
	public void EntityEnter(int nSide)
	{
		if(nSide == 0)
			entityColor.ambientColor = EnterColor;
		else
			entityColorR.ambientColor = EnterColor;
	}

	public void EntityExit(int nSide)
	{
		if(nSide == 0)
			entityColor.ambientColor = ExitColor;
		else
			entityColorR.ambientColor = ExitColor;
	}


	/// <summary>
	/// The mask click handler is assigned only while the buttons are active, so tapping the mask
	/// before the text finishes does nothing. Assigning null clears any earlier handler.
	/// </summary>
	public void SetButtonActive(Boolean active)
	{
		buttonRoot.SetActive(active);
		if(active)
		{
			UIEventListener.Get(mask).onClick = OnMaskClicked;		
		}
		else
		{
			UIEventListener.Get(mask).onClick = null;		
		}
	}

	private void onTypeEffectFinished()
	{
		SetButtonActive(true);
	}


	/// <summary>
	/// Each type leaves at most one layout visible, and None hides all four buttons. The mask is
	/// active only in Next mode, where tapping anywhere advances.
	/// </summary>
	public void SetButtonType(DialogButtonType type)
	{
		mType = type;
		if(mType == DialogButtonType.None)
		{
			Utility.Hide(goButtonNext);
			Utility.Hide(goButtonTwoOK);
			Utility.Hide(goButtonTwoCancel);
			Utility.Hide(goButtonOneOK);
		}
		else if(mType == DialogButtonType.Next)
		{
			Utility.Show(goButtonNext, true);
			Utility.Hide(goButtonTwoOK);
			Utility.Hide(goButtonTwoCancel);
			Utility.Hide(goButtonOneOK);
		}
		else if (mType == DialogButtonType.One)
		{
			Utility.Hide(goButtonNext);
			Utility.Hide(goButtonTwoOK);
			Utility.Hide(goButtonTwoCancel);
			Utility.Show(goButtonOneOK, true);
		}
		else if (mType == DialogButtonType.Two)
		{
			Utility.Hide(goButtonNext);
			Utility.Show(goButtonTwoOK, true);
			Utility.Show(goButtonTwoCancel, true);
			Utility.Hide(goButtonOneOK);
		}

		mask.SetActive(mType == DialogButtonType.Next);
	}

	public DialogButtonType GetButtonType()
	{
		return mType;
	}

	public void BindBtnOKHandler(Action ok)
	{
		OnOKClicked = ok;
	}

	public void BindBtnCancelHandler(Action cancel)
	{
		OnCancelClicked = cancel;
	}

	/// <summary>
	/// Only the One and Two layouts have an OK label, so in None or Next mode the name is ignored.
	/// </summary>
	public void SetBtnOKName(string name)
	{
		if(mType == DialogButtonType.None)
		{
			return;
		}
		else if(mType == DialogButtonType.Next)
		{
			return;
		}		
		else if (mType == DialogButtonType.One)
		{
			goButtonOneOKLabel.text = name;
		}
		else if (mType == DialogButtonType.Two)
		{
			goButtonTwoOKLabel.text = name;
		}
	}

	/// <summary>
	/// Only the Two layout has a cancel label.
	/// </summary>
	public void SetBtnCancelName(string name)
	{
		if(mType == DialogButtonType.None)
		{
			return;
		}
		else if(mType == DialogButtonType.Next)
		{
			return;
		}		
		else if (mType == DialogButtonType.One)
		{
			return;
		}
		else if (mType == DialogButtonType.Two)
		{
			goButtonTwoCancelLabel.text = name;
		}
	}

	/// <summary>
	/// A mask tap counts as OK only in Next mode. In the other modes the player must press a
	/// button.
	/// </summary>
	public void OnMaskClicked(GameObject go)
	{
		if(mType == DialogButtonType.Next)
		{			
			OnBtnOKClicked();
		}
	}

	/// <summary>
	/// Binding replaces the previous handler rather than adding to it. If nothing is bound, the
	/// click does nothing.
	/// </summary>
	public void OnBtnOKClicked()
	{
		if(OnOKClicked != null)
			OnOKClicked();
	}

	public void OnBtnCancelClicked()
	{
		if(OnCancelClicked != null)
			OnCancelClicked();
	}
}
