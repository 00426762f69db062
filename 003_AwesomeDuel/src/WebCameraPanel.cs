/*
 * Shows a live camera picture and lets the player capture it. Start asks for webcam permission and
 * plays the first camera into the UITexture. The button either stops the stream and passes the
 * WebCamTexture to the callback from InitData, or restarts the camera for a retake.
 */
using System;
using System.Collections;
using UnityEngine;

public class WebCameraPanel : BaseDialogPanel
{
	public UITexture texture;

	public UIButton btn;

	public string deviceName;

	public WebCamTexture tex;

	public WebCamDevice webCamera;

	private Action<Texture> callBack;

	private bool isPlaying;

	private void InitData(UIData<Action<Texture>> data)
	{
		this.callBack = data.data;
	}

	public void StartWebCamera()
	{
		base.StartCoroutine(this.OpenWebCamera());
	}

	private void Start()
	{
		this.StartWebCamera();
		EventDelegate.Add(this.btn.onClick, new EventDelegate.Callback(this.WebClickHandler));
	}

	private void WebClickHandler()
	{
		UILabel componentInChildren = this.btn.GetComponentInChildren<UILabel>();
		// While playing, a click stops the stream, restores the capture label and hands the
		// stopped texture to the callback.
		if (this.isPlaying)
		{
			componentInChildren.text = "拍照";
			this.tex.Stop();
			this.isPlaying = false;
			if (this.callBack != null)
			{
				this.callBack(this.tex);
			}
		}
		else
		{
			// Reopens the camera for a retake and changes the label.
			componentInChildren.text = "重拍";
			this.StartWebCamera();
		}
	}

	private IEnumerator OpenWebCamera()
	{
		// Any earlier texture is destroyed before a new one is made, so a retake does not keep the
		// old one.
		if (this.tex != null)
		{
			UnityEngine.Object.Destroy(this.tex);
			this.tex = null;
		}
		yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
		if (Application.HasUserAuthorization(UserAuthorization.WebCam))
		{
			WebCamDevice[] devices = WebCamTexture.devices;
			// With no permission or no camera, isPlaying stays false and no picture is shown.
			if (devices.Length > 0)
			{
				this.tex = new WebCamTexture(devices[0].name);
				this.texture.mainTexture = this.tex;
				this.tex.Play();
				this.isPlaying = true;
			}
		}
		yield break;
	}

	private void Update()
	{
		if (this.isPlaying)
		{
		}
	}

	private void OnDestroy()
	{
		this.callBack = null;
		if (this.tex != null)
		{
			this.tex.Stop();
		}
	}
}
