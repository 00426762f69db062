/*
 * Runs one normal dance match. LoadAssets queues scenes, panels, avatars, dances and camera clips.
 * ShowGame builds the stage: it creates the players and NPCs, sorts them, lays them out and aims
 * the camera, then hands off to StartGameAction, which DanceManager triggers. The flows Playing,
 * StopGameFlow and Result then run in that order. Round-end and match-end notices update the score
 * table keyed by RoleKey, the combo effects, the miss poses and the leader's spot. The result
 * stage reads the stored endNoti to choose between the win and lose animation and to fill the
 * result panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class NormalModeControl : BaseModeControl{
	protected AudioClip bgClip;
	protected Player[] players;
	protected PlayerPublicInfo[] npcs;
	protected Player myPlayer;
	protected Player FirstPlayer;
	protected GASMatchEndNoti endNoti;

	/// <summary>
	/// Local offsets for one to four dancers, chosen by player count in SetBasePlayerPostion. For
	/// four dancers, the first stands at the origin and the rest step back on z by 1 or 2 units.
	/// </summary>
	private Vector3[] pos1 = new Vector3[] { new Vector3(0f, 0f, 0f) };
	private Vector3[] pos2 = new Vector3[] { new Vector3(0.6f, 0f, 0f), new Vector3(-0.6f, 0f, 0f) };
	private Vector3[] pos3 = new Vector3[] { new Vector3(0f, 0f, 0f), new Vector3(1.2f, 0f, 0f), new Vector3(-1.2f, 0f, 0f) };
	private Vector3[] pos4 = new Vector3[] { new Vector3(0f, 0f, 0f), new Vector3(-1.2f, 0f, -1f), new Vector3(1.8f, 0f, -1f), new Vector3(0.6f, 0f, -2f) };

	/// <summary>
	/// Written only in ParseRoundResult, when the updated score entry belongs to the local role.
	/// </summary>
	private int mMyScore;
	public virtual int myScore {
		get {
			return mMyScore;
		}
	}

	public override string UIName {
		get {
			return UIPath.NormalGamePlayPanel;
		}
	}

	/// <summary>
	/// Only a game whose source is GWS_AOTU_BATTLE gets the player list panel. Missing game info or
	/// any other source falls back to the settlement panel.
	/// </summary>
	public override string ResultUIName {
		get {
			GameInfo gameInfo = GamePlayManager.instance.mGameInfo;
			if (gameInfo == null) {
				return UIPath.SettlementPanel;
			}

			if (gameInfo.source == GameSource.GWS_AOTU_BATTLE) {
				return UIPath.PlayerListPanel;
			} else {
				return UIPath.SettlementPanel;
			}
		}
	}

	protected NetWorkComp net;

	/// <summary>
	/// Set by WaitForSongEnd once the song duration has passed; Playing polls it once per frame.
	/// </summary>
	protected bool mStop = false;
	protected string gamePlayUIName;

    protected bool isShowTime = false;

    /// <summary>
    /// Keyed by role id and filled by AddPlayer. CreatePlayers, LoadAssets and the ParseRoleAttr
    /// overloads all read it.
    /// </summary>
    protected Dictionary<long, PlayerPublicInfo> playerInfoDic = new Dictionary<long, PlayerPublicInfo>();
    /// <summary>
    /// Run through WeakAction.Execute after ScoreChangeHandler or a round-end notice has written
    /// new scores.
    /// </summary>
    public List<System.Action> OnScoreChangeAction = new List<System.Action>();

	protected override void Awake () {
		net = GetComponent<NetWorkComp>();

		base.Awake ();
    }

	protected override void InitGameFlow() {
		base.InitGameFlow();
	}

	/// <summary>
	/// These three flows are added after the base flows, in the order song playback, stop, result.
	/// </summary>
	protected override void AddFlows() {
		base.AddFlows();
		AddFlow(Playing());
		AddFlow(StopGameFlow());
		AddFlow(Result());
	}

	/// <summary>
	/// Registers every player info of the current game and resets isWin. It reads mGameInfo without
	/// a null check, so a game info must already be set.
	/// </summary>
	protected override void Init() {
		base.Init();
		foreach (PlayerPublicInfo info in GamePlayManager.instance.mGameInfo.playerInfos) {
			AddPlayer(info);
		}
		isWin = false;
	}

	/// <summary>
	/// Keyed by RoleKey, which is an id plus a RoleType, so the same id under two types keeps two
	/// separate score entries.
	/// </summary>
	protected Dictionary<RoleKey, GamePlayModeScore> playerScoreDic = new Dictionary<RoleKey, GamePlayModeScore>();

	/// <summary>
	/// Registers the info by role id and gets the score entry for its roleKey, reusing one if it
	/// exists. The score receives a new list holding the info's buffers, so later changes to either
	/// list leave the other list as it is.
	/// </summary>
	protected virtual void AddPlayer(PlayerPublicInfo info){
		if (info == null) {
			return;
		}

		Util.TryAddValue(this.playerInfoDic, info.RoleID, info);

		GamePlayModeScore gameInfo = CreatePlayerScore (info.roleKey);

		List<ItemBuffer> bufferList = new List<ItemBuffer>();
		bufferList.AddRange(info.BufferList);

		gameInfo.buffer = bufferList;
	}

	/// <summary>
	/// Uses the dictionary indexer, so an id that was never added throws KeyNotFoundException
	/// instead of returning null.
	/// </summary>
	public PlayerPublicInfo GetRoleInfo(long roleId){
		return this.playerInfoDic[roleId];
	}

	public PlayerPublicInfo[] GetAllRoleInfo(){
		List<PlayerPublicInfo> infoList = new List<PlayerPublicInfo>();
		infoList.AddRange(this.playerInfoDic.Values);

		return infoList.ToArray();
	}

	public GamePlayModeScore GetScore(RoleKey key) {
		if (playerScoreDic.ContainsKey (key)) {
			return playerScoreDic [key];
		}

		return null;
	}

	/// <summary>
	/// Probes one id under each RoleType in the order Role, Npc, AINpc, DanceRole and returns the
	/// first entry found. If id 42 exists as both Npc and DanceRole, the Npc entry is returned.
	/// </summary>
	public GamePlayModeScore GetScore(long roleId) {
		RoleKey key = new RoleKey();
		key.roleId = roleId;

		RoleType[] typeList = { RoleType.Role, RoleType.Npc,
			RoleType.AINpc, RoleType.DanceRole};
		
		for (int i=0; i<typeList.Length; ++i) {
			key.type = typeList[i];
			GamePlayModeScore score = GetScore(key);
			if (score != null){
				return score;
			}
		}
		
		return null;
	}

	/// <summary>
	/// A buff counts only when the score entry holds one of that type and
	/// PlayerPublicInfo.BufferEnable accepts it; an unknown role yields false.
	/// </summary>
	public bool HasBuff(long roleId, BufferType bufferType) {
		GamePlayModeScore score = GetScore(roleId);
		if (score != null) {
			ItemBuffer itemBuff = score.FindBuff(bufferType);
			if (itemBuff != null && PlayerPublicInfo.BufferEnable(itemBuff)) {
				return true;
			}
		}

		return false;
	}

	public bool HasBuff(BufferType bufferType) {
		return HasBuff (SingletonMonoBehaviour<RoleManager>.instance.RoleId, bufferType);
	}

	/// <summary>
	/// Attaches and shows the hand, trample and ground effects. Registering the player's object
	/// with DanceManager puts it among the actors that dance.
	/// </summary>
	protected virtual void SetPlayEffect(Player player){
		if (player == null) {
			return;
		}

		player.SetHandEffect(HandEffect);
		player.SetTrampleEffect(TrampleEffect);

		player.ShowHandEffect(true);
		player.ShowGroundEffect(true);
		DanceManager.instance.AddActor(player.gameObject);
	}

	/// <summary>
	/// Reuses the entry already stored for the key, so calling AddPlayer twice for the same key
	/// keeps one score object and overwrites its buffer list.
	/// </summary>
	protected virtual GamePlayModeScore CreatePlayerScore(RoleKey key) {
		GamePlayModeScore score = GetScore(key);
		if (score == null) {
			score = new GamePlayModeScore();
		}

		score.roleKey = key;
		Util.TryAddValue(playerScoreDic, key, score);
		return score;
	}

	/// <summary>
	/// Stops the background track and starts the dance, then waits frame by frame until
	/// WaitForSongEnd sets mStop. When no match-end notice has arrived yet, it waits five more
	/// seconds before the flow moves on to the stop step.
	/// </summary>
	protected IEnumerator Playing()
    {
        AudioManager.instance.StopBG();

        DanceManager.instance.Play();
        foreach (Player player in this.players)
        {
            player.BoneOffset(true);            
        }

        StartCoroutine(WaitForSongEnd());
        while (!mStop)
        {
            yield return null;
        }

		if (endNoti == null) {
	        yield return new WaitForSeconds(5);
		}
    }
	
    /// <summary>
    /// Waits the current song's duration with WaitForRealSecends, then stops the dance and raises
    /// mStop to release Playing.
    /// </summary>
    private IEnumerator WaitForSongEnd() 
    {
        yield return StartCoroutine(new WaitForRealSecends(SingletonMonoBehaviour<GamePlayManager>.instance.currentSong.duration));

        DanceManager.instance.Stop();
        mStop = true;
    }

	/// <summary>
	/// The FOV of the last non-fixed camera animation, applied again when the fixed animation
	/// stops.
	/// </summary>
	int mCurrentFov = CameraAnimReader.DEFAULT_FOV;

    /// <summary>
    /// Subscribes to combo and show-time events and prepares the show-time, hidden and game scenes.
    /// CreatePlayers must run before positioning and camera setup, because both read players and
    /// myPlayer, which it fills. In standalone mode it also subscribes to round-end and score
    /// events and starts the flow itself at index 0.
    /// </summary>
    public override void ShowGame()
    {
        SingletonMonoBehaviour<GamePlayManager>.instance.ComboChange += this.ComboChangeHandler;
        SingletonMonoBehaviour<GamePlayManager>.instance.ShowTime += this.ShowTimeHandler;

        SingletonBehaviour<EntityManager>.instance.HideEntity();
        SingletonMonoBehaviour<MusicBoxManager>.instance.TakeOverControl(true);
        SingletonMonoBehaviour<RalsavoSceneManager>.instance.AddShowTimeScene();
        SingletonMonoBehaviour<RalsavoSceneManager>.instance.HideShowTimeScene();
        SingletonMonoBehaviour<RalsavoSceneManager>.instance.AddHiddenScene();

		SingletonMonoBehaviour<RalsavoSceneManager>.instance.AddGameScene();
        SingletonMonoBehaviour<RalsavoSceneManager>.instance.ShowGameScene(true);

		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.DanceHeadTextPanel);

		// Loaded here and played once, without looping, in StartGameAction.
		this.bgClip = AudioManager.instance.LoadBG(SingletonMonoBehaviour<GamePlayManager>.instance.currentSong.fileName);

		this.CreatePlayers();
		this.SetPlayersPosition();
		this.CameraSetup();

        // Registered with DanceManager's start list; StopGame removes it with WeakAction.Remove.
        WeakAction.Add(DanceManager.instance.StartGameAction, StartGameAction);
		if (!string.IsNullOrEmpty(UIName)) {
			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIName);
		}

        // 单元测试
        if (Const.standAlone == true) {
            SingletonMonoBehaviour<GamePlayManager>.instance.RoundEnd += this.RoundEndHandler;
            SingletonMonoBehaviour<GamePlayManager>.instance.ScoreChange += this.ScoreChangeHandler;
            StartGameFlow(0);
        }
    }

	protected override void InitStage(){
	}

	/// <summary>
	/// Creates stage players for every registered role, then the NPCs. It then takes the stage's
	/// full player list, sorts it with PlayerSort and gives each player its play effects.
	/// </summary>
	protected virtual void CreatePlayers() {
		PlayerPublicInfo[] infos = GetAllRoleInfo ();
        if (infos != null) {
            foreach (PlayerPublicInfo info in infos) {
				Player player = StageManager.instance.CreatePlayer (info, true);
			}
		}

		CreateNpcs ();

		myPlayer = StageManager.instance.MyPlayer;

        Player[] player_array = StageManager.instance.AllPlayers;
        if (player_array != null) {
			List<Player> playerList = new List<Player>();
			playerList.AddRange(player_array);
            // After sorting, players[0] becomes FirstPlayer in SetPlayersPosition.
            playerList.Sort(PlayerSort);
			players = playerList.ToArray();

			foreach(Player player in players) {
				this.SetPlayEffect (player);
			}
        }
	}

	/// <summary>
	/// Orders players by the numeric difference of their RoleTypes. When both are of type Role, the
	/// local role is moved to the front. For example, if p1 is the local Role and p2 another Role,
	/// the type difference is 0, the local-id check sets -1, and p1 sorts first.
	/// </summary>
	protected int PlayerSort(Player p1, Player p2){
		RoleKey key1 = StageManager.instance.GetRoleKeyByPlayer (p1);
		RoleKey key2 = StageManager.instance.GetRoleKeyByPlayer (p2);

		int type = 0;
		type = key1.type - key2.type;
		if (type == 0 && key2.type == RoleType.Role) {
			if(key1.roleId == RoleManager.instance.RoleId){
				type = -1;
			}
			if(key2.roleId == RoleManager.instance.RoleId){
				type = 1;
			}
		}

		return type;
	}

	/// <summary>
	/// Creates stage players for the npcs array, which ParseNpcAttr or LoadNpcAvatar filled; a null
	/// array adds nothing.
	/// </summary>
	protected virtual void CreateNpcs() {
		if (npcs == null) {
			return;
		}

		foreach (PlayerPublicInfo info in npcs) {
			StageManager.instance.CreatePlayer(info, true);
		}
	}

	/// <summary>
	/// Needs a non-empty players array, since the first sorted player becomes FirstPlayer, the
	/// anchor for CheckSwapPlayers.
	/// </summary>
	protected virtual void SetPlayersPosition() {
		this.SetBasePlayerPostion ();
		this.FirstPlayer = this.players [0];
	}

	/// <summary>
	/// Picks a layout by player count and gives each slot's player that offset, an identity
	/// rotation and a miss component. With three players, players[0] goes to the centre, players[1]
	/// to x 1.2 and players[2] to x -1.2.
	/// </summary>
	protected void SetBasePlayerPostion() {
		if (players == null) {
			return;
		}
		
		
		Vector3[] infoAry = null;
		int playerNum = players.Length;
		if (playerNum == 1) {
			infoAry = this.pos1;
		} else if (playerNum == 2) {
			infoAry = pos2;
		} else if (playerNum == 3) {
			infoAry = pos3;
		} else {
			infoAry = pos4;
		}
		
		for(int i=0;i<infoAry.Length;++i){
			GameObject go = this.players[i].gameObject;
			go.transform.localPosition = infoAry[i];
			go.transform.localRotation = Quaternion.identity;
			
			players[i].GetOrAddMissCompnent();
		}
	}

    protected virtual void RoundEndHandler(RoundResult result) {

    }

    /// <summary>
    /// Writes the new score into the local role's entry, then runs every score-change listener.
    /// </summary>
    protected virtual void ScoreChangeHandler(int score) {
		GamePlayModeScore playerInfo = GetScore (RoleManager.instance.RoleId);
		if (playerInfo != null) {
			playerInfo.score = score;
		}

		WeakAction.Execute (OnScoreChangeAction);
    }

    /// <summary>
    /// Plays the loaded track and, when a gameplay control exists, loads the effect and gameplay
    /// panels. The local player's cheat type is set to Server only when the local role has the
    /// buffer of that type now and the room is a lottery room; otherwise it is None. Observers, who
    /// have no myPlayer, get the observer panel in place of the gameplay panel. Entities are shown
    /// at the end whether or not a control exists.
    /// </summary>
    protected virtual void StartGameAction() {
		GamePlayManager.instance.CloseLoading();
        AudioManager.instance.PlayBG(this.bgClip, false);

        if (GamePlayManager.instance.gamePlayContrl != null) {
			SingletonBehaviour<UIManager>.instance.AddPrePanel(UIPath.EffectPanel);

            gamePlayUIName = GamePlayManager.instance.gamePlayContrl.UIName;
            if (!string.IsNullOrEmpty(gamePlayUIName))
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(gamePlayUIName);
			
			if (this.myPlayer != null) {
				if (RoleManager.instance.myPlayerData.publicInfo.HasBufferNow((BufferType)(17891338)) && 
				    GamePlayManager.instance.baseGameInfo != null && GamePlayManager.instance.baseGameInfo.roomType == RoomType.RT_LOTTERY) {
					GamePlayManager.instance.gamePlayContrl.SetCheatType(CheatType.Server);
				} else {
					GamePlayManager.instance.gamePlayContrl.SetCheatType(CheatType.None);
				}

                SingletonBehaviour<UIManager>.instance.HideUI(UIPath.SystemMessagePanel);
			} else {
                SingletonBehaviour<UIManager>.instance.HideUI(gamePlayUIName);
				SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ObserverPlayPanel);
			}

            GamePlayManager.instance.gamePlayContrl.StartGame();
        }

        SingletonBehaviour<EntityManager>.instance.ShowEntity();
		StageManager.instance.ShowEntityOver();
    }

	protected virtual void CameraSetup() {
        this.SetDynamicCamera();
    }

    /// <summary>
    /// Aims the dynamic camera at the Bip01 bone of the local player. An observer's camera follows
    /// the waiting room host's player, found through nHostID. With no host, or no player for it,
    /// the look-at target stays null.
    /// </summary>
    protected void SetDynamicCamera()
    {
        Transform lookAt = null;
        Vector3 targetOffset = Vector3.zero;

        // 自己
        if (myPlayer != null) {
            lookAt = myPlayer.GetBone("Bip01");
			targetOffset = myPlayer.transform.position;
        } else { // 观战
            long roomId = 0;
            if (WaitingRoomManager.instance.roomInfo != null) {
                roomId = WaitingRoomManager.instance.roomInfo.nHostID;
            }

            if (roomId != 0) {
                Player player = StageManager.instance.GetPlayer(roomId);
                if (player != null) {
                    lookAt = player.GetBone("Bip01");
					targetOffset = player.transform.position;
                }
            }
        }

		SingletonBehaviour<CameraManager>.instance.SetTarget(CameraManager.CameraState.Dynamic, lookAt);
		SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Dynamic, true, OnPlayCameraAnimation, OnStopCameraAnimation);
	}

    /// <summary>
    /// True while the camera manager's fixed animation plays; during that time FOV changes from
    /// other animations are recorded but not applied.
    /// </summary>
    bool mFixedCamera = false;

    /// <summary>
    /// Suppose the fixed animation is running when another animation with FOV 50 starts:
    /// mCurrentFov becomes 50 but the camera keeps its FOV. The 50 is applied later by
    /// OnStopCameraAnimation.
    /// </summary>
    protected void OnPlayCameraAnimation(string name) {
		int fov = Singleton<CameraAnimReader>.instance.GetFov(name);

        if (name != SingletonBehaviour<CameraManager>.instance.fixedAnimName){
            mCurrentFov = fov;
			if (!mFixedCamera)
				SingletonBehaviour<CameraManager>.instance.SetFOV(fov, fov);
		} else {
			mFixedCamera = true;
            SingletonBehaviour<CameraManager>.instance.SetFOV(fov, fov);
        }
    }

    /// <summary>
    /// Only the end of the fixed animation matters here; it clears the flag and restores the last
    /// recorded FOV.
    /// </summary>
    protected void OnStopCameraAnimation(string name) {
        if (name == SingletonBehaviour<CameraManager>.instance.fixedAnimName) {
			mFixedCamera = false;
            SingletonBehaviour<CameraManager>.instance.SetFOV(mCurrentFov, mCurrentFov);
        }
    }

	/// <summary>
	/// Puts every player into the dance idle pose and shows entities again.
	/// </summary>
	protected override void Idle(){
		if (players != null) {
			foreach(Player p in players){
				p.DanceIdle();
			}
		}
		
		SingletonBehaviour<EntityManager>.instance.ShowEntity();
	}

	/// <summary>
	/// Parses start-info NPC attributes first, which fills npcs and registers each NPC. If none
	/// came and the game has at most one player info, it picks three stock dancers. A player with
	/// Gender 1 gets the three dancerBoy NPCs, any other gender the three dancerGirl NPCs. Every
	/// NPC avatar hash is then queued for loading.
	/// </summary>
	protected virtual void LoadNpcAvatar() {
		GameInfo gameInfo = GamePlayManager.instance.mGameInfo;
		if (gameInfo == null) {
			return;
		}
		
		if (gameInfo.startInfo != null) {
			this.ParseNpcAttr(gameInfo.startInfo.arrNPCAttr);
		}

		if (npcs == null && gameInfo.playerInfos != null && gameInfo.playerInfos.Length <= 1) {
			List<PlayerPublicInfo> npcList = new List<PlayerPublicInfo>();
			PlayerPublicInfo info = gameInfo.playerInfos[0];

			if (info.Gender == 1) {
				npcList.Add(RoleManager.instance.GetNpc(NPCId.dancerBoy1));
                npcList.Add(RoleManager.instance.GetNpc(NPCId.dancerBoy2));
                npcList.Add(RoleManager.instance.GetNpc(NPCId.dancerBoy3));
            } else {
				npcList.Add(RoleManager.instance.GetNpc(NPCId.dancerGirl1));
                npcList.Add(RoleManager.instance.GetNpc(NPCId.dancerGirl2));
                npcList.Add(RoleManager.instance.GetNpc(NPCId.dancerGirl3));
            }

            npcs = npcList.ToArray();
		}

		if (npcs == null) {
			return;
		}

        foreach (PlayerPublicInfo playerInfo in npcs) {
			foreach (uint hashCode in playerInfo.avatarList) {
				AvatarLoader.instance.AddPendingLoad(hashCode);
			}
		}
	}

    /// <summary>
    /// First copies each attribute record into the cached info of its role id. It then copies skill
    /// and attribute info from the cache into the matching playerInfoDic entries; ids missing from
    /// the cache are skipped.
    /// </summary>
    protected virtual void ParseRoleAttr(List<RoleAttrInfo> roles) {
        for (int i = 0; i < roles.Count; ++i) {
            PlayerPublicInfo info = RoleManager.instance.GetRoleInfoInCache(roles[i].nRoleID);
            if (info == null) {
                continue;
            }
            info.attrInfo = roles[i];
        }

        foreach (KeyValuePair<long, PlayerPublicInfo> kv in playerInfoDic) {
            PlayerPublicInfo info = RoleManager.instance.GetRoleInfoInCache(kv.Key);
            if (info == null) {
                continue;
            }
            kv.Value.skillInfo = info.skillInfo;
            kv.Value.attrInfo = info.attrInfo;
        }
    }

    /// <summary>
    /// An empty roles list returns before anything changes. Skills are paired with roles by the
    /// same index only when the skills list is non-empty. Cache lookups use the DanceRole type.
    /// Afterwards, every playerInfoDic entry whose id appears in the maps takes those records as
    /// well.
    /// </summary>
    protected virtual void ParseRoleAttr(List<RoleAttrInfo> roles
		, List<RoleSkillInfo> skills) {

		if (roles.Count == 0) {
            return;
        }

		Dictionary<long, RoleSkillInfo> roleSkillDic = new Dictionary<long, RoleSkillInfo>();
		Dictionary<long, RoleAttrInfo> roleAttrDic = new Dictionary<long, RoleAttrInfo>();

        for (int i = 0; i < roles.Count; ++i) {
            if (skills.Count > 0)
				Util.TryAddValue(roleSkillDic, roles[i].nRoleID, skills[i]);
			Util.TryAddValue(roleAttrDic, roles[i].nRoleID, roles[i]);

			RoleKey key = new RoleKey();
			key.roleId = roles[i].nRoleID;
			key.type = RoleType.DanceRole;

			PlayerPublicInfo info = RoleManager.instance.GetRoleInfoInCache(key);
			if (info == null) {
				continue;
			}

			if (roleAttrDic.ContainsKey(info.RoleID))
				info.attrInfo = roleAttrDic[info.RoleID];
			if (roleSkillDic.ContainsKey(info.RoleID))
                info.skillInfo = roleSkillDic[info.RoleID];
        }

		foreach (KeyValuePair<long, PlayerPublicInfo> kv in playerInfoDic) {
			if (roleAttrDic.ContainsKey(kv.Key))
				kv.Value.attrInfo = roleAttrDic[kv.Key];
			if (roleSkillDic.ContainsKey(kv.Key))
				kv.Value.skillInfo = roleSkillDic[kv.Key];
		}
    }

	/// <summary>
	/// A null or empty list leaves npcs untouched, so LoadNpcAvatar may still fall back to the
	/// stock dancers.
	/// </summary>
	protected virtual void ParseNpcAttr(List<NPCAttrInfo> list){
		if (list == null) {
			return;
		}

		if (list.Count > 0) {
			List<PlayerPublicInfo> npcList = new List<PlayerPublicInfo>();
			foreach(NPCAttrInfo npcAttr in list){
				PlayerPublicInfo info = ParseNpcAttr(npcAttr);
				AddPlayer(info);
				npcList.Add(info);
			}

			// npcList holds every parsed NPC, so LoadNpcAvatar queues their avatars. Because npcs
			// is non-null, the fallback in LoadNpcAvatar is skipped.
			npcs = npcList.ToArray();
		}
	}

	/// <summary>
	/// Builds an AI player info from one NPC record, copying name, id, avatar, gender, level,
	/// dance, power, attributes, skills and head picture. It stores the info in the role cache so
	/// later lookups by role id can find it.
	/// </summary>
	protected virtual PlayerPublicInfo ParseNpcAttr(NPCAttrInfo npcAttr){
        AIPlayerPublicInfo npc = new AIPlayerPublicInfo();
        npc.AvatrInfo = npcAttr.stAvatarInfo;
        npc.Nick = npcAttr.szNPCName;
		npc.RoleID = npcAttr.nRoleID;
        npc.publicInfo = new RolePublicInfo();
        npc.publicInfo.nDance = npcAttr.nDance;
        npc.publicInfo.nPower = npcAttr.stRoleAttrInfo.nPow;
        npc.publicInfo.nLevel = npcAttr.nLevel;
        npc.publicInfo.gender = npcAttr.gender;
        npc.attrInfo = npcAttr.stRoleAttrInfo;
        npc.skillInfo = npcAttr.stRoleSkillInfo;
        npc.publicInfo.stHeadPic = npcAttr.stHeadPic;
		npc.Gender = (uint)npcAttr.gender;

        RoleManager.instance.AddPlayerDataInCache(npc);
		return npc;
	}

	/// <summary>
	/// cam_shengli is the camera clip PlayWinAnim plays at the result stage.
	/// </summary>
	protected virtual void LoadCamerasAssets() {
		this.LoadLuaCamera();
		SingletonMonoBehaviour<AnimationManager>.instance.LoadCameraAnimationClip("cam_shengli");
	}

	protected void LoadLuaCamera() {
		string[] files = DanceManager.instance.GetAllCameraNames();
		if (files != null) {
			foreach(string file in files) {
				SingletonMonoBehaviour<AnimationManager>.instance.LoadCameraAnimationClip(file);
			}
		}
	}

	/// <summary>
	/// Starts background loads of the game, hidden and show-time scenes and preloads panels and
	/// effects. It queues the avatars of registered roles, then calls LoadNpcAvatar, which can
	/// register more NPCs and queue their avatars. DanceManager needs its LuaFile before Init, and
	/// Init must run before the animation, face and camera lists are read from it. LoadDances comes
	/// last, after every AddDance call.
	/// </summary>
	public override void LoadAssets() {
		if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo != null)
			SingletonMonoBehaviour<RalsavoSceneManager>.instance.BGLoadGameScene(SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.nSceneID);
		SingletonMonoBehaviour<RalsavoSceneManager>.instance.BGLoadHiddenScene();
		SingletonMonoBehaviour<RalsavoSceneManager>.instance.BGLoadShowTimeScene();
		
		SingletonBehaviour<UIManager>.instance.PreLoadPanel(UIPath.DanceHeadTextPanel, false);
		SingletonBehaviour<UIManager>.instance.PreLoadPanel(UIName, false);
		SingletonMonoBehaviour<EffectManager>.instance.PreLoadEffect (3);
		SingletonMonoBehaviour<EffectManager>.instance.PreLoadEffect (4);
		SingletonMonoBehaviour<EffectManager>.instance.PreLoadEffect (5);

		PlayerPublicInfo[] infos = GetAllRoleInfo ();
		foreach (PlayerPublicInfo info in infos) {
			foreach (uint hashCode in info.avatarList) {
                SingletonMonoBehaviour<AvatarLoader>.instance.AddPendingLoad(hashCode);
            }
		}
		
		LoadNpcAvatar();

		if (GamePlayManager.instance.gamePlayContrl != null) {
            string gamePlayUIName = GamePlayManager.instance.gamePlayContrl.UIName;
            if (!string.IsNullOrEmpty(gamePlayUIName))
                SingletonBehaviour<UIManager>.instance.PreLoadPanel(gamePlayUIName, false);
		}

        SingletonBehaviour<UIManager>.instance.PreLoadPanel(ResultUIName, false);

		if (GamePlayManager.instance.currentSong != null)
			DanceManager.instance.LuaFile = GamePlayManager.instance.currentSong.luaFile;
		DanceManager.instance.Init();
		
		// Clears the dance list before adding the ids of this song.
		SingletonMonoBehaviour<AnimationManager>.instance.RemoveAllDances();
		int[] anims = DanceManager.instance.GetAllAnimIds();
		if(anims != null){
			foreach(int id in anims){
				SingletonMonoBehaviour<AnimationManager>.instance.AddDance(id);
			}
		}

		int[] faceAnimIds = DanceManager.instance.GetAllFaceAnimIds ();
		if(faceAnimIds != null){
			foreach(int id in faceAnimIds){
				// Each face animation is loaded for both genders, since either gender may be on
				// stage.
				SingletonMonoBehaviour<AnimationManager>.instance.LoadFaceAnimationClip(id, GenderPolicy.MALE);
				SingletonMonoBehaviour<AnimationManager>.instance.LoadFaceAnimationClip(id, GenderPolicy.FEMALE);
			}
		}

		SingletonMonoBehaviour<AnimationManager>.instance.LoadCommonDanceClip();

		LoadCamerasAssets();

		if(GamePlayManager.instance.gamePlayContrl != null)
			GamePlayManager.instance.gamePlayContrl.LoadGame(GamePlayManager.instance.mGameInfo);

		SingletonMonoBehaviour<AnimationManager>.instance.LoadDances();
	}

	/// <summary>
	/// Runs StopGame and yields one frame before the result flow begins.
	/// </summary>
	IEnumerator StopGameFlow(){
		StopGame();

		yield return null;
	}

	/// <summary>
	/// Unsubscribes all four GamePlayManager handlers; in standalone mode ShowGame added all four,
	/// otherwise only combo and show-time, and removing an absent handler from a C# event does
	/// nothing. It stops the dance and the start action. Each stage player loses its effects,
	/// returns to speed 1 and has its combo effect stopped. The background track and
	/// GamePlayManager are stopped, and the camera returns to the dynamic state with the UI camera
	/// shown.
	/// </summary>
	public override void StopGame(){
		SingletonMonoBehaviour<GamePlayManager>.instance.RoundEnd -= this.RoundEndHandler;
		SingletonMonoBehaviour<GamePlayManager>.instance.ComboChange -= this.ComboChangeHandler;
		SingletonMonoBehaviour<GamePlayManager>.instance.ScoreChange -= this.ScoreChangeHandler;
		SingletonMonoBehaviour<GamePlayManager>.instance.ShowTime -= this.ShowTimeHandler;

		DanceManager.instance.Stop();

        WeakAction.Remove(DanceManager.instance.StartGameAction, StartGameAction);

		foreach(Player player in SingletonMonoBehaviour<StageManager>.instance.AllPlayers){
			player.ShowHandEffect(false);
			player.SetHandEffect(null);
            player.SetGroundEffect(null);            
            player.SetBonusEffect(null);
            player.SetShowTimeEffect(null);
			player.SetTrampleEffect(null);

			player.SetSpeed(1f);

			ComboEffectControl.Get(player.gameObject).Stop();
		}

        

        AudioManager.instance.StopBG();
        SingletonMonoBehaviour<GamePlayManager>.instance.StopGame();

		SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Dynamic, true);
        SingletonBehaviour<CameraManager>.instance.ShowUICamera();
	}

	/// <summary>
	/// Looks the role up in the match-end balance results; -1 means no notice has arrived or the
	/// role is not listed.
	/// </summary>
	protected virtual int GetRank(long roleId) {
		if (endNoti != null) {
			foreach(BalanceResult result in endNoti.stMatchEndInfo.arrBalanceResult) {
				if (roleId == result.nRoleID) {
					return result.nRank;
				}
			}
		}

		return -1;
	}

	protected bool isWin = false;

	public bool IsWin {
		get { return isWin; }
	}

	/// <summary>
	/// Except for GWS_AOTU_BATTLE games, a win means rank 1 in the match-end notice. For that
	/// source, isWin keeps whatever value it already holds, such as one set by TSKCompleteTaskNoti.
	/// Observers use FirstPlayer. Every other player is ended from the miss state and removed,
	/// leaving one player to play the win or lose animation.
	/// </summary>
	protected virtual void PlayResultAction() {
        GameInfo gameInfo = GamePlayManager.instance.mGameInfo;
        if (gameInfo != null && gameInfo.source != GameSource.GWS_AOTU_BATTLE) {
			int rank = GetRank(RoleManager.instance.RoleId);
			isWin = (rank == 1);
        }

		Player player = myPlayer;
		if (player == null) {
			player = FirstPlayer;
		}

		Player[] players = StageManager.instance.AllPlayers;
		foreach (Player p in players) {
			p.MissOver();

			if (player != p) {
				StageManager.instance.RemovePlayer(p);
			}
		}

        if (player != null) {
            if (isWin) {
				PlayWinAnim(player);
            } else {
				PlayLostAnim(player);
            }
        }
	}

	/// <summary>
	/// A MissionResult of 0 counts as a win; any other value counts as a loss.
	/// </summary>
	private void TSKCompleteTaskNoti(TSKCompleteTaskNoti noti) {
		isWin = noti.MissionResult == 0;
	}

	/// <summary>
	/// Resets the player's transform so the win camera clip frames it from a known pose, and clears
	/// the camera target offset.
	/// </summary>
	protected void PlayWinAnim(Player player) {
		SingletonBehaviour<AudioManager>.instance.Play("effect/winner", 0);
		CSTransform.Reset(player.transform);
		SingletonBehaviour<CameraManager>.instance.PlayAnim("cam_shengli", 1.0f, 1, false);
		SingletonBehaviour<CameraManager>.instance.SetTargetOffset(Vector3.zero);
		player.Win();
	}

	protected void PlayLostAnim(Player player) {
		SingletonBehaviour<AudioManager>.instance.Play("effect/loser", 0);
		CSTransform.Reset(player.transform);
		SingletonBehaviour<CameraManager>.instance.PlayAnim("cam_shibai", 1.0f, 1, false);
		SingletonBehaviour<CameraManager>.instance.SetTargetOffset(Vector3.zero);
		player.Lose();
	}

	/// <summary>
	/// Plays the result animation and removes the gameplay panels, then waits five seconds. With a
	/// match-end notice, the result panel gets its data, and if flop items exist the card panel
	/// follows three seconds later. Without one, the result panel opens with no data.
	/// </summary>
	protected IEnumerator Result()
    {
		this.PlayResultAction();

        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIName);
        if (!string.IsNullOrEmpty(gamePlayUIName))
            SingletonBehaviour<UIManager>.instance.DestroyPanel(gamePlayUIName);

        yield return new WaitForSeconds(5);

		if (endNoti != null) {
			SingletonBehaviour<UIManager>.instance.AddPanelAsync<GASMatchEndNoti>(ResultUIName, 
                                                                                      new UIData<GASMatchEndNoti>(endNoti));
			if (endNoti.arrFlopItem.Count > 0) {
				yield return new WaitForSeconds(3);
				SingletonBehaviour<UIManager>.instance.AddPanelAsync<GASMatchEndNoti>(UIPath.TurnAroundCardPanel, 
				                                                                     new UIData<GASMatchEndNoti>(endNoti));
			}
		} else {
			SingletonBehaviour<UIManager>.instance.AddPanelAsync(ResultUIName);
		}
    }

    /// <summary>
    /// Only the local player is affected; a hidden bonus effect is replaced by the ground effect.
    /// </summary>
    public virtual void Bonus(bool visable){
        if (this.myPlayer == null){
            return;
        }

        if (visable){
            this.myPlayer.ShowBonusEffect(true);
        }
        else{
            this.myPlayer.ShowGroundEffect(true);
        }
    }

	/// <summary>
	/// Skips the local role, whose combo effect ComboChangeHandler drives. A combo of 0 stops the
	/// effect after one second; other combos play the effect id the gameplay control maps them to,
	/// if that id is positive.
	/// </summary>
	protected virtual void ParseCombo(RALSAVO.RoundResult result){
		if (result.nRoleID == RoleManager.instance.RoleId) {
			return;
		}

		Player player = this.GetPlayer(result.nRoleID);
		if(Debug.isDebugBuild){
			Debug.Log(result.nComb);
		}
		if(player != null){
			if(result.nComb == 0){
				NormalModeControl.ComboEffectControl.Get(player.gameObject).Stop(1);
			}else if(GamePlayManager.instance.gamePlayContrl != null){
				int id = GamePlayManager.instance.gamePlayContrl.GetComboEffectId(result.nComb);
				if(id > 0){
					NormalModeControl.ComboEffectControl.Get(player.gameObject).Play(id);
				}
			}
		}
	}

    /// <summary>
    /// One per game object, created on first Get. It tracks a single playing combo effect by its
    /// EffectManager index and id, and hides the player's shadow while the effect runs.
    /// </summary>
    public class ComboEffectControl: MonoBehaviour{
		int EffectIndex = EffectManager.InvalidIndex;
        int EffectId = -1;

        public static NormalModeControl.ComboEffectControl Get(GameObject go) {
            NormalModeControl.ComboEffectControl control = go.GetComponent<NormalModeControl.ComboEffectControl>();
			if (control == null) {
				control = go.AddComponent<NormalModeControl.ComboEffectControl>();
			}

			return control;
        }

		/// <summary>
		/// Replaying the id already shown does nothing, so repeated combo updates at the same level
		/// do not restart the effect.
		/// </summary>
		public void Play(int id){
            if (EffectId == id)
                return;

			this.Stop();
            EffectId = id;
			EffectIndex = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(id,gameObject);
			Player player = GetComponent<Player>();
			if(player != null){
				player.shadowType = Actor.ShadowType.NoShadow;
			}
		}

		/// <summary>
		/// Defers the parameterless Stop by name through MonoBehaviour.Invoke.
		/// </summary>
		public void Stop(float delay){
            this.Invoke("Stop", delay);
		}

        /// <summary>
        /// Does nothing when no effect is playing or the EffectManager instance is gone. Otherwise
        /// it removes the effect, resets the index and id, and restores the default shadow.
        /// </summary>
        public void Stop() {
            if (EffectIndex != EffectManager.InvalidIndex && SingletonMonoBehaviour<EffectManager>.instance != null) {
                SingletonMonoBehaviour<EffectManager>.instance.RemoveEffect(EffectIndex, true);
			    EffectIndex = EffectManager.InvalidIndex;
                EffectId = -1;
                Player player = GetComponent<Player>();
			    if (player != null) {
				    player.shadowType = Actor.DefaultShadowType;
			    }
            }
        }

		void OnDestroy(){
			this.Stop ();
		}
	}

	/// <summary>
	/// When show time starts, every player leaves the miss state.
	/// </summary>
	protected virtual void ShowTimeHandler(bool show) {
		this.isShowTime = show;

		if (show) {
			foreach(Player player in this.players) {
				player.MissOver();
			}
		}
	}

	/// <summary>
	/// Combo 0 stops the local player's effect after a one-second delay. Otherwise the effect id
	/// comes from the gameplay control, and an id of 0 or less leaves the current effect unchanged.
	/// </summary>
	protected virtual void ComboChangeHandler(int combo)
    {
		if (myPlayer == null) {
			return;
		}

        if (combo == 0){
			NormalModeControl.ComboEffectControl.Get(myPlayer.gameObject).Stop(1);
        }
        else if(GamePlayManager.instance.gamePlayContrl != null){
            int id = GamePlayManager.instance.gamePlayContrl.GetComboEffectId(combo);
            if (id > 0) {
				NormalModeControl.ComboEffectControl.Get(myPlayer.gameObject).Play(id);
            }
        }
    }

	/// <summary>
	/// Stores the notice, which Playing, GetRank and Result read.
	/// </summary>
	protected virtual void GASMatchEndNoti(GASMatchEndNoti noti) {
		endNoti = noti;
	}

	/// <summary>
	/// Applies player results and then NPC results. It runs the leader swap on the updated ranks,
	/// then notifies the score listeners.
	/// </summary>
	private void GASRoundEndNoti(GASRoundEndNoti noti) {
		if (noti == null || noti.stRoundEndInfo == null) {
			return;
		}

		this.ParseRoundResult(noti.stRoundEndInfo.arrRoundResult);
        this.ParseRoundResult(noti.stRoundEndInfo.arrNPCRoundResult);
		this.CheckSwapPlayers();

		WeakAction.Execute (OnScoreChangeAction);
	}

	protected virtual void ParseRoleState(List<RoleMatchStatus> states) {

	}

	/// <summary>
	/// For each result, it updates total score and rank when an entry exists and mirrors the local
	/// role's score into mMyScore. Combo and miss handling run even for roles without an entry.
	/// </summary>
	protected virtual void ParseRoundResult(List<RALSAVO.RoundResult> results) {
		foreach(RALSAVO.RoundResult result in results) {
			GamePlayModeScore score = GetScore(result.nRoleID);

            if (score != null) {
				score.score = result.nTotalScore;
                score.rank = result.nRank;

				if (score.roleKey.roleId == RoleManager.instance.RoleId) {
					mMyScore = score.score;
				}
			}
			ParseCombo(result);

			this.PlayPlayerMissAction(result);
		}
	}

	/// <summary>
	/// During show time a miss leaves the pose unchanged. Reserved, perfect and hit results end the
	/// miss state; other results change nothing.
	/// </summary>
	protected virtual void PlayPlayerMissAction(RALSAVO.RoundResult result) {
		Player player = GetPlayer(result.nRoleID);
		if (player != null) {
			switch(result.operationResult) {
			case OperationResult.OperationResult_MISS:
				if (!this.isShowTime){
					player.Miss();
				}
				break;
			case OperationResult.OperationResult_RESERVED:
			case OperationResult.OperationResult_PERFECT:
			case OperationResult.OperationResult_HIT:
				player.MissOver();
				break;
			}
		}
	}

	/// <summary>
	/// Prefers the stage lookup by the score entry's full RoleKey and falls back to the raw role id
	/// when no entry exists.
	/// </summary>
	protected Player GetPlayer(long roleId) {
		GamePlayModeScore score = GetScore (roleId);
		if (score != null) {
			return StageManager.instance.GetPlayer(score.roleKey);
		}

		return StageManager.instance.GetPlayer(roleId);
	}

	/// <summary>
	/// Swaps only when FirstPlayer's entry is not rank 1, or when none of the entries is
	/// FirstPlayer's. It finds the first entry with rank 1 and tweens the two players into each
	/// other's spots over 0.3 seconds. If FirstPlayer is rank 2 and B is rank 1, the two players
	/// trade spots and B becomes FirstPlayer.
	/// </summary>
	protected virtual void CheckSwapPlayers() {
		bool swap = true;
		long firstPlayerId = StageManager.instance.GetRoleIdByPlayer (this.FirstPlayer);
		foreach (KeyValuePair<RoleKey, GamePlayModeScore> kv in this.playerScoreDic) {
			if (firstPlayerId == kv.Value.roleKey.roleId) {
				swap = kv.Value.rank != 1;
			}
		}
		
		foreach (KeyValuePair<RoleKey, GamePlayModeScore> kv in this.playerScoreDic) {
			if (swap && kv.Value.rank == 1){
				Player player = this.GetPlayer(kv.Key.roleId);
				if (this.FirstPlayer != null && player != null && this.FirstPlayer != player) {
					Vector3 pos1 = this.FirstPlayer.transform.localPosition;
					TweenPosition.Begin(this.FirstPlayer.gameObject, 0.3f, player.transform.localPosition);
					TweenPosition.Begin(player.gameObject, 0.3f, pos1);
					this.FirstPlayer = player;
				}
				swap = false;
			}
		}
	}
}
