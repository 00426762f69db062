/*
 * Lets the player choose a scene, room name and password, and hands them to a CreateRoomProxy
 * added in Awake. Tab index 1 lists leisure scenes, and any other tab lists waiting-room scenes.
 * Each tab change rebuilds the list and resets the default name, unless the user has typed one.
 * List items are masked while their scene is not local and re-render when a package finishes
 * loading. CreateRoomBtnHandler checks the input and picks the room type.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class CreateRoomPanel : BaseDialogPanel ,ICreateRoomProxy
{
	private CreateRoomProxy proxy;
	public UIInput RoomNameInput;
	public UIInput RoomPasswordInput;
	public UIToggleGroup tabGroup;


	public UIButton leftBtn;
	public UIButton rightBtn;
	public SelectList list;
	public DragPageList dragPageList;

	protected override void Awake ()
	{
		base.Awake ();
		proxy = gameObject.AddComponent<CreateRoomProxy> ();
		UIEventListener.Get(leftBtn.gameObject).onClick += LeftClickHandler;
		UIEventListener.Get(rightBtn.gameObject).onClick += RightClickHandler;
	}

	/// <summary>
	/// Set once the user types a non-empty name; after that, tab changes stop overwriting it.
	/// </summary>
	private bool userChangeInput = false;
	private void RoomNameInputChangeHandler()
	{
		if(!string.IsNullOrEmpty(RoomNameInput.value))
		{
			userChangeInput = true;
		}
	}

	private void LeftClickHandler(GameObject go)
	{
		dragPageList.DragPre();
	}

	private void RightClickHandler(GameObject go)
	{
		dragPageList.DragNext ();
	}

	/// <summary>
	/// The onChange hook is added only after one frame, and after the flag is cleared, so the
	/// default name written by UpdateSceneList does not count as user input.
	/// </summary>
	IEnumerator Start ()
	{
		list.OnItemRender += listRenderHandler;
		EventDelegate.Add (list.OnItemClick, ListClickHandler);
		UpdateSceneList ();
        WeakAction.Add<int>(SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction, PlackageLoadCOmplete);
        EventDelegate.Add(tabGroup.OnToggleChange, UpdateSceneList);
		yield return null;
		userChangeInput = false;
		EventDelegate.Add (RoomNameInput.onChange, RoomNameInputChangeHandler);
	}


    private void PlackageLoadCOmplete(int pacakgeId)
    {
        list.UpdateItems();
    }


	/// <summary>
	/// When the tab has no scenes, the old items stay and only the default name is refreshed.
	/// </summary>
	private void UpdateSceneList ()
	{
		List<int> sceneIds = null;
		if (tabGroup.SelecedIndex == 1) {
			sceneIds = SingletonMonoBehaviour<RalsavoSceneManager>.instance.LeisureRoomSceneList;
		} else {
			sceneIds = SingletonMonoBehaviour<RalsavoSceneManager>.instance.WaittingRoomSceneList;
		}
		if(sceneIds != null && sceneIds.Count > 0)
		{
			list.Clear();
			foreach (int sceneId in sceneIds)
			{
				list.AddItem (sceneId);
			}
			list.SelectedIndex = 0;
		}
		SetDefaultRoomName ();
	}

	void ListClickHandler()
	{
        int sceneId = (int)list.SelectedData;
        if(sceneId == 0)
        {
            return;
        }
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckSceneFileInLocal(sceneId, true))
        {
            return;
        }
	}

	private void SetDefaultRoomName ()
	{
		if(userChangeInput)
		{
			return;
		}
		if(tabGroup.SelecedIndex == 0)
		{
			RoomNameInput.value = Singleton<StringTableReader>.instance.GetItem("DefaultRoomName");
		}else{
            RoomNameInput.value = Singleton<StringTableReader>.instance.GetItem("DefaultLeisureRoomName");
		}

		userChangeInput = false;
	}

	/// <summary>
	/// Taps on the mask are ignored while the on-screen keyboard is visible, so dismissing the
	/// keyboard does not close the panel.
	/// </summary>
	public void MaskClose()
	{
		if (TouchScreenKeyboard.visible)
			return;
		Close ();
	}

	private void listRenderHandler (GameObject go, object o)
	{
        // The mask is hidden first and shown only for scenes that are not local, so each render
        // reflects the current local state.
        GameObject mask = GameUtils.FindGameObjectInChildrenByName(go, "localNoneMask");
        Utility.Hide(mask);
		int sceneId = (int)o;

        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckSceneFileInLocal(sceneId))
        {
            Utility.Show(mask);
        }

		UITexture texture = go.GetComponent<UITexture> ();
		string icon = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetSceneIcon (sceneId);

        NGUIUtil.SetUITexturePath(texture, icon);

		UILabel label = GameUtils.GetComponentInChildrenByName<UILabel> (go, "Label");
		label.text = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetSceneName (sceneId);
	}

	void Update ()
	{

	}

	/// <summary>
	/// Scene 0 falls back to the default waiting-room scene. The room type starts as Normal and
	/// becomes Tutorial during the CreateRoom guide, which also sends a mission action. Tab 1 then
	/// overrides both with Experience, so a guided leisure room is created as Experience.
	/// </summary>
	public void CreateRoomBtnHandler ()
	{
		if (RoomNameInput.value.Equals (string.Empty)) {
			Singleton<MessageBoxManager>.instance.ShowMessageBox (LanguageManager.Get ("PleaseEnterAName"));
			return;
		}

        int sceneId = (int)list.SelectedData;
        if (sceneId == 0)
        {
            sceneId = RalsavoSceneManager.Default_WaittingRoom_Scene;
        }
        if(!SingletonMonoBehaviour<PreLoadManager>.instance.CheckSceneFileInLocal(sceneId, true))
        {
            return;
        }
		RALSAVO.RoomType roomType = RALSAVO.RoomType.Normal;
		if(Singleton<GuideProxy>.instance.curType == GuideType.CreateRoom )
		{
            roomType = RALSAVO.RoomType.Tutorial;
			Singleton<MissionProxy>.instance.sendTaskAction(RALSAVO.PlayerActionDef.CreateRoom,5000);
		}
		if (tabGroup.SelecedIndex == 1) {
            roomType = RALSAVO.RoomType.Experience;
		}
		proxy.CreateRoom (RoomNameInput.value, RoomPasswordInput.value, sceneId, roomType);
	}

	protected override void ForwardAnimation ()
	{
		base.ForwardAnimation ();
		if(Singleton<GuideProxy>.instance.curType == GuideType.CreateRoom )
		{
				Singleton<GuideProxy>.instance.step = (int)GuideStep.CreateRoomCreateCreateBtn;
				Singleton<GuideProxy>.instance.Next(true);
		}
	}
}
