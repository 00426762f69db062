using UnityEngine;

/// <summary>
/// The room's game settings that the host changes (UIPath.WaitringRoomChangePanel): a list each of
/// the songs, scenes, play types and modes, a tab each in ChangeRoomType's order, opened at the tab
/// its ChangeRoomType names; a pick is kept by the proxy and the confirm button applies them all at
/// once. ChangeRoomInfoProxy drives it through IChangeRoomInfoProxy.
/// </summary>
public class WaitringRoomChangePanel : BaseDialogPanel, IChangeRoomInfoProxy
{
	ChangeRoomInfoProxy proxy;

	public UIToggleGroup tabGroup;
	public SelectList musicList;
	public SelectList sceneList;
	public SelectList playTypeList;
	public SelectList modeList;
	public UIButton ComfirmBtn;

	protected override void Awake()
	{
		proxy = gameObject.AddComponent<ChangeRoomInfoProxy>();
		base.Awake();
		musicList.OnItemRender += (go, o) => SetItemLabel(go, ((SongInfo)o).songName);
		sceneList.OnItemRender += (go, o) => SetItemLabel(go, SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetSceneName((int)o));
		playTypeList.OnItemRender += (go, o) => SetItemLabel(go, GetPlayTypeName((PlayType)o));
		modeList.OnItemRender += (go, o) => SetItemLabel(go, Singleton<StringTableReader>.instance.GetItem(o.ToString()));
		EventDelegate.Add(musicList.OnItemClick, () => proxy.SetMusicId(((SongInfo)musicList.SelectedData).musicId));
		EventDelegate.Add(sceneList.OnItemClick, () => proxy.SetSceneId((int)sceneList.SelectedData));
		EventDelegate.Add(playTypeList.OnItemClick, () => proxy.SetPlayType((PlayType)playTypeList.SelectedData));
		EventDelegate.Add(modeList.OnItemClick, () => proxy.SetMode((GamePlayMode)modeList.SelectedData));
		EventDelegate.Add(ComfirmBtn.onClick, ComfirmClickHandler);
	}

	public static string GetPlayTypeName(PlayType type)
	{
		string key;
		SingletonMonoBehaviour<WaitingRoomManager>.instance.allPlayMode.TryGetValue((int)type, out key);
		return Singleton<StringTableReader>.instance.GetItem(key ?? type.ToString());
	}

	void SetItemLabel(GameObject go, string text)
	{
		go.GetComponentInChildrenByName<UILabel>("Label").text = text;
	}

	void SetItems<T>(SelectList list, T[] items)
	{
		list.Clear();
		foreach (T item in items)
		{
			list.AddItem(item);
		}
	}

	void ComfirmClickHandler()
	{
		proxy.ChangeInfo();
		Close();
	}

	public void SetScenes(int[] sceneIds)
	{
		SetItems(sceneList, sceneIds);
	}

	public void SetPlayType(PlayType[] playTyps)
	{
		SetItems(playTypeList, playTyps);
	}

	public void SetPlayMode(GamePlayMode[] playModes)
	{
		SetItems(modeList, playModes);
	}

	public void SetMusics(SongInfo[] songs)
	{
		SetItems(musicList, songs);
	}

	public void SetCurrent(SongInfo song, int sceneId, PlayType type, SongDifficulty dif, GamePlayMode mode)
	{
		musicList.SelectedData = song;
		sceneList.SelectedData = sceneId;
		playTypeList.SelectedData = type;
		modeList.SelectedData = mode;
	}

	public void SetChangeRoomType(ChangeRoomType type)
	{
		tabGroup.SelecedIndex = (int)type;
	}
}
