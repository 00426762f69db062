using UnityEngine;

#if DUPLICATE_DECLARATION_DISABLED // the copy built is GameInterfaces.cs's IGamePlayProxy (README: Left out of the build)
/// <summary>
/// Callbacks the gameplay proxy uses to drive panel effects.
/// </summary>
public interface IGamePlayProxy
{
	void BonusShow(bool visable);
	void announceMusicInfoAction();
	void gameStartAction();
	void ReadyGo();
	void ShowTime();
    void FeverTime(bool visiable);
	void ShowTime(bool visable);
    void ReStart(int coutDown);
}
#endif
/// <summary>
/// Base gameplay panel; owns the proxy and turns control-box actions into proxy calls.
/// </summary>
public class GamePlayPanel : BasePanel, IGamePlayProxy 
{
    public GameObject ReadyGoTemp;
    public GameObject ShowMusicTemp;
    public GameObject ShowTimeTemp;
    public GameObject FeverTimeTemp;
	public GameObject ChangeSceneTextureTemp;
	public MusicUI musicUI;
    private GameObject readyGoGO;
    private GameObject showMusicGO;

    public AudioClip ReadyGoSound;
    public AudioClip ShowTimeSound;
    public AudioClip FeverTimeSound;
    public AudioClip BonusSound;
    GamePlayProxy proxy;
    GamePlayControlBox controlBox;
    private bool InShowTime;
    GameObject reStartPanel;

	protected NormalModeControl modeControl;


	public bool changeSceneTransition = true;   // used for editing to see effects
	protected override void Awake()
	{
		base.Awake();
		proxy = gameObject.AddComponent<GamePlayProxy> ();
		InShowTime = false;
		// Null when the current mode is not a NormalModeControl.
		modeControl = SingletonMonoBehaviour<GamePlayManager>.instance.modeControl as NormalModeControl;
	}

    protected virtual void Start()
    {
		controlBox = GetComponentInChildren<GamePlayControlBox> ();
		if (controlBox != null) {
			// Hide-player and hide-effect toggles mean "hide", so they are negated into the
			// proxy's "show" argument.
			WeakAction.Add<bool>(controlBox.OnHideSceneAction, (bool show) => {
				proxy.ControlScene(show);
			});
			WeakAction.Add<bool >(controlBox.OnCameraFixAction, (bool show) => {
				proxy.ControlCamera(show);
			});
			WeakAction.Add<bool >(controlBox.OnHideOtherPlayerAction, (bool hide) => {
				proxy.ControlPlayer(!hide);
			});
			WeakAction.Add<bool>(controlBox.OnHideEffectAction, (bool hide) => {
				proxy.ControlPlayerEffect(!hide);
			});
		    WeakAction.Add(controlBox.OnQuitAction,Quit);
		}

        reStartPanel = GameUtils.FindGameObjectInChildrenByName(gameObject, "ReStartPanel");
        Utility.Hide(reStartPanel);
		// The ready-go and music-info objects are instantiated once and reused; show-time and
		// fever objects are created anew on each call.
		readyGoGO = NGUITools.AddChild(gameObject, ReadyGoTemp);
		Utility.Hide(readyGoGO);
		showMusicGO = NGUITools.AddChild(gameObject, ShowMusicTemp);
		Utility.Hide(showMusicGO);

		// Players are added after the hidden templates exist so subclasses can fill their entries.
		if (modeControl != null)
		{
			var roleInfos = modeControl.GetAllRoleInfo();
			if (roleInfos != null)
			{
				foreach (var info in roleInfos)
				{
					AddPlayer (info);
				}
			}
		}
    }

	public void BonusShow(bool visable)
	{
        if (visable)
        {
        }
	}

	public void announceMusicInfoAction()
	{
		Utility.Show (showMusicGO, true);
	}

	public void gameStartAction()
	{
	}

    public void ReadyGo()
    {
        SingletonBehaviour<AudioManager>.instance.Play(ReadyGoSound, transform, 1, 1);
        alvatro.DebugerLog.Log("readygo");
        if (readyGoGO != null)
        {
			Utility.Show(readyGoGO, true);

            Animation anim = readyGoGO.GetComponent<Animation>();
            if (anim != null)
            {
                anim.Play();
            }
        }
    }

    public void ShowTime()
    {
        SingletonBehaviour<AudioManager>.instance.Play(ShowTimeSound, transform, 1, 1);
        SingletonBehaviour<AudioManager>.instance.Play("effect/applause", 1.1f);
		// Parented to the 2D UI root rather than this panel.
		var go = NGUITools.AddChild(SingletonBehaviour<UIManager>.instance.root2d, ShowTimeTemp);
		if (go != null)
        {
			Utility.Show(go, true);


            Animation anim = go.GetComponent<Animation>();
            if (anim!= null)
            {
                anim.Play();
            }
        }
    }
    public void FeverTime(bool visiable)
    {
        if (visiable)
        {
            SingletonBehaviour<AudioManager>.instance.Play(FeverTimeSound, transform, 1f, 1f);
			var go = NGUITools.AddChild(SingletonBehaviour<UIManager>.instance.root2d, FeverTimeTemp);
            if (go != null)
            {
				Utility.Show(go, true);

                Animation anim = go.GetComponent<Animation>();
                if (anim != null)
                {
                    anim.Play();
                }
            }
		}
    }

	public void ShowTime(bool visable)
	{
		InShowTime = visable;

		// Leaving show time plays the scene-change transition when that is enabled.
		if (!InShowTime && changeSceneTransition) {
			var go = NGUITools.AddChild(SingletonBehaviour<UIManager>.instance.root2d, ChangeSceneTextureTemp);
			if (go != null)
			{
				Utility.Show(go, true);

				ChangeSceneTexture ctrl = go.GetComponent<ChangeSceneTexture>();
				if (ctrl != null)
				{
					ctrl.SetTexture();
				}
			}
		}

        if (visable)
            ShowTime();
	}

	public void HideSceneHandler()
    {
		// Scene visibility is locked while show time runs.
		if (InShowTime)
		{
			return;
		}
		if (proxy)
		proxy.ControlScene ((UIToggle.current.value==false));
	}

	public void FiexCameraHandler()
	{

		if (proxy)
			proxy.ControlCamera (UIToggle.current.value);
	}



	public void Quit()
	{
        if (proxy)
        {
            proxy.Quit();
        }

	}

	protected virtual void AddPlayer(PlayerPublicInfo info)
	{
	}

	public void SetSongInfo(SongInfo song)
	{
		if (musicUI)
			musicUI.PlaySong (song);
	}


    /// <summary>
    /// A count of 0 hides the panel; other values pick sprite "number" plus the count, e.g. 3 gives
    /// "number3".
    /// </summary>
    public void ReStart(int coutDown)
    {
		if (reStartPanel)
		{
			reStartPanel.SetActive(coutDown != 0);
			UISprite sprite = GameUtils.GetComponentInChildrenByName<UISprite>(reStartPanel, "Sprite");
			if (sprite)
			{
				sprite.spriteName = "number" + coutDown.ToString();
				UIPlayTween playTween = sprite.GetComponent<UIPlayTween>();
				if (playTween)
				{
					playTween.Play(true);
				}
			}
		}
    }

	public void SetPlayType(PlayType type)
	{
	}

	/// <summary>
	/// Ranks 0 to 3 are zero-based; any other rank falls back to the first-place sprite.
	/// </summary>
	public static string GetRankSprite(int rank)
	{
		string rankSprite = "font_1st";
		switch (rank)
		{
			case 0:
				rankSprite = "font_1st";
				break;
			case 1:
				rankSprite = "font_2nd";
				break;
			case 2:
				rankSprite = "font_3rd";
				break;
			case 3:
				rankSprite = "font_4th";
				break;
		}
		return rankSprite;
	}

}
