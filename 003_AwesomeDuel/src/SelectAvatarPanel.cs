/*
 * Lets the player choose a head picture, either one of photoNum built-in pictures picked by gender
 * or the player's uploaded custom picture. currentPicId holds the choice: 0 means the custom
 * picture and 1..photoNum the built-in ones. List clicks and the custom button change it and call
 * UpdateView to redraw the selection marks. Start subscribes SetRoleInfo to player-info changes
 * and runs it once; it reads the current head picture from RoleManager and rebuilds the view with
 * the list scrolled to it. ConfirmClick sends the choice to RoleManager and closes the panel.
 */
using System;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class SelectAvatarPanel : BaseDialogPanel
{
	private bool dataChanged;

	public UIWrapContentEx normalList;

	public UIButton TakeBtn;

	public UIButton PickBtn;

	public UIButton SeeBigBtn;

	public UILabel tips;

	public UITexture customTexture;

	public UIButton CustomPhoto;

	/// <summary>
	/// 0 stands for the custom picture; built-in picture ids start at 1, matching realIndex + 1 in
	/// listRenderHandler.
	/// </summary>
	private int currentPicId;

	/// <summary>
	/// Number of built-in pictures in the list; list item realIndex maps to picture id realIndex +
	/// 1.
	/// </summary>
	public int photoNum = 11;

	private Dictionary<int, PicInfo> allPic = new Dictionary<int, PicInfo>();

	public void SetSelectedAddress(string address)
	{
	}

	private void dataChange()
	{
	}

	public void ConfirmClick()
	{
		this.photoSelctedHandler();
		this.Close();
	}

	protected override void Awake()
	{
		base.Awake();
		this.normalList.onInitializeItem += new UIWrapContentEx.OnInitializeItem(this.listRenderHandler);
		EventDelegate.Add(this.TakeBtn.onClick, delegate()
		{
			SingletonMonoBehaviour<RoleManager>.instance.UploadCustomPic(false);
		});
		EventDelegate.Add(this.PickBtn.onClick, delegate()
		{
			SingletonMonoBehaviour<RoleManager>.instance.UploadCustomPic(true);
		});
		// The take and pick buttons are greyed when the player's VIP level gives no VIP_PIC value;
		// their click handlers are attached either way.
		if (VIPReader.GetVipValue(VIPConfigType.VIP_PIC, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel) <= 0)
		{
			UIGrayWidget.Get(this.TakeBtn.gameObject).Gray = true;
			UIGrayWidget.Get(this.PickBtn.gameObject).Gray = true;
		}
		else
		{
			UIGrayWidget.Get(this.TakeBtn.gameObject).Gray = false;
			UIGrayWidget.Get(this.PickBtn.gameObject).Gray = false;
		}
		// level is the lowest VIP level that has the picture feature. Zero or less clears the tip;
		// otherwise it is formatted into the "VipPicPhotoTips" string.
		int level = VIPReader.GetVipLowestTable(VIPConfigType.VIP_PIC).key.level;
		if (level <= 0)
		{
			this.tips.text = string.Empty;
		}
		else
		{
			this.tips.text = Singleton<StringTableReader>.instance.GetItem("VipPicPhotoTips", new object[]
			{
				level
			});
		}
		EventDelegate.Add(this.SeeBigBtn.onClick, new EventDelegate.Callback(this.SeeBigPicHandler));
		EventDelegate.Add(this.CustomPhoto.onClick, new EventDelegate.Callback(this.SelectCustomHandler));
	}

	private void SelectCustomHandler()
	{
		// The custom picture is already chosen, so nothing changes.
		if (this.currentPicId == 0)
		{
			return;
		}
		if (VIPReader.GetVipValue(VIPConfigType.VIP_PIC, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel) <= 0)
		{
			// Below the needed VIP level, the privilege check is shown instead of changing the
			// selection.
			VipPayProxy.CheckVip_Privilege(VIPConfigType.VIP_PIC, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel, true);
			return;
		}
		// With no uploaded picture there is nothing to select, so the choice stays on the built-in
		// picture.
		if (string.IsNullOrEmpty(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.stHeadPic.szFileID))
		{
			return;
		}
		this.currentPicId = 0;
		this.UpdateView(false, false);
	}

	private void SeeBigPicHandler()
	{
		string szFileID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.stHeadPic.szFileID;
		string szFileUrl = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.stHeadPic.szFileUrl;
		// Builds a one-image ImageData from the current head picture for the big-image viewer.
		MessageBoxManager.ImageData imageData = new MessageBoxManager.ImageData();
		List<string> list = new List<string>();
		List<string> list2 = new List<string>();
		list.Add(szFileID);
		list2.Add(szFileUrl);
		imageData.imageIds = list;
		imageData.imageUrls = list2;
		imageData.currentImageUrl = szFileID;
		Singleton<MessageBoxManager>.instance.ShowImage(imageData);
	}

	private void photoSelctedAndCloseHandler()
	{
		this.photoSelctedHandler();
		this.Close();
	}

	/// <summary>
	/// updatePic reloads the custom thumbnail and shows the see-big button only when a file ID
	/// exists. reset scrolls the list to currentPicId - 1, the list index of the chosen built-in
	/// picture.
	/// </summary>
	private void UpdateView(bool updatePic, bool reset)
	{
		if (updatePic)
		{
			string szFileID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.stHeadPic.szFileID;
			string szFileUrl = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.stHeadPic.szFileUrl;
			if (string.IsNullOrEmpty(szFileID))
			{
				Utility.Hide(this.SeeBigBtn.gameObject);
			}
			else
			{
				Utility.Show(this.SeeBigBtn.gameObject, true);
				UISetUITexturePath.Get(this.customTexture.gameObject).SetPic(szFileID, szFileUrl, "scale128", false);
			}
		}
		GameObject gameObject = GameUtils.FindGameObjectInChildrenByName(this.CustomPhoto.gameObject, "selected");
		if (this.currentPicId == 0)
		{
			Utility.Show(gameObject, true);
		}
		else
		{
			Utility.Hide(gameObject);
		}
		// ResetContent re-renders the items, so each listRenderHandler call redraws its selected
		// mark from the new currentPicId.
		this.normalList.ResetContent(this.photoNum, reset);
		if (reset)
		{
			this.normalList.ScrollToIndex(this.currentPicId - 1);
		}
	}

	private void photoSelctedHandler()
	{
		if (this.currentPicId == 0)
		{
			// The custom choice is sent only if an uploaded picture exists; otherwise confirming
			// sends nothing.
			if (!string.IsNullOrEmpty(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.stHeadPic.szFileID))
			{
				SingletonMonoBehaviour<RoleManager>.instance.SetCustomPhoto();
			}
		}
		else
		{
			SingletonMonoBehaviour<RoleManager>.instance.SetMyPic(this.currentPicId);
		}
	}

	private void listRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		// Worked example: realIndex 0 gives id 1 and the path "Icon/photo/boy(1)" for a male
		// player, or "Icon/photo/girl(1)" otherwise.
		int num = realIndex + 1;
		UITexture componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Icon");
		string str = (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender != GenderPolicy.MALE) ? "girl" : "boy";
		NGUIUtil.SetUITexturePath(componentInChildrenByName, string.Format("Icon/photo/{0}({1})", str, num));
		GameObject gameObject = GameUtils.FindGameObjectInChildrenByName(go, "selected");
		if (num == this.currentPicId)
		{
			Utility.Show(gameObject, true);
		}
		else
		{
			Utility.Hide(gameObject);
		}
		// The id is stored as the listener's parameter so that ListClickHandler can read it back
		// from the clicked object.
		UIEventListener.Get(go).onClick += new UIEventListener.VoidDelegate(this.ListClickHandler);
		UIEventListener.Get(go).parameter = num;
	}

	private void ListClickHandler(GameObject go)
	{
		int num = (int)UIEventListener.Get(go).parameter;
		// Redraws only when the choice really changes.
		if (this.currentPicId != num)
		{
			this.currentPicId = num;
			this.UpdateView(false, false);
		}
	}

	private void Start()
	{
		// WeakAction.Add registers SetRoleInfo for later player-info changes, and the direct call
		// then loads the current state at once.
		WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerInfoChangeAction, new Action<PlayerPublicInfo>(this.SetRoleInfo));
		this.SetRoleInfo(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo);
	}

	private void DragWrapActionHandler()
	{
	}

	private void Update()
	{
		if (this.dataChanged)
		{
			this.dataChanged = false;
			this.dataChange();
		}
	}

	private void SetRoleInfo(PlayerPublicInfo info)
	{
		// Info for any other role is ignored.
		if (info.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
		{
			// A system picture sets currentPicId from nPicID and a custom picture selects 0; any
			// other picture type keeps the current value.
			if (info.publicInfo.stHeadPic.picType == PicType.SYS_PIC)
			{
				this.currentPicId = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.stHeadPic.nPicID;
			}
			else if (info.publicInfo.stHeadPic.picType == PicType.CUSTOM_PIC)
			{
				this.currentPicId = 0;
			}
			this.UpdateView(true, true);
		}
	}
}
