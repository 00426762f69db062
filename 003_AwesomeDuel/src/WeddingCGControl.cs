/*
 * Runs the wedding cutscene mode. InitGameFlow builds the cutscene asset key from the wedding type
 * and the couple's genders and, for a replay, loads stored barrages; LoadAssets requests that key
 * and every player's avatar items; ShowGame instantiates the cutscene and adds the couple and
 * guests as actors. The flow then runs Playing and Result in order. Live barrages are stamped with
 * seconds since Playing began, and during a replay Update releases the stored ones as their times
 * pass.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// 婚礼CG 模式控制器
/// </summary>
public class WeddingCGControl : BaseModeControl
{
	/// <summary>
	/// Set in ShowGame only when the cutscene asset is loaded; each use checks it for null.
	/// </summary>
	private CGDirector			director;
	private static readonly Color[]	colors = {Color.blue, Color.red, Color.green};
	private static readonly string 			cgUrl = "assets/weddingcg/";
	/// <summary>
	/// True during a replay; live barrage notices are then ignored and stored barrages are released
	/// by time.
	/// </summary>
	private bool 				MPlayBack = false;
	private WeddingCgGameInfo 	gameInfo;
	private float 				startTime;
	private bool				isPlaying;
	private PlayerPublicInfo 	groomInfo;
	private PlayerPublicInfo 	brideInfo;
	/// <summary>
	/// Holds every barrage of the session; currentPlayBackBarrages is the queue a replay consumes,
	/// refilled from this list in PlayBack.
	/// </summary>
	private List<BarrageData>	totalBarrages = new List<BarrageData>();
	private List<BarrageData>	currentPlayBackBarrages = new List<BarrageData>();
	private string				currentCgUrl = string.Empty;

	public WeddingCgGameInfo GameInfo
	{
		get { return gameInfo; }
	}

	public bool IsPlayBack
	{
		get { return MPlayBack; }
	}

	/// <summary>
	/// Gives a new empty list when there is no director, so callers never get null.
	/// </summary>
	public List<Texture2D> photos
    {
        get
        {
            if (director != null)
            {
                return director.TakeScreenShotPhotos;
            }
            else
            {
                return new List<Texture2D>();
            }
        }
    }

    public PlayerPublicInfo Groom
    {
        get
        {
            return groomInfo;
        }
    }

    public PlayerPublicInfo Bride
    {
        get
        {
            return brideInfo;
        }
    }
	
	protected override void Awake()
	{
		base.Awake();
	}
	
	public override string UIName
	{
		get
		{
			return string.Empty;
		}
	}
	
	public override string ResultUIName
	{
		get
		{
			return string.Empty;
		}
	}
	
	protected override void InitGameFlow()
	{
		gameInfo = (WeddingCgGameInfo)SingletonMonoBehaviour<GamePlayManager>.instance.baseGameInfo;
		
		// Defaults to cg_l; the last wedding item whose step is 1 decides the type.
		string weddingType = "cg_l";
		foreach (WeddingItemReader.TInfo info in gameInfo.weddingItems)
		{
			if (info.key.step == 1)
			{
				weddingType = info.assetName;
			}
		}

		// For example, type cg_l with a male groom and a female bride gives
		// assets/weddingcg/cg_l_bg; a missing groom counts as b and a missing bride as g.
		currentCgUrl = cgUrl + weddingType + "_";
		
		groomInfo = gameInfo.groom;
		brideInfo = gameInfo.bride;
		
		if (groomInfo != null)
		{
			if (groomInfo.Gender == GenderPolicy.FEMALE)
			{
				currentCgUrl += "g";
			}
			else
			{
				currentCgUrl += "b";
			}
		}
		else
		{
			currentCgUrl += "b";
		}


		if (brideInfo != null)
		{
			if (brideInfo.Gender == GenderPolicy.FEMALE)
			{
				currentCgUrl += "g";
			}
			else
			{
				currentCgUrl += "b";
			}
		}
		else
		{
			currentCgUrl += "g";
		}

		// In a replay the stored barrages fill both the full list and the playback queue.
		if (gameInfo.isPlayBack)
		{
			MPlayBack = true;
			if (gameInfo.Barrages != null)
			{
				totalBarrages.AddRange(gameInfo.Barrages);
				currentPlayBackBarrages.AddRange(gameInfo.Barrages);
			}
		}
		
		base.InitGameFlow();
	}
	
	protected override void AddFlows()
	{
		base.AddFlows();
		// Playing runs before Result, both after the base flows.
		AddFlow(Playing());
		AddFlow(Result());
	}
	
	public void TakePhoto()
	{
		if (director != null)
		{
			director.TakePhoto();
		}
	}

	protected override void Idle()
	{
	}
	
	protected override void InitStage()
	{
	}
	
	private void TakeOffNotNeedCloth(Player player)
	{
	}

	public override void ShowGame()
	{
        SingletonMonoBehaviour<MusicBoxManager>.instance.TakeOverControl(true);
        // Reads the asset requested in LoadAssets; if it isn't there, no actors are created and
        // director stays null.
        UnityEngine.Object cg = Singleton<ResourceManager>.instance.GetAsset(currentCgUrl);
        if (cg != null)
        {
            GameObject cgObject = (GameObject)GameObject.Instantiate(cg);

            director = cgObject.GetComponent<CGDirector>();
            // Turned off so the cutscene starts only when Playing calls Play.
            director.autoStart = false;


            SingletonBehaviour<UIManager>.instance.AddPanelAsync<Camera>(UIPath.WeddingHeadTextPanel, new UIData<Camera>(director.mainCamera));

            if (brideInfo != null)
            {
                Player bride = SingletonMonoBehaviour<StageManager>.instance.CreatePlayer(brideInfo, true);
                TakeOffNotNeedCloth(bride);
                director.AddActor("bride", bride.gameObject, brideInfo.Gender);
            }

            if (groomInfo != null)
            {
                Player groom = SingletonMonoBehaviour<StageManager>.instance.CreatePlayer(groomInfo, true);
                TakeOffNotNeedCloth(groom);
                director.AddActor("groom", groom.gameObject, groomInfo.Gender);
            }

            // Guests are named by gender in list order, so two men and a woman become npcb1, npcb2
            // and npcg1.
            int groomNpcIndex = 1;
            int brideNpcIndex = 1;
            foreach (PlayerPublicInfo info in gameInfo.guests)
            {
                string guestName = string.Empty;
                if (info.Gender == GenderPolicy.MALE)
                {
                    guestName = "npcb" + groomNpcIndex;
                    ++groomNpcIndex;
                }

                if (info.Gender == GenderPolicy.FEMALE)
                {
                    guestName = "npcg" + brideNpcIndex;
                    ++brideNpcIndex;
                }

                Player guest = SingletonMonoBehaviour<StageManager>.instance.CreatePlayer(info, true);
                TakeOffNotNeedCloth(guest);
                // Every guest is added with their own gender.
                director.AddActor(guestName, guest.gameObject, info.Gender);
            }
        }

        SingletonBehaviour<EntityManager>.instance.ShowEntity();

        // A replay starts the flow at once.
        if (MPlayBack)
        {
            Play();
        }
	}

    private void Play()
    {
        StartGameFlow(0);
    }
	
	private void GASBarrageNoti(RALSAVO.GASBarrageNoti noti)
	{
		// Live barrages are skipped during a replay, which plays the stored list instead.
		if (noti.stBarrageInfo != null && !MPlayBack)
		{
			BarrageData data = FriendManager.GetBarrageData(noti.stBarrageInfo);
			AddBarrage(data);
		}
	}
	
	private void AddBarrage(BarrageData data)
	{
		// A barrage arriving 12.5 s after Playing began gets time 12.5 and is shown 12.5 s into a
		// replay.
		data.time = Time.realtimeSinceStartup - startTime;
		totalBarrages.Add(data);
		WeakAction.Execute<BarrageData>(SingletonMonoBehaviour<ChatManager>.instance.OnBarrageAction, data);
	}
    
    public void PlayBack()
    {
		// Cleared so Update releases nothing until Playing resets startTime and sets it again.
		isPlaying = false;
        MPlayBack = true;
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.BarragePanel, false);
        Play();
		// Refilled from every barrage seen so far, including live ones from the first showing.
		currentPlayBackBarrages.Clear();
		currentPlayBackBarrages.AddRange(totalBarrages);
    }
	
	void Update()
	{
		if (isPlaying && MPlayBack)
		{
			//总表中的弹幕
			while (currentPlayBackBarrages.Count > 0)
			{
				if (Time.realtimeSinceStartup - startTime >= currentPlayBackBarrages[0].time)
				{
					WeakAction.Execute<BarrageData>(SingletonMonoBehaviour<ChatManager>.instance.OnBarrageAction, currentPlayBackBarrages[0]);
					currentPlayBackBarrages.RemoveAt(0);
				}
				else
					break;
			}
		}
		
	}
	
	private void CGOverActionHandler()
	{
	}
	
	protected IEnumerator Playing()
	{
		// Reset for each showing so replayed barrage times line up with the recorded ones.
		startTime = Time.realtimeSinceStartup;
        SingletonMonoBehaviour<GamePlayManager>.instance.CloseLoading();
		if (director != null)
		{
			SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.WeddingResultPanel, false);

			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.WeddingPanel);
			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.BarragePanel);
			// The barrage panel is added but hidden when the player has barrages turned off.
			if (!SingletonMonoBehaviour<FriendManager>.instance.WeddingBarrageIsShow)
			{
				SingletonBehaviour<UIManager>.instance.HideUI(UIPath.BarragePanel);
			}
			director.Play();

			isPlaying = true;

			// Polls each frame; the flow reaches Result only after the cutscene stops playing.
			while (director.IsPlaying)
			{
				yield return null;
			}

			isPlaying = false;
			
		}
	}
	
	public void SkipCG()
	{
		if (director != null)
		{
			director.PlayEndCamera();
		}
	}
	
	protected IEnumerator Result()
	{
		// Waits one frame, then swaps the wedding panel for the result panel.
		yield return null;
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.WeddingPanel, false);
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.WeddingResultPanel);
	}
	
	public override void StopGame()
	{
        // Hands music control back and removes the instantiated cutscene, if any.
        SingletonMonoBehaviour<MusicBoxManager>.instance.TakeOverControl(false);
		if (director != null)
		{
			GameObject.Destroy(director.gameObject);
		}
	}

    public override void LoadAssets()
    {
        // Uses the key built in InitGameFlow, so that must run first; every avatar item of every
        // player is queued too.
        Singleton<ResourceManager>.instance.LoadAsync(currentCgUrl, true);
        foreach (PlayerPublicInfo info in gameInfo.playerInfos)
        {
            foreach (uint itemId in info.avatarList)
            {
                SingletonMonoBehaviour<AvatarLoader>.instance.AddPendingLoad( itemId );
            }
        }
    }

}
