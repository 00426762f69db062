/*
 * Shows a stage result screen: the local player's avatar in a 3D view, a six-digit score that
 * counts toward the final value over frames, stars revealed one by one, and pass or fail markers.
 * StartScore starts the sequence, Update advances StartValue each frame, and SetScore draws the
 * digits and fires the level hint once the target is reached. The continue button is grayed unless
 * the stage was passed. Back and continue use the task id and channel stored by InitPlayerData.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using RALSAVO;


public class DuplicaterListPanel : BaseDialogPanel
{
	/// <summary>
	/// There is one digit sprite per decimal place, from hundred-thousands down to units. Each
	/// sprite's name is the digit it shows.
	/// </summary>
	private UISprite SPscr1 = null;
	private UISprite SPscr2 = null;
	private UISprite SPscr3 = null;
	private UISprite SPscr4 = null;
	private UISprite SPscr5 = null;
	private UISprite SPscr6 = null;
    private GameObject goodsItem;
	private GameObject ScoreItem;

	public GameObject back;
	public GameObject goon;

	public GameObject lblList = null;
	UIShow3D m_Show3D = null;

	public static System.Action<bool, int> Action_GoOn;

	/// <summary>
	/// StartValue is the count currently displayed and EndValue the target it moves toward.
	/// </summary>
	private uint StartValue = 0;
	private uint EndValue = 0;

	private int star = 0;

	bool isStart = false;
	Player m_Player = null;
	bool isAdd = true;
    int Speed = 0;

	private bool m_Pass = false;

	public int m_TaskId;
	public SourceChannel m_SourceChannel;

    #region UI

	protected override void Awake()
	{
		base.Awake();
		// The goods row template is hidden.
		goodsItem = transform.Find("PlayerList/goods/Grid/item").gameObject;
		goodsItem.SetActive(false);

		ScoreItem = transform.Find("PlayerList/score").gameObject;
		SPscr1 = ScoreItem.transform.Find("numlist1/Sprite0").GetComponent<UISprite>();
		SPscr2 = ScoreItem.transform.Find("numlist2/Sprite0").GetComponent<UISprite>();
		SPscr3 = ScoreItem.transform.Find("numlist3/Sprite0").GetComponent<UISprite>();
		SPscr4 = ScoreItem.transform.Find("numlist4/Sprite0").GetComponent<UISprite>();
		SPscr5 = ScoreItem.transform.Find("numlist5/Sprite0").GetComponent<UISprite>();
		SPscr6 = ScoreItem.transform.Find("numlist6/Sprite0").GetComponent<UISprite>();

		// Both buttons share BtnList, which dispatches on the clicked object's name.
		UIEventListener.Get(back).onClick = BtnList;
		UIEventListener.Get(goon).onClick = BtnList;

		Init3DShow();
		// Continue starts grayed out; StartScore updates it according to the pass result.
		UIGrayWidget gray_goon = UIGrayWidget.Get(goon);
		gray_goon.Gray = true;
	}

	void Start()
	{

	}

	void Init3DShow()
	{

		// The avatar root's collider is disabled so the 3D view takes no clicks. The player model
		// is created with the local player's gender on the view's layer and target, and shown
		// after a 0.3 s delay.
		Transform m_viewRoot = transform.FindChild("AvatarShow/Root");
		if (m_viewRoot != null)
		{
			m_Show3D = m_viewRoot.GetComponent<UIShow3D>();
			m_viewRoot.GetComponent<BoxCollider>().enabled = false;
		}
		
		m_Player = EntityManager.instance.CreatePlayer(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender, m_Show3D.layer, m_Show3D.target);
		m_Show3D.DelayShow(0.3f);
	}

	/// <summary>
	/// Stores only the task id and source channel, which BtnList later passes on.
	/// </summary>
	public void InitPlayerData(PlayerData playerData,int taskId,SourceChannel sourceChannel)
	{
		m_TaskId = taskId;
		m_SourceChannel = sourceChannel;
	}
   
	public void Wear(List<uint> ons)
	{
		m_Player.Wear(ons,true);
	}

    void Update()
    {
        if (isStart)
        {
            // Speed is half of EndValue per second, so the count takes about two seconds whatever
            // its size. For example, EndValue 1000 gives Speed 500, about 8 per frame at 60 fps.
            if (isAdd)
            {
                // The step is rounded to a whole number and is at least 1, so the count always
                // advances.
                StartValue += Math.Max(1u, Convert.ToUInt32(Speed * Time.deltaTime));
                // Counting stops on the frame it reaches or passes the target. SetScore still runs
                // for that frame and clamps the shown value to EndValue.
                if (StartValue >= EndValue)
                {
                    isStart = false;
                }
            }
            else
            {
                StartValue -= Convert.ToUInt32(Speed * Time.deltaTime);
                if (StartValue < EndValue)
                {
                    isStart = false;
                }
            }

            SetScore(StartValue);
        }
    }

	/// <summary>
	/// Starts the count from the current StartValue, begins the star reveal, shows the score block,
	/// and grays continue when pass is false.
	/// </summary>
	public void StartScore(int scroe,int starnum,bool pass)
    {
        EndValue = (uint)scroe;
        Speed = (int)EndValue / 2;
        isStart = true;
        star = starnum;
        StartStart();
		gameObject.transform.Find("PlayerList/score").gameObject.SetActive(true);
		m_Pass = pass;
		UIGrayWidget gray_goon = UIGrayWidget.Get(goon);
		gray_goon.Gray = !m_Pass;
    }

    /// <summary>
    /// Hides the children named "1" through childCount; SetData then shows them by index.
    /// </summary>
    private void InitData()
    {
        for (int i = 1; i <= lblList.transform.childCount; i++)
        {
            lblList.transform.FindChild(i.ToString()).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// index must name an existing child of lblList. Each child needs labels named "Label_1" and
    /// "Label+1".
    /// </summary>
    public void SetData(string desc, string buff, int index)
    {
        GameObject go = lblList.transform.FindChild(index.ToString()).gameObject;
        go.SetActive(true);
        go.transform.FindChild("Label_1").GetComponent<UILabel>().text = desc;
        go.transform.FindChild("Label+1").GetComponent<UILabel>().text = buff;
    }

    /// <summary>
    /// Stars the start.
    /// </summary>
    void StartStart()
    {
        // The three star slots are hidden first, then PlayStart shows `star` of them, one every
        // 0.2 s. Star numbers with no matching child are skipped.
        for (int i = 0; i < 3; i++)
        {
            transform.Find("PlayerList/bg/start/star" + (i + 1)).gameObject.SetActive(false);
        }

        transform.Find("PlayerList/bg/startbg").gameObject.SetActive(false); ;
        transform.Find("PlayerList/bg/start").gameObject.SetActive(true);
        StartCoroutine(PlayStart());
    }
    /// <summary>
    /// Plays the start.
    /// </summary>
    /// <returns>The start.</returns>
    IEnumerator PlayStart()
    {
        for (int i = 1; i <= star; i++)
        {
            if (transform.Find("PlayerList/bg/start/star" + i) != null)
            {
                transform.Find("PlayerList/bg/start/star" + i).gameObject.SetActive(true);
            }

            yield return new WaitForSeconds(0.2f);
        }
    }

    void SetScore(uint scroe)
    {
        // The star background shows only when at least one star was earned.
        transform.Find("PlayerList/bg/startbg").gameObject.SetActive(star != 0);
		transform.Find("PlayerList/bg/faild").gameObject.SetActive(!m_Pass);
		transform.Find("PlayerList/bg/success").gameObject.SetActive(m_Pass);

        // Reaching the target clamps the display and starts the level-panel hint after 0.5 s.
        // Because Update stops once the target is reached, this fires on that final frame.
        if (scroe >= EndValue) 
		{
			scroe = EndValue;
			CoroutineProvider.instance.StartCoroutine(Singleton<HintProxy>.instance.TriggerShow(NoticType.ShowLevelPanel, 0.5f));
        }

        // The score is split into decimal digits. For example, 45678 gives 0, 4, 5, 6, 7, 8.
        uint src1 = (uint)(scroe / 100000); 
        uint src2 = (uint)(scroe % 100000 / 10000);

        uint src3 = (uint)(scroe % 10000 / 1000); 
        uint src4 = (uint)(scroe % 1000 / 100);

        uint src5 = (uint)(scroe % 100 / 10); 
        uint src6 = (uint)(scroe % 10);

        // Each sprite is reassigned only when its digit changes.
        if (SPscr1.spriteName != src1.ToString()) { SPscr1.spriteName = src1.ToString(); }
        if (SPscr2.spriteName != src2.ToString()) { SPscr2.spriteName = src2.ToString(); }
        if (SPscr3.spriteName != src3.ToString()) { SPscr3.spriteName = src3.ToString(); }
        if (SPscr4.spriteName != src4.ToString()) { SPscr4.spriteName = src4.ToString(); }
        if (SPscr5.spriteName != src5.ToString()) { SPscr5.spriteName = src5.ToString(); }
        if (SPscr6.spriteName != src6.ToString()) { SPscr6.spriteName = src6.ToString(); }
    }

    #endregion

    protected override void OnEnable()
	{
		base.OnEnable();

		InitData();
    }


    /// <summary>
    /// Btns the list.
    /// </summary>
    /// <param name="go">Go.</param>
    void BtnList(GameObject go)
    {
        // Buttons are identified by name, so the objects must be named "goon" and "back".
        switch (go.name)
        {
            case "goon":
			// The avatar is hidden before Action_GoOn is raised with the stored task id.
			EntityManager.instance.HideEntity();

				if (Action_GoOn != null)
				{
					Action_GoOn(true, m_TaskId);
				}

                break;
            case "back":
                // Destroys this panel, then reopens the avatar style panel with the stored task id
                // and channel.
                SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.DuplicaterListPanel, false);
				Singleton<AvatarStyleProxy>.instance.ShowAvatarStylePanel(m_TaskId, m_SourceChannel);
                break;
            default:
                break;
        }
    }

}
