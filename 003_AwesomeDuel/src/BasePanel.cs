/*
 * Base behaviour for UI panels. An optional open clip plays after the panel first appears and
 * again each time it is re-enabled. Close plays the remove clip, or the open clip backwards, and
 * then asks UIManager to destroy the panel by panelName. EPlayAnimComplete is the shared coroutine
 * that plays a clip, waits until the Animation stops and then runs a callback. While a server UI
 * type is set, the panel records when it opened and reports its stay to RoleManager when disabled.
 */
using UnityEngine;
using System.Collections;
using System;

[SLua.CustomLuaClass]
public class BasePanel : MonoBehaviour
{
    public AnimationClip forwardClip;
    public AnimationClip removeClip;

    [HideInInspector]
    public string panelName;

    public PanelType panelType;

    public LayerDepthType depthType;

    public bool IgnoreTimeScale = false;

    /// <summary>
    /// Added only when forwardClip is set. Start waits for the end of the first frame before
    /// playing the clip. firstEnable stops the first OnEnable, which runs before Start, from
    /// playing it a second time.
    /// </summary>
    private class PlayAnimBehaviour : MonoBehaviour
    {
        private bool firstEnable = true;
        private IEnumerator Start()
        {
            yield return new WaitForEndOfFrame();
            gameObject.GetComponent<BasePanel>().PlayForwardAnim();
        }

        void OnEnable()
        {
            if (!firstEnable)
            {
                gameObject.GetComponent<BasePanel>().PlayForwardAnim();
            }
            firstEnable = false;
        }

    }

    protected virtual void Awake()
    {
        if (forwardClip != null)
        {
            gameObject.AddComponent<PlayAnimBehaviour>();
        }
    }

    protected bool inAnimation = false;

    bool InCloseAnim = false;
    protected bool m_Inited = false;
    /// <summary>
    /// True only when a UI camera is active and enabled, using m_kCamera or else the one NGUIUtil
    /// finds.
    /// </summary>
    protected bool ShowInScreen
    {
        get
        {
            Camera camera = m_kCamera;
            if (camera == null) camera = NGUIUtil.FindUICamera(gameObject);

            if (camera != null) return camera.isActiveAndEnabled;
            return false;
        }
    }

    /// <summary>
    /// Adds the Animation component and the clip under its own name on demand. Playing backwards
    /// sets speed -1 and starts at the clip's end, so a 0.5 s clip starts at time 0.5 and runs to
    /// 0.
    /// </summary>
    private void PlayAnimClip(AnimationClip clip, bool forward = true)
    {
        Animation kAnimation = GetComponent<Animation>();
        if (kAnimation == null)
            kAnimation = gameObject.AddComponent<Animation>();

        if (kAnimation[clip.name] == null)
            kAnimation.AddClip(clip, clip.name);

        float dir = forward ? 1f : -1f;
        kAnimation[clip.name].speed = dir;
        if (forward)
            kAnimation[clip.name].time = 0;
        else
            kAnimation[clip.name].time = clip.length;
        if (IgnoreTimeScale)
        {
            StartCoroutine(GameUtils.PlayIgnoreTimeScale(kAnimation, clip.name));
        }
        else
        {
            kAnimation.Play(clip.name);
        }
    }

    private NetWorkComp mNet;
    [Obsolete("use BaseProxy.net")]
    public NetWorkComp net
    {
        get
        {
            RegisterNet();
            return mNet;
        }
    }

    protected void RegisterNet()
    {
        if (mNet == null)
        {
            mNet = GetComponent<NetWorkComp>();
        }

        if (mNet == null)
        {
            mNet = gameObject.AddComponent<NetWorkComp>();
        }
    }

    public Camera m_kCamera;
    protected float m_OpenTime = 0;
    public RALSAVO.UIType m_UIServerType;
    /// <summary>
    /// Sends whole seconds since OnEnable, truncated by the int cast: opened at 12.0 and disabled
    /// at 15.7 sends 3. It then zeroes m_OpenTime, so a second disable without a new enable sends
    /// nothing.
    /// </summary>
    public virtual void OnDisable()
    {
        if (m_UIServerType != RALSAVO.UIType.UIType_NULL_UI && m_OpenTime != 0.0f && SingletonMonoBehaviour<RoleManager>.instance!=null)
        {
            SingletonMonoBehaviour<RoleManager>.instance.Req_UIStay(m_UIServerType, (int)(Time.time - m_OpenTime));
            m_OpenTime = 0.0f;
        }
    }
    protected virtual void OnEnable()
    {
        if (m_UIServerType != RALSAVO.UIType.UIType_NULL_UI)
        {
            m_OpenTime = Time.time;
        }
    }
    /// <summary>
    /// Clearing InCloseAnim lets a re-opened panel be closed again. ForwardAnimation runs once the
    /// open clip finishes.
    /// </summary>
    protected void PlayForwardAnim()
    {
        if (forwardClip != null)
            StartCoroutine(EPlayAnimComplete(forwardClip, true, ForwardAnimation));

        InCloseAnim = false;
    }

    protected virtual void ForwardAnimation()
    {
    }

    /// <summary>
    /// InCloseAnim blocks repeated Close calls while the closing clip runs; CloseRightNow clears
    /// it.
    /// </summary>
    public virtual void Close()
    {
        if (InCloseAnim) return;

        InCloseAnim = true;
        if (removeClip != null)
            StartCoroutine(EPlayAnimComplete(removeClip, true, CloseRightNow));
        else if (forwardClip != null)
            StartCoroutine(EPlayAnimComplete(forwardClip, false, CloseRightNow));
        else
            CloseRightNow();
    }

    /// <summary>
    /// Polls isPlaying once per frame. completeAction runs before inAnimation is cleared.
    /// </summary>
    IEnumerator EPlayAnimComplete(AnimationClip clip, bool forward, System.Action completeAction)
    {
        PlayAnimClip(clip, forward);
        inAnimation = true;
        Animation anim = GetComponent<Animation>();
        while (anim.isPlaying)
        {
            yield return null;
        }

        if (completeAction !=  null) completeAction();

        inAnimation = false;
    }

    /// <summary>
    /// Overrides should call base so that InCloseAnim is cleared and UIManager destroys the panel.
    /// </summary>
    public virtual void CloseRightNow()
    {
        InCloseAnim = false;
        if (SingletonBehaviour<UIManager>.instance != null)  
            SingletonBehaviour<UIManager>.instance.DestroyPanel(panelName, false);
    }

    public bool StaticPanel
    {
        get { return panelType == PanelType.Static; }
    }

    protected void DispatchEvent(System.Action e)
    {
        Singleton<EventManager>.instance.DispatchEvent(e);
    }

    protected void DispatchEvent<T>(System.Action<T> e, T arg)
    {
        Singleton<EventManager>.instance.DispatchEvent(e, arg);
    }

    protected void DispatchEvent<T1, T2>(System.Action<T1, T2> e, T1 arg1, T2 arg2)
    {
        Singleton<EventManager>.instance.DispatchEvent(e, arg1, arg2);
    }

    //处理特效锚点问题
    public bool GetWidgetScreenPos(string path, ref Vector3 screenPos, ref Vector2 size)
    {
        // The path is relative to this panel. An inactive child returns false with zeroed outputs.
        screenPos = Vector3.zero;
        size = Vector2.zero;

        Transform child = transform.FindChild(path);
        //widget可能被禁用了
        if (child == null || !child.gameObject.activeSelf) return false;

        return GetWidgetScreenPos(child, ref screenPos, ref size, m_kCamera);
    }

    /// <summary>
    /// Returns false with zeroed outputs when the transform, its UIWidget or a UI camera is
    /// missing.
    /// </summary>
    public static bool GetWidgetScreenPos(Transform transform, ref Vector3 screenPos, ref Vector2 size, Camera camera = null)
    {
        screenPos = Vector3.zero;
        size = Vector2.zero;

        if (transform == null ) return false;

        UIWidget widget = transform.GetComponent<UIWidget>();
        if(widget == null) return false;
        //获取widget 的屏幕坐标
        screenPos = transform.transform.position;
        size.x = widget.width;
        size.y = widget.height;

        Camera uiCamera = camera;
        if(uiCamera == null) uiCamera = NGUIUtil.FindUICamera_UI(widget.gameObject);
        if (uiCamera == null) return false;

        screenPos = uiCamera.WorldToScreenPoint(screenPos);
        // The position is at the pivot, so it moves half the size (integer halves) towards the
        // centre. A 200 by 80 TopLeft widget at (100, 500) ends at (200, 460).
        if (widget.pivot == UIWidget.Pivot.BottomLeft || widget.pivot == UIWidget.Pivot.Left || widget.pivot == UIWidget.Pivot.TopLeft)
        {
            screenPos.x += widget.width / 2;
        }
        else if (widget.pivot == UIWidget.Pivot.BottomRight || widget.pivot == UIWidget.Pivot.Right || widget.pivot == UIWidget.Pivot.TopRight)
        {
            screenPos.x -= widget.width / 2;
        }

        if (widget.pivot == UIWidget.Pivot.TopLeft || widget.pivot == UIWidget.Pivot.Top || widget.pivot == UIWidget.Pivot.TopRight)
        {
            screenPos.y -= widget.height / 2;
        }
        else if (widget.pivot == UIWidget.Pivot.BottomLeft || widget.pivot == UIWidget.Pivot.Bottom || widget.pivot == UIWidget.Pivot.BottomRight)
        {
            screenPos.y += widget.height / 2;
        }

        return true;
    }
}
