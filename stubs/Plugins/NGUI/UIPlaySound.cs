// Stand-in for NGUI 3.x: UIPlaySound, plays its clip (through NGUITools, at the UI volume) when its object is clicked, pressed or released.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnPress,
		OnRelease,
	}

	public AudioClip audioClip;
	public Trigger trigger = Trigger.OnClick;
	[Range(0f, 1f)] public float volume = 1f;

	void OnClick()
	{
		if (trigger == Trigger.OnClick && enabled) NGUITools.PlaySound(audioClip, volume);
	}

	void OnPress(bool isPressed)
	{
		if (enabled && trigger == (isPressed ? Trigger.OnPress : Trigger.OnRelease)) NGUITools.PlaySound(audioClip, volume);
	}
}
