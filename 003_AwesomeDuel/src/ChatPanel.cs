/*
 * Shows chat messages in an NGUI scroll view, where each ChatVO becomes a pooled row under a
 * table. Awake attaches a ChatProxy, and sending and tab queries go through it. Start records the
 * table's starting y and clip height, installs the custom constraint and sort, and subscribes to
 * the input box. AddChat places a row, sorts newest first, returns old rows to the pool and
 * re-anchors the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChatPanel : BaseDialogPanel, IChatProxy
{
	public UITable chatTable;
	public UIScrollView m_ChatView;

	private UIScrollViewControl scrollViewControl;

	void onChatDragTop ()
	{

	}

	protected override void Awake ()
	{
		base.Awake ();
		// The proxy is added in Awake so that it exists before Start or any input handler uses it.
		_proxy = gameObject.AddComponent<ChatProxy> ();
		scrollViewControl = m_ChatView.GetComponent<UIScrollViewControl>();
	}

	private ChatUIInput input;
	IEnumerator Start ()
	{
		// These are baselines for RefreshPos and CustomConstraint, which offset the view by half
		// of how much the clip height has grown since this point.
		m_OriginalTableY = chatTable.transform.localPosition.y;
		m_OriginalScrollSizeY = m_ChatView.panel.finalClipRegion.w;
		m_ChatView.onCustomConstraint = CustomConstraint;
		chatTable.onCustomSort = onCustomSort;
		input = GameUtils.GetComponentInChildrenByName<ChatUIInput> (gameObject, "InputBox");
		input.onMessage += OnMessageHandler;
		input.onRecord += OnRecordHandner;
		yield return null;
		RefreshPos ();
	}

	private float m_OriginalTableY = 0f;
	private float m_OriginalScrollSizeY = 0f;
	/// <summary>
	/// Content taller than the clip region gets NGUI's usual constrain offset. Shorter content is
	/// pinned to the top by lowering the clip offset y by half the clip growth: a clip height of
	/// 400 at Start and 500 now lowers it by 50.
	/// </summary>
	public Vector3 CustomConstraint (Bounds b)
	{
		Vector3 m_Bounds = Vector3.zero;
		if (b.size.y > m_ChatView.panel.finalClipRegion.w) {
			m_Bounds = m_ChatView.panel.CalculateConstrainOffset (b.min, b.max);
		}else
		{
			m_Bounds = new Vector2(m_ChatView.panel.clipOffset.x,m_ChatView.panel.clipOffset.y - (m_ChatView.panel.finalClipRegion.w - m_OriginalScrollSizeY) /2f);
		}
		return m_Bounds;
	}

	private void OnMessageHandler (string message)
	{
		if (string.IsNullOrEmpty (message))
			return;

		_proxy.SendChatMessageToCurrent (message);
	}

	private void OnRecordHandner (byte[] data, int time)
	{
		_proxy.SendChatMessageToCurrent (data, time);
	}

	/// <summary>
	/// If the toggle is switching off, or its name matches no case, the tab falls back to All.
	/// Choosing Horn also advances guide step 2.
	/// </summary>
	public void TabChangeHandler ()
	{
		ChatTabType type = ChatTabType.All;
		if (UIToggle.current.value) {
			switch (UIToggle.current.name)
			{
				case "All":
					type = ChatTabType.All;
					break;
				case "Current":
					type = ChatTabType.Current;
					break;
				case "Horn":
					type = ChatTabType.Horn;
					Singleton<GuideProxy>.instance.task_HornWord (GuideStep.Step_2, gameObject.GetComponent<BasePanel> ());
					break;
				case "Guild":
					type = ChatTabType.Guild;
					break;
				case "System":
					type = ChatTabType.System;
					break;
			}
		}
		_proxy.SetTabType(type);
	}

	/// <summary>
	/// Compares box2 to box1, so newer times sort first. Every row must carry a ChatBox whose chat
	/// is set.
	/// </summary>
	private int onCustomSort (Transform g1, Transform g2)
	{
		ChatBox box1 = g1.GetComponent<ChatBox> ();
		ChatBox box2 = g2.GetComponent<ChatBox> ();
		return box2.chat.time.CompareTo (box1.chat.time);
	}

	public void Speak ()
	{
	}

	private int MaxLine = 20;
	
	public ChatItemTemp temps;

	void Update ()
	{}

	public void AddChat (ChatVO chat)
	{
		allChats.Add (chat);
		GameObject item = temps.GetTemp (chat);
		if (item != null) {
			item.transform.parent = null;
			item.transform.parent = chatTable.transform;
			CSTransform.Reset (item.transform);
			item.SetActive (true);
			item.name = "chatRender";
			ChatBox box = item.GetComponent<ChatBox> ();
			if (box != null) {
				box.SetChatvo (chat);
			}
			chatTable.repositionNow = true;
			CheckMaxLine (chatTable.transform);
			RefreshPos ();
		}
	}

	/// <summary>
	/// Resets the table y, then moves the view down and the clip offset up by half the clip growth.
	/// A clip height of 400 at Start and 600 now gives a shift of 100.
	/// </summary>
	void RefreshPos ()
	{
		chatTable.transform.localPosition = new Vector3 (chatTable.transform.localPosition.x,m_OriginalTableY,chatTable.transform.localPosition.z);
		float y = (m_ChatView.panel.finalClipRegion.w - m_OriginalScrollSizeY) / 2f;
		m_ChatView.transform.localPosition = new Vector3 (m_ChatView.transform.localPosition.x,-y,m_ChatView.transform.localPosition.z);
		m_ChatView.panel.clipOffset = new Vector2 (m_ChatView.panel.clipOffset.x,y);

	}

	/// <summary>
	/// Walks the children from last to first, counting active ones. Once the count reaches MaxLine,
	/// that child and every earlier one go back to the pool, so 25 active rows with MaxLine 20
	/// leave 19.
	/// </summary>
	void CheckMaxLine (Transform trans)
	{
		int count = 0;
		for (int i = chatTable.transform.childCount - 1; i >= 0; i--) {
			Transform child = trans.GetChild (i);
			if (child.gameObject.activeInHierarchy) {
				count++;
			}
			if (count >= MaxLine) {
				temps.StoreTemp (child.gameObject);
			}
		}
	}

	private List<ChatVO> allChats = new List<ChatVO> ();
	private int ChatContentLength = 10;

	public void Clear ()
	{
		chatTable.GetComponentInParent<UIScrollView> ().ResetPosition ();
		for (int i = 0; i < chatTable.transform.childCount; i++) {
			Transform child = chatTable.transform.GetChild (i);
			temps.StoreTemp (child.gameObject);
		}
	}

	private List<ChatVO> showChats = new List<ChatVO> ();
	private ChatProxy _proxy;
	private bool _showChatsChanged;

	public void SetType (ChatTabType type)
	{}

	public void SetUnReadMessage (int count)
	{}

	/// <summary>
	/// The All tab allows twice ChatContentLength, which is 20, while other tabs allow 10.
	/// </summary>
	public int GetMax ()
	{
		ChatTabType type = _proxy.getCurrentType ();
		if (type == ChatTabType.All) {
			return ChatContentLength * 2;
		}
		return ChatContentLength;
	}

	protected override void ForwardAnimation ()
	{
		base.ForwardAnimation ();
		if (Singleton<GuideProxy>.instance.task_ChatWord (GuideStep.Step_1, gameObject.GetComponent<BasePanel> ()))
		{
			UIInput inputComp = transform.Find ("animBox/InputBox/KeyboadInput/Input Field").gameObject.GetComponent<UIInput>();
			inputComp.value = "hello,everybody!";
		}

		if (Singleton<GuideProxy>.instance.task_HornWord (GuideStep.Step_1, gameObject.GetComponent<BasePanel> (), _proxy.getCurrentType () == ChatTabType.Horn))
		{
			UIInput inputComp = transform.Find ("animBox/InputBox/KeyboadInput/Input Field").gameObject.GetComponent<UIInput>();
			// Random.Range with ints excludes its upper bound, so the key runs from guideHorn0 to
			// guideHorn4.
			string languageId = "guideHorn" + UnityEngine.Random.Range(0,5);
			inputComp.value = LanguageManager.Get(languageId);
		}
	}
}
