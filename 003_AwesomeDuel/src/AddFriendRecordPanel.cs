/*
 * Shows the pending friend requests held by FriendManager in a recycled wrap list, and lets the
 * player accept or refuse each one or all of them. Every answer goes through FriendManager's
 * AnswerAddFriendRecord coroutine and is awaited. UpdateList then copies
 * FriendManager.AddFriendRecords into allRecords again, so the list follows the manager's state
 * after each answer. The accept-all and refuse-all buttons first ask for confirmation, then answer
 * a snapshot of the records one after another. Closing the panel asks HintProxy to show its next
 * hint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using RALSAVO;

public class AddFriendRecordPanel : BasePanel
{

	//手动绑定的变量]
	public UIWrapContentEx wrap;
	public UIButton AcceptAllBtn;
	public UIButton RefuseAllBtn;
	public StackView stackView;
    

	/// <summary>
	/// Local copy of FriendManager.AddFriendRecords that the renderer indexes by realIndex;
	/// UpdateList clears and refills it.
	/// </summary>
	List<AddFriendRecordVO> allRecords = new List<AddFriendRecordVO>();
	List<AddFriendRecordVO> temps = new List<AddFriendRecordVO>();

	/// <summary>
	/// Wires the buttons and the item render callback once; Start runs after Awake, so the callback
	/// is attached before UpdateList first sizes the wrap.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		EventDelegate.Add(AcceptAllBtn.onClick, AcceptAllHandler);
		EventDelegate.Add(RefuseAllBtn.onClick, RefuseAllHandler);
		wrap.onInitializeItem += FriendItemRenderHandler;
	}

	private void Start()
	{
		UpdateList();
	}

	void AcceptAllHandler()
	{
		// Only a YES result starts the batch; any other result does nothing.
		Singleton<MessageBoxManager>.instance.ShowConfirmBox("确定同意全部申请吗？", (result) =>
		{
			if (result == MessageBoxManager.Result.YES)
			{
				StartCoroutine(AnswerAddFriendRecord(AnswerResultType.ART_ACCEPT));
			}
		}, true);
	}

	void RefuseAllHandler()
	{
		Singleton<MessageBoxManager>.instance.ShowConfirmBox("确定拒绝全部申请吗？", (result) =>
		{
			if (result == MessageBoxManager.Result.YES)
			{
				StartCoroutine(AnswerAddFriendRecord(AnswerResultType.ART_REFUSE));
			}
		}, true);
	}

	void AcceptHandler(GameObject go)
	{
		// The record was attached to this button by FriendItemRenderHandler, so the click answers
		// the record the row is currently showing.
		AddFriendRecordVO record = (AddFriendRecordVO)UserData.Get(go).obj;
		StartCoroutine(AnswerAddFriendRecord(record.roleId, AnswerResultType.ART_ACCEPT));
	}

	/// <summary>
	/// Iterates over a copy because each single answer calls UpdateList, which clears and refills
	/// allRecords; a foreach over allRecords itself would see the list change and throw. Each
	/// answer is awaited before the next one starts, so with 3 records there are 3 requests and 3
	/// refreshes, in order.
	/// </summary>
	IEnumerator AnswerAddFriendRecord(AnswerResultType type)
	{
		var sendRecods = new List<AddFriendRecordVO>();
		sendRecods.AddRange(allRecords);
		foreach (var record in sendRecods)
		{
			yield return StartCoroutine(AnswerAddFriendRecord(record.roleId, type));
		}
	}

	public IEnumerator AnswerAddFriendRecord(long roleId, AnswerResultType type)
	{
		yield return StartCoroutine(SingletonMonoBehaviour<FriendManager>.instance.AnswerAddFriendRecord(roleId, type));
		UpdateList();
	}

	/// <summary>
	/// An empty list switches stackView to page 1; otherwise page 0 is shown and the wrap is sized
	/// to the record count.
	/// </summary>
	void UpdateList()
	{
		allRecords.Clear();
		allRecords.AddRange(SingletonMonoBehaviour<FriendManager>.instance.AddFriendRecords);
		if (allRecords.Count <= 0)
		{
			stackView.SetIndex(1);
		}
		else
		{
			stackView.SetIndex(0);
			wrap.ResetContent(allRecords.Count);

			if (allRecords.Count > 0)
			{
				UIGrayWidget.Get(AcceptAllBtn.gameObject).Gray = false;
				UIGrayWidget.Get(RefuseAllBtn.gameObject).Gray = false;
			}
			else
			{
				UIGrayWidget.Get(AcceptAllBtn.gameObject).Gray = true;
				UIGrayWidget.Get(RefuseAllBtn.gameObject).Gray = true;
			}
		}
	}

	void RefuseHandler(GameObject go)
	{
		AddFriendRecordVO record = (AddFriendRecordVO)UserData.Get(go).obj;
		StartCoroutine(AnswerAddFriendRecord(record.roleId, AnswerResultType.ART_REFUSE));
	}

	/// <summary>
	/// Recycled rows past the data are hidden: with 2 records, realIndex 2 hides its row.
	/// </summary>
	void FriendItemRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		if (realIndex < 0 || realIndex >= allRecords.Count)
		{
			Utility.Hide(go);
			return;
		}

		AddFriendRecordVO record = allRecords[realIndex];

		//RoleName 
		UILabel roleName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleName");
		roleName.text = record.roleName;
		// Description and photo arrive later from an asynchronous role lookup; the name is filled
		// straight away.
		StartCoroutine(SetRoleInfo(go, record.roleId));

		//controlBtn
		UIButton controlBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "ControlBtn");
		GameObject controlBtnTips = GameUtils.FindGameObjectInChildrenByName(go, "tipsPos");
		// EventDelegate.Set replaces the previous handler, and the UIEventListener assignments
		// below do the same, so a recycled row never keeps handlers bound to an older record.
		EventDelegate.Set(controlBtn.onClick, () =>
		{
			SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(record.roleId, RALSAVO.SourceChannel.SC_FRIEND);
		});

		UserData.Get(go).obj = record;

		//AcceptBtn
		UIButton acceptBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "AcceptBtn");
		UIEventListener.Get(acceptBtn.gameObject).onClick = AcceptHandler;
		UserData.Get(acceptBtn.gameObject).obj = record;

		//RefuseBtn
		UIButton refuseBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "RefuseBtn");
		UIEventListener.Get(refuseBtn.gameObject).onClick = RefuseHandler;
		UserData.Get(refuseBtn.gameObject).obj = record;
	}

	/// <summary>
	/// Fetches the role's public info; when no data comes back, the photo path and description are
	/// cleared instead of left stale.
	/// </summary>
	IEnumerator SetRoleInfo(GameObject go, long roleId)
	{
		RefData<PlayerPublicInfo> refdata = new RefData<PlayerPublicInfo>();
		yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRolePublicInfo(roleId, refdata));
		UILabel Desc = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Desc");
		UITexture Photo = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Photo");
		if (refdata.data != null)
		{
			Desc.text = refdata.data.LevelString;
			NGUIUtil.SetRolePhotoIcon(Photo, roleId);
		}
		else
		{
			NGUIUtil.SetUITexturePath(Photo, null);
			Desc.text = string.Empty;
		}
	}

	/// <summary>
	/// After the base close, the next queued hint is shown.
	/// </summary>
	public override void Close()
	{
		base.Close();
		Singleton<HintProxy>.instance.ShowNext();
	}
}
