/*
 * Draws the backdrop behind a dialog according to the mask type stored by SetMaskType, which must
 * be called before the panel is enabled because OnEnable reads it. Blur types start a
 * BlurBoxCapture and show its image only when the captured event fires, while Hide and Black act
 * at once.
 */
using UnityEngine;

public class MaskPanel : BasePanel
{
    public BlurBoxCapture capture;
    public UITexture uiTexture;
    public GameObject maskSprite;
    /// <summary>
    /// 设置遮罩状态
    /// </summary>
    /// <param name="maskType"></param>
    BaseDialogPanel.MaskType mMaskType;
    /// <summary>
    /// Only stores the type; nothing on screen changes until the next OnEnable.
    /// </summary>
    public void SetMaskType(BaseDialogPanel.MaskType maskType)
    {
        mMaskType = maskType;
    }

    protected override void Awake()
    {
        base.Awake();        
    }

	// Use this for initialization
	void Start () {
	
	}

    protected override void OnEnable()
    {
        // Texture and sprite are hidden first, so a previous mask's image or tint does not show
        // while the new one is prepared.
        if (uiTexture != null) uiTexture.enabled = false;

        Utility.Hide(maskSprite);
        switch (mMaskType)
        {
            case BaseDialogPanel.MaskType.Blur:                
                Blur();
                break;

            case BaseDialogPanel.MaskType.BlackBlur:
                Blur();
                break;

            case BaseDialogPanel.MaskType.Hide:
                SingletonBehaviour<UIManager>.instance.HideUnderMaskCamera();
                break;

            case BaseDialogPanel.MaskType.Black:
                Utility.Show(maskSprite, true);
                break;
        }

    }

    void Blur()
    {
        if (capture != null)
        {
            // The handler added here is removed in OnDisable, so each enable/disable cycle leaves
            // no extra subscription.
            capture.OnCapturedEvent += capture_OnCapturedEvent;
            capture.enabled = true;
        }

        if (uiTexture != null) uiTexture.enabled = false;
    }

    public override void OnDisable()
    {
        if (capture != null) capture.OnCapturedEvent -= capture_OnCapturedEvent;
        base.OnDisable();        
    }

    /// <summary>
    /// Puts the captured image on the texture, adds the dark sprite for BlackBlur, then hides what
    /// lies under the mask camera; it does nothing when either reference is missing.
    /// </summary>
    void capture_OnCapturedEvent()
    {
        if (capture != null && uiTexture != null)
        {
            uiTexture.mainTexture = capture.image;
            uiTexture.enabled = true;

            if (mMaskType == BaseDialogPanel.MaskType.BlackBlur)
            {
                Utility.Show(maskSprite, true);
            }

            if (SingletonBehaviour<UIManager>.instance != null)
            {
                SingletonBehaviour<UIManager>.instance.HideUnderMaskCamera();
            }
        }
        
    }
}
