/*
 * Tooltip that shows an avatar through a 3D view. Show and Hide only toggle the GameObject. Update
 * and SetAlpha are overridden with empty bodies, so no base per-frame or fade logic runs.
 * SetPanelPos places the panel and then moves the target and camera relative to it.
 */
using UnityEngine;

/// <summary>
/// 人物查看界面
/// </summary>
public class AvatarViewTip : UIBaseTooltips
{
    /// <summary>
    /// Static, so it is shared by every instance and fires when any of them is destroyed.
    /// </summary>
    public static System.Action Action_Destroy;

	public UIShow3D m_Show3D;
    public UITexture m_bg;
    public GameObject m_TopLeft;
    public GameObject m_BottomRight;

    public GameObject m_Target;
    public Camera m_Camera;

    public int offx = 200;

    public float offyy = 220;

    public override void Show (string text = null)
	{
	    this.gameObject.SetActive(true);
        this.mTarget = 1;
	}
	
    public override void Hide ()
    {
        this.gameObject.SetActive(false);
    }

	protected override void Update ()
	{

	}

	protected override void SetAlpha (float val)
	{

	}

    /// <summary>
    /// Returns (0,0) when m_bg is unassigned.
    /// </summary>
    public override Vector2 BackGroundSize ()
    {
        Vector2 v2 = new Vector2();
        if (null != m_bg)
        {
            v2.x = m_bg.width;
            v2.y = m_bg.height;
        }
        return v2;
    }

    public void ResetPos()
    {
        m_Target.transform.position = Vector3.zero;
    }

    public override void SetPanelPos(Vector3 panelPos)
    {
        transform.localPosition = panelPos; 
        // With panel x 100 and background width 400, target x is -(100 + 200) = -300. Here y is
        // always -315 and z is kept.
        m_Target.transform.localPosition = new Vector3(-(transform.localPosition.x + m_bg.width / 2 ), -315, m_Target.transform.localPosition.z);

        // Uses the position set just above: with offyy 220 and panel y 100, the camera y becomes
        // 120.
        float distance = offyy - transform.localPosition.y;
        m_Camera.transform.localPosition = new Vector3( m_Camera.transform.localPosition.x, distance, m_Camera.transform.localPosition.z);
    }

    void OnDestroy ()
    {
        if (null != Action_Destroy)
        {
            Action_Destroy();
        }
    }
}
