/*
 * Drives the in-game control strip: four toggles and a quit button each broadcast to listener
 * lists that other components fill, and the toggle values are saved to and restored from game
 * settings. Start wires the controls, picks which controls appear from the local player's state,
 * and arms a timed guide overlay for early dances. A room notice is joined into rich text and
 * scrolled by an auto-move panel, and it is hidden when that scroll finishes.
 */
using UnityEngine;
using System.Collections;
using RALSAVO;
using System;
using System.Collections.Generic;
using alvatro;

public class GamePlayControlBox : MonoBehaviour {

	
	public UIButton QuitBth;
	public UIToggle ControlSceneToggle;
	public UIToggle ControlCameraToggle;
    public UIToggle ControlHideOtherPlayerToggle;
    public UIToggle ControlHideEffectToogle;
    public GameObject NoticeGameObject;
    public UIRichTextAdvanced RichTextLabel;

	public UIPanel richTextMask;
	public GameObject guideMask;
	public GameObject guideClickMask;
	public GameObject QuitMaskTips;
	public GameObject HidePlayerMaskTips;
	public UIGrid grid;
    private bool messageShow;
    void Awake()
    {
		
    }
	/// <summary>
	/// These lists run through WeakAction.Execute, and each listener receives the toggle's new
	/// value; GamePlayPanel adds its proxy calls to them.
	/// </summary>
	public List<Action<bool> > OnHideSceneAction = new List<Action<bool> >();
	public List<Action<bool> > OnCameraFixAction = new List<Action<bool> >();
	public List<Action<bool> > OnHideOtherPlayerAction = new List<Action<bool>>();
    public List<Action<bool>> OnHideEffectAction = new List<Action<bool>>();
	public List<Action> OnQuitAction = new List<Action>();
	// Use this for initialization
	void Start () {
		// Clicking the guide click area dismisses the guide overlay early.
		UIEventListener.Get (guideClickMask).onClick = (go) => {
			Utility.Hide(guideMask);
		};


		AutoMovePanel.Get (richTextMask.gameObject).onFinished += AutoMoveComplete;
        Utility.Hide(NoticeGameObject);

		EventDelegate.Add(QuitBth.onClick, QuitActionHandler);
		EventDelegate.Add(ControlSceneToggle.onChange
			, HideSceneHandler);
		EventDelegate.Add(ControlCameraToggle.onChange
			, FiexCameraHandler);
        EventDelegate.Add(ControlHideOtherPlayerToggle.onChange, HideOtherPlayerHandler);
        EventDelegate.Add(ControlHideEffectToogle.onChange, HideEffectHandler);
        gameObject.AddComponent<NetWorkComp>();
		// With no stage player for the local role, quit is always offered. With one or fewer
		// playing roles it is offered along with its tip; otherwise both are hidden.
		if (SingletonMonoBehaviour<StageManager>.instance.GetPlayer(SingletonMonoBehaviour<RoleManager>.instance.RoleId) == null)
        {
			Utility.Show(QuitBth.gameObject, true);
		}
		else if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.GamePlayRoleCount <= 1)
        {
			Utility.Show(QuitBth.gameObject, true);
			Utility.Show(QuitMaskTips, true);
		} else {
			Utility.Hide(QuitBth.gameObject);
			Utility.Hide(QuitMaskTips);
		}
		// Hiding other players is offered only when the local player has a stage player.
		if (SingletonMonoBehaviour<StageManager>.instance.MyPlayer)
        {
			Utility.Show(ControlHideOtherPlayerToggle.gameObject, true);
			Utility.Show(HidePlayerMaskTips, true);
		} else {
			Utility.Hide(ControlHideOtherPlayerToggle.gameObject);
			Utility.Hide(HidePlayerMaskTips);
		}
		// Toggles start from the saved settings, and the grid repositions afterwards to lay out
		// whichever controls are shown.
		ControlSceneToggle.value = GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Game_Scene);
		ControlCameraToggle.value = GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Game_Camera);
		ControlHideOtherPlayerToggle.value = GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Game_Player);
		ControlHideEffectToogle.value = GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Game_Effect);
		grid.Reposition ();
		Utility.Hide(guideMask);


		CheckGuide ();
	}

	void CheckGuide()
	{
		// The check happens before the increment, so a DanceCount of 5 still arms the guide and
		// the next entry does not.
		if (SingletonMonoBehaviour<GamePlayManager>.instance.DanceCount <= 5) {
			WeakAction.Add(DanceManager.instance.AnnounceMusicInfoAction, AnnounceMusicInfoActionHandler);
			SingletonMonoBehaviour<GamePlayManager>.instance.ReayGo += readyGoHandler;
		}
		SingletonMonoBehaviour<GamePlayManager>.instance.DanceCount++;
	}

	void AnnounceMusicInfoActionHandler()
	{
		StartCoroutine (ShowGuide ());

	}

	IEnumerator ShowGuide()
	{
		// The overlay appears 4.5 seconds after the music info is announced; the ready-go event or
		// a click hides it.
		yield return new WaitForSeconds (4.5f);
		Utility.Show (guideMask, true);
	}

	void readyGoHandler()
	{
		Utility.Hide (guideMask);
	}

    void AutoMoveComplete()
    {
        Utility.Hide(NoticeGameObject);
    }

	public void HideSceneHandler()
    {
        // Listeners run before the value is saved, and the other three toggle handlers follow the
        // same order.
        WeakAction.Execute(OnHideSceneAction, UIToggle.current.value);
		GameSetting.SetSettingInGame (GameSetting.SettingType.Setting_Game_Scene, UIToggle.current.value );

	}

	public void FiexCameraHandler()
	{
        WeakAction.Execute(OnCameraFixAction, UIToggle.current.value);
		GameSetting.SetSettingInGame (GameSetting.SettingType.Setting_Game_Camera, UIToggle.current.value);

	}

    public void HideOtherPlayerHandler()
    {
        WeakAction.Execute(OnHideOtherPlayerAction, UIToggle.current.value);
		GameSetting.SetSettingInGame (GameSetting.SettingType.Setting_Game_Player, UIToggle.current.value);

    }

    public void HideEffectHandler()
    {
        WeakAction.Execute(OnHideEffectAction, UIToggle.current.value);
		GameSetting.SetSettingInGame (GameSetting.SettingType.Setting_Game_Effect, UIToggle.current.value );
    }

	public void QuitActionHandler()
	{
        WeakAction.Execute(OnQuitAction);
	}
	// Update is called once per frame
	void Update () {

	}

    void GASRoomMsgNoti(GASRoomMsgNoti noti)
    {
        // Message texts are joined in array order with no separator.
        string text = string.Empty;
        foreach (var roomMsg in noti.arrRoomMsg)
        {
            text += roomMsg.szMsgText;
        }
        RichTextLabel.ApplyString(text, true, true);
		// Bounds are refreshed after the new text is applied, so the auto-move scroll matches the
		// text's length.
		AutoMovePanel.Get (richTextMask.gameObject).UpdateBounds ();
        Utility.Show(NoticeGameObject, true);
    }

	void OnDestroy()
	{
		// The bool cast tests the Unity object, so the unsubscribe is skipped when the manager is
		// already gone.
		if ((bool)SingletonMonoBehaviour<GamePlayManager>.instance) {
			SingletonMonoBehaviour<GamePlayManager>.instance.ReayGo -= readyGoHandler;
		}
	}

}
