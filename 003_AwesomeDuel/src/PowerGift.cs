/*
 * Shows a stamina reward panel driven by a list of time segments. initview stores the list, and
 * Update polls server time every frame to set the reward label, enable the receive button and
 * toggle activity red point 311. Update also records the index of an open, unclaimed segment in
 * actType. A button click passes that index to the static Action_RecrivePower event together with
 * ActivityType.PowerGift.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;
public class PowerGift : BaseDialogPanel
{
	UILabel PowerLabel;
	UIButton receive;
	public static event System.Action<ActivityType,int> Action_RecrivePower;
	double cmp = 0;
	private int actType;
	string text;
	uint powernum;
	bool State = false;
	public UITexture logo = null;
	List<TimeSegment> m_Powertime;
	bool IsReceive;
	protected override void Awake ()
	{
		base.Awake();
		receive = transform.Find("panel/receive").GetComponent<UIButton>();
		PowerLabel = transform.Find("panel/power/Label").GetComponent<UILabel>();
		receive.isEnabled = false;
		UIEventListener.Get(receive.gameObject).onClick = BtnClisck;
	}
	void BtnClisck(GameObject go)
	{
		PowerGift.Action_RecrivePower (ActivityType.PowerGift,actType);
	}

	public  void initview(List<TimeSegment> Powertime)
	{
		m_Powertime = Powertime;
		UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/activity/" + 7 + "logo", true);
	}
	void Start ()
	{
		text = StringTableReader.instance.GetItem("Stamina");
	}
	void Update ()
	{
		State = false;
		if (m_Powertime == null)
		{
			return;
		}
		// Among segments not yet ended, cmp keeps the largest now-minus-end value, with 0 meaning
		// unset, and the label shows that segment's nCnt; at now 100 with ends 150 and 300, cmp
		// becomes -50 and the first segment's count is shown.
		foreach (TimeSegment time in m_Powertime)
		{
			if (TimeManager.instance.GetServerTime2().TotalSeconds < time.nEnd)
			{
				if (cmp < TimeManager.instance.GetServerTime2().TotalSeconds - time.nEnd || cmp == 0)
				{
					cmp = TimeManager.instance.GetServerTime2().TotalSeconds - time.nEnd;
					PowerLabel.text = text + " +" + time.nCnt;
				}
			}
		}
		// A segment is open when nStart <= now < nEnd; an unclaimed open segment enables the
		// button and sets State, and a claimed one switches the red point off.
		for (int i = 0; i < m_Powertime.Count; i++)
		{
			TimeSegment act = m_Powertime [i];
			if (TimeManager.instance.GetServerTime2().TotalSeconds >= act.nStart)
			{
				if (TimeManager.instance.GetServerTime2().TotalSeconds < act.nEnd)
				{
					if (act.nIfGot != 1)
					{
						actType = i;
						receive.isEnabled = true;
						RedpointProxy.instance.ActivityPointRed (311, 1);
						State = true;
					}
					if (act.nIfGot == 1)
					{
						RedpointProxy.instance.ActivityPointRed (311, 0);
					}
				}
			}
		}
		if(State == false)
		{
			receive.isEnabled = false;
			PowerLabel.transform.parent.gameObject.SetActive (true);
		}
	}
}
