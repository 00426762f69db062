/*
 * Shows at most one tooltip at a time, tracked in currentTootips. Each Show variant first hides
 * the current tip, then gets a tip of the wanted type from the tooltip panel through GetOrCreate,
 * which also stores it. Hide, SetPostion, tipTran, AutoPosition and the mouse-up check in Update
 * all act on that stored tip. AutoPosition places a tip beside a target in the panel's local
 * space. It picks a side, retries once with another target when the tip would cross the screen
 * width, and clamps it vertically.
 */
using UnityEngine;

/**
 * Tips管理
 * */
public class TooltipsManager : SingletonMonoBehaviour<TooltipsManager> {
    
    /// <summary>
    /// Set by GetOrCreate and cleared by the parameterless Hide; null means no tip is being
    /// tracked.
    /// </summary>
    private UIBaseTooltips currentTootips = null;
    
    public Transform tipTran
    {
        // Write-only. Through the UI camera, the world position becomes a screen point; without a
        // camera, the raw world position is passed on.
        set
        {
            if (currentTootips != null && value != null)
            {
                Camera camera = NGUIUtil.FindUICamera(value.gameObject);
                if (camera != null)
                {
                    currentTootips.SetPostion(camera.WorldToScreenPoint(value.position));
                }
                else
                {
                    currentTootips.SetPostion(value.position);
                }
                
            }
        }
    }

    public void Show(string tips) { 
        Hide();
        
        currentTootips = GetOrCreate(ToolTipType.Text);
        if (currentTootips != null)
        {
            currentTootips.Show(tips);
        }
        
    }

	public void ShowRoleAsset (RALSAVO.AssetType assetType)
	{
		Hide();
        
        currentTootips = GetOrCreate(ToolTipType.Stamina);
		// Direct cast throws if the Stamina tooltip is not a UIStaminaTooptips; nothing is shown
		// while the panel is not loaded yet.
		UIStaminaTooptips tip = (UIStaminaTooptips)currentTootips;
		if (tip != null)
		{
			tip.showTip(assetType);
		}
	}

	/**
	 * 显示体力
	 * */
	public void ShowStamina()
	{
		Hide();
        
        currentTootips = GetOrCreate(ToolTipType.Stamina);
		UIStaminaTooptips tip = (UIStaminaTooptips)currentTootips;
	}

	public void Show(GameSkillReader.TInfo skill) { 
		Hide();
        
        currentTootips = GetOrCreate(ToolTipType.GameSkill);
        if (currentTootips != null)
        {
            // The skill data goes to the UIGameSkillTooltips component when one is present; the
            // tip is still shown with the skill name either way.
            UIGameSkillTooltips uiSkillTips = currentTootips.GetComponent<UIGameSkillTooltips>();
            if (uiSkillTips != null)
            {
                uiSkillTips.SetGameSkill(skill);
            }
            currentTootips.Show(skill.name);
        }
	}
	
	public void ShowSkill2(GameSkillReader.TInfo skill) { 
		//原版技能图标按下的提示框 废弃不用 改用show(gameskill)
		Show(skill);
		return;		
	}
	
	/// <summary>
	/// A new tip is requested on every call and stored in currentTootips before it is returned, so
	/// callers' own assignments match it.
	/// </summary>
	public UIBaseTooltips GetOrCreate(ToolTipType type) {

        // A missing panel is only requested asynchronously, so the lookup below can still return
        // null and the caller then gets null.
        if (!SingletonBehaviour<UIManager>.instance.GetExistPanel(UIPath.ToolTipPanel))
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ToolTipPanel);
        }

        ToolTipPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ToolTipPanel>(UIPath.ToolTipPanel);
        if (kPanel != null)
        {
            currentTootips = kPanel.CreateTips(type);
            return currentTootips;
        }

        return null;
	}
	
	public void Hide() {
        if (currentTootips != null)
        {
            currentTootips.Hide();
            currentTootips = null;
        }
	}
	
	void Update()
	{
		// Any release of the left mouse button hides the tracked tip.
		if(Input.GetMouseButtonUp(0))
		{
			Hide();	
		}

	
	}

    /// <summary>
    /// Hides the panel's tip of one type without touching currentTootips, so the tracked tip is
    /// left as it is.
    /// </summary>
    public void Hide(ToolTipType type)
    {
        ToolTipPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ToolTipPanel>(UIPath.ToolTipPanel);
        if (kPanel != null)
        {
            UIBaseTooltips tips = kPanel.GetTips(type);
            if (tips != null)
            {
                tips.Hide();
            }
        }
    }

    public UIWidget.Pivot AutoPosition(Transform target, UIWidget.Pivot ePivot = UIWidget.Pivot.Center)
    {
        //tips自动进行定位
        if (currentTootips != null)
        {
            //因为判断的原因，需要将显示先
            currentTootips.Show(string.Empty);
            // The target is passed as its own candidate, so no fallback retry with another target
            // happens.
            return AutoPosition(currentTootips, target, target, ePivot);
        }
        return UIWidget.Pivot.TopLeft;
    }


    public void SetPostion(Vector3 pos)
    {
        if (currentTootips != null)
        {   
            currentTootips.SetLocalPosition(pos);
        }
    }

    public UIWidget.Pivot AutoPosition(UIBaseTooltips tips, Transform target, Transform candidateTarget, UIWidget.Pivot ePivot = UIWidget.Pivot.Center)
    {
        if (tips == null)
            return UIWidget.Pivot.TopLeft;

        Vector2 targetPos = new Vector2(), targetSize = new Vector2();

        //取得ui panel trans相对于UI panel trans的坐标
        Vector3 before = new Vector3();
        // Fills before with the target's screen position and targetSize with its size.
        BasePanel.GetWidgetScreenPos(target, ref before, ref targetSize, null);
        
        BasePanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BasePanel>(UIPath.ToolTipPanel, false);

        Camera camera = kPanel.m_kCamera;
        if (camera == null)
            camera = NGUIUtil.FindUICamera(kPanel.gameObject);


        if (camera == null)
            return UIWidget.Pivot.TopLeft;

        UIRoot root = kPanel.transform.GetComponentInParent<UIRoot>();
        if (root == null)
            return UIWidget.Pivot.TopLeft;

        //先换算到世界坐标
        Vector3 world = camera.ScreenToWorldPoint(before);

        // From here on, point is in the tooltip panel's local space, with x near 0 at the panel
        // centre.
        Vector3 point = kPanel.transform.InverseTransformPoint(world);

        Vector2 panelSize = tips.BackGroundSize();

        // The centre band is 10% of the design width: a manualWidth of 1280 gives kOffset 128.
        int kOffset = (int)(root.manualWidth * 20/200f);

        UIWidget.Pivot eTargetPivot = ePivot;

        // Left pivots put the whole tip left of the target. With x 100, a target width of 80 and a
        // tip width of 200, x becomes 100 - 40 - 200 = -140. Right pivots only shift x by half the
        // target width.
        if (ePivot == UIWidget.Pivot.BottomLeft || ePivot == UIWidget.Pivot.Left
            || ePivot == UIWidget.Pivot.TopLeft)
        {
            point.x -= targetSize.x / 2;
            point.x -= panelSize.x;
        }
        else if (ePivot == UIWidget.Pivot.BottomRight || ePivot == UIWidget.Pivot.Right
            || ePivot == UIWidget.Pivot.TopRight)
        {
            point.x += targetSize.x / 2;
        }
        else
        {
            // For Top, Bottom and Center, a target right of -kOffset puts the tip on its left and
            // reports Left; otherwise the tip goes right and Right is reported.
            if (point.x > -kOffset)
            {
                point.x -= targetSize.x / 2;
                point.x -= panelSize.x;
                eTargetPivot = UIWidget.Pivot.Left;
            }
            else
            {
                point.x += targetSize.x / 2;
                eTargetPivot = UIWidget.Pivot.Right;
            }
        }

        // When the tip crosses either half-width edge, the call repeats with the candidate and the
        // mirrored pivot. That call passes the candidate as both targets, so it recurses at most
        // once.
        if (candidateTarget !=  null && candidateTarget != target)
        {
            if (point.x < -root.manualWidth / 2 || point.x + panelSize.x > root.manualWidth / 2)
            {
                return AutoPosition(tips, candidateTarget, candidateTarget, GetOpposition(ePivot));
            }
        }

        // With a tip height of 100 and a target height of 40, y first rises by 50. Top pivots then
        // subtract 30 (net +20) and bottom pivots add 30 (net +80).
        point.y += panelSize.y / 2;

        if (ePivot == UIWidget.Pivot.TopLeft || ePivot == UIWidget.Pivot.Top
            || ePivot == UIWidget.Pivot.TopRight)
        {
            point.y -= panelSize.y / 2 - targetSize.y / 2;
        }
        else if (ePivot == UIWidget.Pivot.BottomLeft || ePivot == UIWidget.Pivot.Bottom
            || ePivot == UIWidget.Pivot.BottomRight)
        {
            point.y += panelSize.y / 2 - targetSize.y / 2;
        }


        //确认边界标志
        if (point.y > root.activeHeight / 2)
        {
            point.y = root.activeHeight / 2;
        }
        else if (point.y - panelSize.y < -root.activeHeight / 2)
        {
            point.y = panelSize.y - root.activeHeight / 2;
        }

        //如果有过不了界面的情况，说明根点应该变更
        tips.SetPanelPos(point);
        
        // The reported pivot differs from ePivot only for Top, Bottom and Center, or when it comes
        // from the recursive call.
        return eTargetPivot;
    }

    /// <summary>
    /// Mirrors a pivot left to right; Top, Bottom and Center come back unchanged.
    /// </summary>
    private UIWidget.Pivot GetOpposition(UIWidget.Pivot ePivot)
    {
        UIWidget.Pivot eTarget = ePivot;

        if (ePivot == UIWidget.Pivot.BottomRight)
        {
            eTarget = UIWidget.Pivot.BottomLeft;
        }
        else if (ePivot == UIWidget.Pivot.BottomLeft)
        {
            eTarget = UIWidget.Pivot.BottomRight;
        }
        else if (ePivot == UIWidget.Pivot.TopRight)
        {
            eTarget = UIWidget.Pivot.TopLeft;
        }
        else if (ePivot == UIWidget.Pivot.TopLeft)
        {
            eTarget = UIWidget.Pivot.TopRight;
        }
        else if (ePivot == UIWidget.Pivot.Right)
        {
            eTarget = UIWidget.Pivot.Left;
        }
        else if (ePivot == UIWidget.Pivot.Left)
        {
            eTarget = UIWidget.Pivot.Right;
        }

        return eTarget;

    }

}
