/*
 * Activity dialog that shows two formatted times, a body text and a title. It has a recharge
 * button whose click raises the static Action_Rechange with 0. The scroll view is cleared through
 * ClearScrollView and filled one label at a time through SetScrollViewLabel.
 */
using UnityEngine;
using alvatro;
using RALSAVO;

//同心同德活动
public class TitleGift : BaseDialogPanel {

    public static event System.Action<int> Action_Rechange;

    public UILabel lblGetEnd;
    public UILabel lblActEnd;
    public UILabel lblLimitTime;
    public UILabel ttl;
    public UILabel concent;
    public ScrollViewImpl m_ScrollViewImpl;


    public GameObject Rechange;
    public UILabel title;
    protected override void Awake()
    {
        base.Awake();

        // Checks for subscribers first, so a click with none does nothing.
        UIEventListener.VoidDelegate bgv = (GameObject go) =>
             {
                 if (Action_Rechange != null)
                 {
                     Action_Rechange(0);
                 }
             };

        UIEventListener.Get(this.Rechange).onClick = bgv;
    }

    /// <summary>
    /// 同心同德活动
    /// </summary>
    /// <param name="IsShow">是否显示充值跳转按钮</param>
    public void SetRechange ( bool IsShow )
    {
        // Only toggles the button; the click handler is wired once in Awake.
        Rechange.SetActive(IsShow);
    }

    /// <summary>
    /// 设置活动当前状态
    /// </summary>
    public void SetActInfo ( int endTime,int GetTime, string ttl,string concent,string stitle )
    {
        // Both times are rendered as "yyyy-MM-dd HH:mm:ss": endTime goes to lblGetEnd and GetTime
        // to lblActEnd.
        lblGetEnd.text =  DateTimeUtils.TimeFormat(endTime, "yyyy-MM-dd HH:mm:ss");
        lblActEnd.text = DateTimeUtils.TimeFormat(GetTime, "yyyy-MM-dd HH:mm:ss");
        this.concent.text = concent;
        this.title.text = stitle;
    }

    public void ClearScrollView () 
    {
        m_ScrollViewImpl.Reset();
    }

    public void SetScrollViewLabel (string text, int iSpaceY, Color color, int iFontSize, UIWidget.Pivot pivot)
    {
        // Each call appends one label with its own spacing, colour, font size and pivot.
        m_ScrollViewImpl.AddLabel(text, iSpaceY, color, iFontSize, pivot);
    }

    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
