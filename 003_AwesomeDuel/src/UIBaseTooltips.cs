using UnityEngine;
using System.Collections;

/// <summary>
/// Base tooltip: fades towards mTarget each frame and, in SetText, places itself at the last event
/// point, clamped so it stays on screen.
/// </summary>
public class UIBaseTooltips : MonoBehaviour
{
    public Camera uiCamera;
    public UILabel text;
    public UISprite background;
    public bool scalingTransitions = false;
    public float appearSpeed = 10f;
    protected Vector3 mSize = Vector3.zero;
    protected GameObject mTooltip;
    protected Transform mTrans;
    protected float mTarget = 0f;
    protected float mCurrent = 0f;
    protected Vector3 mPos;
    protected UIWidget[] mWidgets;

    bool setPos;

    protected virtual void Start()
    {
        mTrans = transform;
        mWidgets = GetComponentsInChildren<UIWidget>(true);

        if (uiCamera == null)
        {
            // Without an assigned camera, the first camera under the parent is used; the parent
            // must exist.
            uiCamera = transform.parent.GetComponentInChildren<Camera>();
        }

        SetAlpha(0f);
    }
    protected virtual void OnEnable()
    {
        // This flag is shared, so disabling any tooltip clears it even while another one is still
        // enabled.
        UICamera.HasTips = true;
    }
    protected virtual void OnDisable()
    {
        UICamera.HasTips = false;
    }

    protected virtual void Update()
    {
        if (mCurrent != mTarget)
        {
            // NOTE: Frame independence removed as it was introducing a significant delay (up to several frames) from the point
            // where the state was changed to the point where tooltip was made visible.
            mCurrent = Mathf.Lerp(mCurrent, mTarget, RealTime.deltaTime * appearSpeed);
            // Lerp only approaches the target, so values within 0.001 snap to it; otherwise Update
            // would never stop.
            if (Mathf.Abs(mCurrent - mTarget) < 0.001f) mCurrent = mTarget;
            // Squaring the value makes the fade start slowly: halfway through, alpha is 0.25.
            SetAlpha(mCurrent * mCurrent);

            if (scalingTransitions)
            {
                Vector3 offset = mSize * 0.25f;
                offset.y = -offset.y;

                // The scale runs from 1.5 when hidden down to 1 when fully shown, while the
                // position slides in from a quarter of the size.
                Vector3 size = Vector3.one * (1.5f - mCurrent * 0.5f);
                Vector3 pos = Vector3.Lerp(mPos - offset , mPos, mCurrent);

                mTrans.localPosition = pos;
                mTrans.localScale = size;
            }

        }
            
    }
    protected virtual void SetAlpha(float val)
    {
        for (int i = 0, imax = mWidgets.Length; i < imax; ++i)
        {
            UIWidget w = mWidgets[i];
            Color c = w.color;
            c.a = val;
            w.color = c;
        }
    }

    protected virtual IEnumerator SetText(string tooltipText)
    {
        // Waiting one frame lets the widgets update before the bounds below are measured.
        yield return null;

        if (text != null && !string.IsNullOrEmpty(tooltipText))
        {
            mTarget = 1f;
            mTooltip = UICamera.tooltipObject;

            text.text = tooltipText;
            if (background != null)
            {
                background.ResetAnchors();
            }

            // A position set through SetPostion or SetPanelPos wins over the last pointer position
            // until Hide clears it.
            if (!setPos)
            {
                mPos = (Vector3)UICamera.lastEventPosition;
            }
            // Grab the widget bounds and transform the bounds into tooltip's local coordinates
            // This makes positioning much easier, such as being able to put the tooltip above or to the left of the point.
            mSize = NGUIMath.CalculateRelativeWidgetBounds(mTrans).size;

            if (uiCamera != null)
            {
                // Since the screen can be of different than expected size, we want to convert
                // mouse coordinates to view space, then convert that to world position based on the anchor depth.

                mPos.x = Mathf.Clamp01(mPos.x / Screen.width);
                mPos.y = Mathf.Clamp01(mPos.y / Screen.height);

                // For some reason I can't understand yet for UI - if the camera is not a root node, the active picking
                // size is scaled by that scale, so we need to take it into consideration.
                float activeSize = uiCamera.orthographicSize / mTrans.parent.lossyScale.y;

                // Since we know the size of the tooltip, we can restrict it to always be visible within the screen view.

                float ratio = (Screen.height * 0.5f) / activeSize;
                // This is the tooltip size as a fraction of the screen. For example, with a ratio
                // of 1 and a 200-wide box on a 1000-pixel screen, max.x is 0.2, so x is capped at
                // 0.8.
                Vector2 max = new Vector2(ratio * mSize.x / Screen.width, ratio * mSize.y / Screen.height);

                mPos.x = Mathf.Min(mPos.x, 1f - max.x);
                // The tooltip hangs downward from its pivot, so y is kept at least its own height
                // above the bottom edge.
                mPos.y = Mathf.Max(mPos.y, max.y);

                // Calculate the world position of this clamped viewport position
                mTrans.position = uiCamera.ViewportToWorldPoint(mPos);

                // Save the local offset
                mPos = mTrans.localPosition;
                // Rounding to whole pixels keeps text sharp.
                mPos.x = Mathf.Round(mPos.x);
                mPos.y = Mathf.Round(mPos.y);
                mTrans.localPosition = mPos;
            }
            else
            {
                // No camera means we are using an ortho camera -- likely UI is in use
                if (mPos.x + mSize.x > Screen.width)
                {
                    mPos.x = Screen.width - mSize.x;
                }
                if (mPos.y - mSize.y < 0f)
                {
                    mPos.y = mSize.y;
                }

                mPos.x -= (float)Screen.width * 0.5f;
                mPos.y -= (float)Screen.height * 0.5f;
            }
        }
        else
        {
            // An empty text or a missing label hides the tooltip rather than showing it empty.
            Hide();
        }
    }

    public void SetLocalPosition(Vector3 pos)
    {
        transform.localPosition = pos;
    }

    public virtual void SetPostion(Vector3 screenPos)
    {
        setPos = true;
        mPos = screenPos;
    }

    public virtual void Show(string text)
    {
        StartCoroutine(SetText(text));
    }

    public virtual void Hide()
    {
        setPos = false;
        mTooltip = null;
        mTarget = 0f;
        // Stop all coroutines -- we don't want the tooltip to set itself visible after it's hidden in case it's still waiting.
        StopAllCoroutines();
    }

    public virtual Vector2 BackGroundSize()
    {
        Vector2 size = new Vector2();
        if (background != null)
        {
            size.x = background.width;
            size.y = background.height;
        }
        return size;
    }

    public virtual void SetPanelPos(Vector3 panelPos)
    {
        setPos = true;
        transform.localPosition = panelPos;
        // SetText works in screen pixels, so the panel position is stored in that form.
        if (uiCamera != null) mPos = uiCamera.WorldToScreenPoint(transform.position);
        else mPos = panelPos + new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
    }
}
