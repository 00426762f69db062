/*
 * Runs a sign-in panel with a pool of 31 prefab rows in a recycling list and four treasure chests
 * placed along a progress bar. Awake wires the chest clicks and builds the pool once. The list
 * then binds rows to indices through OnSignItem and raises Action_ShowSignItem, so outside code
 * can call SetItem and SetTip for that index. SetInfoData stores the activity entries and places
 * the chests, and a chest click opens a confirm dialog. Each row's name carries its bound index,
 * which the icon click handler parses back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class SignInPanel : BaseDialogPanel
{
	/// <summary>
	/// Set in Start; ShowEffect waits on it, so the stamp effect never plays before Start has run.
	/// </summary>
	private bool IsStart = false;
	
	/// <summary>UI总领子节点</summary>
	public UILabel m_SignCount;
	/// <summary>UI签到item预置体</summary>
	public UnityEngine.GameObject m_SignsPrefab;
	
	/// <summary>
	/// Number of treasure_N nodes under root2/treasures, visited in both Awake and
	/// upDateActiveValue.
	/// </summary>
	private int TREASURENUM = 4;
	public UnityEngine.GameObject close;
	public UIScrollBar bar;
	
	public UIWrapContentEx m_SignsList;
	/// <summary>签到item池初始个数</summary>
	private int allScore = 31;
	/// <summary>
	/// Pool size: 31 rows are created once and then reused by the wrap list.
	/// </summary>
	private int ms_PoolsCount = 31;
	
	/// <summary>
	/// Local x span of the progress bar; a chest at the full score sits at x = 716.
	/// </summary>
	private float progressBarLen = 716;
	
	public class SignItem
	{
		/// <summary>item根结点</summary>
		public GameObject root;
		/// <summary>标题文本</summary>
		public UILabel title;
		/// <summary>数量文本</summary>
		public UILabel count;
		/// <summary>按钮item背景</summary>
		public UIButton bg;
		/// <summary>物品图标</summary>
		public UITexture icon;
		/// <summary>签到后下方的遮罩</summary>
		public UISprite mask;
		/// <summary>印章图片</summary>
		public UISprite sign;
		/// <summary>搜集补签状态下补签印章图片</summary>
		public UISprite sign_bu;
		
		/// <summary>特效节点</summary>
		public GameObject fx;
		/// <summary>是否已播过特效</summary>
		public bool statefx;
		
		/// <summary>vip根结点</summary>
		public UISprite vipRoot;
		/// <summary>vip文本</summary>
		public UILabel vipText;
		/// <summary>vip内容文本</summary>
		public UILabel vip;
		/// <summary>
		/// Data index the row shows now; GetSignItem compares it against the requested index to
		/// detect stale mappings.
		/// </summary>
		public int index;
	}
	
	/// <summary>
	/// Maps each row object to its widgets; filled once for the whole pool.
	/// </summary>
	private Dictionary<GameObject, SignItem> m_Signs = new Dictionary<GameObject, SignItem>();
	/// <summary>
	/// Maps an index to a row; entries are never removed, so an old index can still point at a row
	/// that has been rebound.
	/// </summary>
	private Dictionary<int, GameObject> m_SignsIndexs = new Dictionary<int, GameObject>();
    public static event Action<int> Action_ClickedSignItem = null;
	public static event Action<int, int> Action_ShowSignItem = null;

    private List<ActivityAllInfo> info;
	
    /// <summary>
    /// Stores the entries and refreshes the chests at once; the last entry supplies the full score.
    /// </summary>
    public void SetInfoData(List<ActivityAllInfo> data)
    {
        info = data;

        upDateActiveValue();
    }
	/// <summary>
	/// Runs once; m_Inited keeps the pool from being built again and a second close handler from
	/// being added.
	/// </summary>
	public void InitWidgets ()
	{
		if (m_Inited)
		{
			return;
		}
		
		InitItems();
		
		// The close button destroys the panel through UIManager and then calls Close.
		UIEventListener.Get(close).onClick += delegate(GameObject go)
		{
			{
				SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.SignInPanel);
				
				Close();
			}
		};
		m_Inited = true;
	}
	
	private void InitItems()
	{
		for (int i = 0; i < ms_PoolsCount; i++)
		{
			SignItem si = CreateSignItem();
			si.root.name = m_Signs.Count.ToString();
			m_Signs.Add(si.root, si);
		}
		
		m_SignsList.SortBasedOnScrollMovement();
		m_SignsList.ResetContent(ms_PoolsCount, true);
		m_SignsList.onInitializeItem = OnSignItem;
	}
	
	private void OnSignItem(GameObject go, int realIndex, int rowIndex)
	{
		if (go == null)
			return ;
		
		int preIndex = -1;
		{
			// Objects outside the pool are ignored.
			if (!m_Signs.ContainsKey(go))
			{
				return ;
			}
			else
			{
				// The row's previous index goes to listeners as the second argument; a row's first
				// bind reports 0, the default value of index.
				preIndex = m_Signs[go].index;
			}
		}
		
		m_SignsIndexs[realIndex] = go;   
		m_Signs[go].index = realIndex;   
		if (Action_ShowSignItem != null)
		{
			Action_ShowSignItem(realIndex, preIndex);
		}
	}
	
	/// <summary>
	/// Adds the tips bridge to the icon once, and on every call stores the item id the tip reads.
	/// </summary>
	public void SetTip(int index, uint id)
	{
		
		SignItem si = GetSignItem(index);
		if (si == null)
		{
			return;
		}
		
		GameObject o = si.icon.gameObject;
		if (o == null)
		{
			return;
		}
		ItemTipsBridge cb = o.GetComponent<ItemTipsBridge>();
		if (cb == null)
		{
			cb = o.AddComponent<ItemTipsBridge>();
			cb.m_AvatarView = true;
			cb.m_RegardObject = o;
		}
		UserData.Get(o).obj = id;		
	}
	
	/// <summary>
	/// Returns null unless the index is bound and its row still shows that index. For example, if
	/// row A is bound to 0 and then to 5, m_SignsIndexs[0] is still A, but A.index is 5, so
	/// GetSignItem(0) returns null.
	/// </summary>
	public SignItem GetSignItem(int index)
	{
		if (!m_SignsIndexs.ContainsKey(index))
		{
			return null;
		}
		if (!m_Signs.ContainsKey(m_SignsIndexs[index]))
		{
			return null;
		}
		if (m_Signs[m_SignsIndexs[index]].index != index)
		{
			return null;
		}
		
		return m_Signs[m_SignsIndexs[index]];
	}
	
	public void SetItem(int index, string title, string count, string icon, string vipText, string vip, bool signed_, bool enabled, bool retroactive)
	{
		SignItem si = GetSignItem(index);
		if (si == null)
		{
			return ;
		}
		
		si.title.text = title;
		si.count.text = count;
		
		NGUIUtil.SetUITexturePath(si.icon, icon);
		si.mask.gameObject.SetActive(signed_);
		
		si.fx.SetActive(false);
		// When enabled is true, the stamp effect starts and Action_ClickedSignItem is raised at
		// once, as an icon click would raise it; otherwise the stamp simply follows signed_.
		if (enabled)
		{
			StartCoroutine(ShowEffect(si.fx,si.sign.gameObject));
			// 领取事件
			if (Action_ClickedSignItem != null)
			{
				Action_ClickedSignItem(index);
			}
		}
		else
		{
			si.sign.gameObject.SetActive(signed_);
		}
		// Signed rows have their background button disabled, and the VIP badge shows only when
		// vipText is non-empty.
		si.bg.isEnabled = !signed_;
		si.vipRoot.gameObject.SetActive(vipText != null && vipText != string.Empty);
		si.vipText.text = vipText;
		si.vip.text = vip;

		// The icon click handler reads this name back as the index.
		si.root.name = index.ToString();
		si.sign_bu.gameObject.SetActive(retroactive);
	}
	
	/// <summary>
	/// Waits 0.7 s and then until Start has run. It then plays the sign-in sound, shows the stamp
	/// and the effect, and after 2 s hides only the effect.
	/// </summary>
	private IEnumerator ShowEffect(GameObject go,GameObject go1 )
	{
		yield return new WaitForSeconds(0.7f);
		
		while (!IsStart)
		{
			yield return null;
		}
		
		SingletonBehaviour<AudioManager>.instance.Play("effect/signin");
		Utility.Show(go1);
		Utility.Show(go);
		yield return new WaitForSeconds(2);
		Utility.Hide(go);
	}
	
	public void SetbarVal(float val)
	{
		bar.value = val;
	}

	public void ResetItems(int iCount, bool rePos = false)
	{
		m_SignsList.ResetContent(iCount, rePos);
	}

    public void upDateActiveValue(bool isreset = false)
    {
        // Unity's overloaded equality makes this true once the panel is destroyed, so late calls
        // do nothing.
        if (this == null)
        {
            return;
        }

        if (info == null || info.Count == 0)
        {
            return;
        }

        // The last entry's Option_2 is the full score, which scales both the chest positions and
        // the slider.
        this.allScore = (int)info[info.Count - 1].act.Option_2;

        for (int i = 0; i < this.TREASURENUM; i++)
        {
            GameObject treasure = this.gameObject.transform.Find("root2/treasures/treasure_" + i).gameObject;
            UILabel NeedTxt = treasure.transform.Find("NeedTxt").gameObject.GetComponent<UILabel>();
            UIButton treasBtn = treasure.GetComponent<UIButton>();
            treasure.GetComponent<TweenRotation>().enabled = false;

            if (i < info.Count)
            {
                NeedTxt.text = info[i].ActInfo.StdValue_1.ToString();

                // Complete shows the check mark, and NotComplete turns on the chest's rotation
                // tween.
                if (info[i].ActInfo.State == ActivityState.Complete)
                {
                    treasure.transform.Find("gou").gameObject.SetActive(true);
                }
                else
                {
                    treasure.transform.Find("gou").gameObject.SetActive(false);
                }

                if (info[i].ActInfo.State == ActivityState.NotComplete)
                {
                    treasure.GetComponent<TweenRotation>().enabled = true;
                }
                else
                {
                    treasure.GetComponent<TweenRotation>().enabled = false;
                }


            }
            else
            {
                // Chests beyond the number of entries show 0 and are disabled.
                NeedTxt.text = "0";
                treasBtn.isEnabled = false;
            }


            // A chest's x is its entry's share of the full score, clamped to 0..1; for example,
            // Option_2 of 50 out of 200 gives 0.25 and x = 179.
            if (this.allScore != 0 && i < info.Count)
            {



                Vector3 pos = treasure.transform.localPosition;

                float per = (float)info[i].act.Option_2 / (float)this.allScore;
                per = per > 1 ? 1 : per;
                per = per < 0 ? 0 : per;
                pos.x = this.progressBarLen * per;
                treasure.transform.localPosition = pos;
            }

        }

        // The slider fill is the last entry's Progress_1 divided by the full score.
        int experience = info[info.Count - 1].ActInfo.Progress_1;
        UISlider slider = this.gameObject.transform.Find("root2/ProgressBar").gameObject.GetComponent<UISlider>();
        slider.value = (float)experience / (float)this.allScore;

     

    }

    /// <summary>
    /// The chest name treasure_N gives N. A click beyond the entries does nothing; any other click
    /// opens a type 1 confirm dialog with that entry's text, state, score and prize list.
    /// </summary>
    private void getTreasureHandler(GameObject btn)
    {
        int i = int.Parse(btn.name.Split('_')[1]);
        if (info != null && i < info.Count)
        {
            ActivityAllInfo avo = info[i];

            ConfirmGift cg = new ConfirmGift();
            cg.ttl =avo.act.TypeDesc;
            cg.desc = avo.act.OptionDesc;
            cg.ID = avo.ActInfo.ID;
            cg.state = avo.ActInfo.State;
            cg.num = (int)avo.act.Option_2;
            cg.list = avo.act.PrizeList;
            cg.type = 1;
            Singleton<DailyActiveProxy>.instance.showConfirmPanel(cg);


        }

    }

	/// <summary>
	/// Instantiates the prefab under the list; the caller names the row, because the click handler
	/// parses the parent's name as an int.
	/// </summary>
	private SignItem CreateSignItem()
	{
		SignItem si = new SignItem();
		
		si.root = NGUITools.AddChild(m_SignsList.gameObject, m_SignsPrefab) as GameObject;
		si.title = si.root.transform.FindChild("title").gameObject.GetComponent<UILabel>();
		si.count = si.root.transform.FindChild("count").gameObject.GetComponent<UILabel>();
		si.bg = si.root.transform.FindChild("bg").gameObject.GetComponent<UIButton>();
		si.icon = si.root.transform.FindChild("icon").gameObject.GetComponent<UITexture>();
		si.mask = si.root.transform.FindChild("mask").gameObject.GetComponent<UISprite>();
		si.sign = si.root.transform.FindChild("sign").gameObject.GetComponent<UISprite>();
		si.sign_bu = si.root.transform.FindChild("sign_bu").gameObject.GetComponent<UISprite>();
		si.fx = si.root.transform.FindChild("fx").gameObject;
		si.vipRoot = si.root.transform.FindChild("vip").gameObject.GetComponent<UISprite>();
		si.vipText = si.root.transform.FindChild("vip/text").gameObject.GetComponent<UILabel>();
		si.vip = si.root.transform.FindChild("vip/vip").gameObject.GetComponent<UILabel>();

		// 领取事件
		UIEventListener.Get(si.icon.gameObject).onClick += delegate(GameObject button)
		{
			// The icon is a direct child of the row, and SetItem keeps the row's name equal to its
			// bound index.
			int refIndex = Convert.ToInt32(button.transform.parent.name);
			if (Action_ClickedSignItem != null)
			{
				Action_ClickedSignItem(refIndex);
			}
		};
		return si;
	}
	
	public void SetSignInfo(string signInfo)
	{
		m_SignCount.text = signInfo;
	}
	
	/// <summary>
	/// HintProxy.ShowNext(true) runs after every close, including when the close button has already
	/// destroyed the panel.
	/// </summary>
	public override void Close ()
	{
		base.Close ();
		Singleton<HintProxy>.instance.ShowNext(true);
	}

	protected override void Awake ()
	{
		base.Awake ();
		for(int i = 0; i < this.TREASURENUM; i++)
		{
			GameObject treasure = this.gameObject.transform.Find("root2/treasures/treasure_" + i).gameObject;
			UIEventListener.Get(treasure).onClick += getTreasureHandler;
		}

		InitWidgets();
	}

	private void Start()
	{
		IsStart = true;
	}
}
