/*
 * Runs a rhythm-game timeline. Init loads a song's note chart from an XML resource, unpacks each
 * round's hex rule attributes into per-slot key codes, and builds a time-ordered list of
 * PlayRounds in milliseconds. While playing, FixedUpdate starts at most one pending round per tick
 * once music time passes its StartTime, then raises events. Normal rounds are handed to the nested
 * Check, which grades presses by their distance from each key's HitTime and auto-misses keys left
 * too late. Check reports grades through ResultHandler, which Start subscribes and which updates
 * score; HitKey updates combo, which drives the bonus display.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Xml;
using MoveC;
using PlayRound = LoveBeat.PlayRound;

public class MoveCManager : SingletonBehaviour<MoveCManager>, IGameEvent
{
	private bool isPlaying;

	private PlayRound currentRound;
	
	private float bpm = NotesInfo.DEFAULT_BPM;
	/// <summary>
	/// Number of beats a key round starts ahead of its hit time; with 500 ms beats, a key at t=4000
	/// gets a round starting at 3500.
	/// </summary>
	public int MoveTime = 1;

	/// <summary>
	/// Milliseconds per beat and per eighth of a beat; 500 and 62.5 match 120 bpm, and Init
	/// recomputes both from the song.
	/// </summary>
	public float mTimePerBeat = 500f;
	public float mTimePerDivision = 62.5f;

	public float timePerBeat
	{
		get
		{
			return mTimePerBeat;
		}
	}

    private int Score;

    private int mCombo;
    public int Combo
    {
        get { return mCombo; }
    }

	public event Action<PlayRound> RoundStart;
	public event Action<CheckType, PlayRound.RoundKeyInfo> RoundResult;
    public event Action<int> ScoreChange;
    public event Action<int> ComboChange;
    public event Action<bool> BonusShow;
    public event Action<bool> ShowTime;
    private bool showTimeFlag;

    public event Action<bool> FeverTime;

    /// <summary>
    /// -1 means no bonus is showing; from 0 upward it counts rounds started since the bonus was
    /// shown.
    /// </summary>
    private int mBonusRound = -1;

	private void CreateBtn()
	{
	}

	private void CreateTrack()
	{
	}
	
	private void Start () {
		CreateBtn ();
		CreateTrack ();
		// Check is a plain serialized object, so its grades reach this manager only through this
		// subscription.
		check.ResultHandler += CheckResutHandler;
	}

	/// <summary>
	/// Miss and None add nothing, and only the three hit grades raise ScoreChange. Auto-misses
	/// reach this handler without passing through HitKey, so the combo reset here covers them; a
	/// Miss from HitKey resets twice, but SetCombo ignores an unchanged value.
	/// </summary>
	private void CheckResutHandler (CheckType type)
	{
        bool isFeverTime = false;
        
		int add = 0;
		switch (type)
		{
		case CheckType.Perfect:
			add = 1000;
                isFeverTime = true;
			break;
		case CheckType.Great:
			add = 500;
                isFeverTime = true;
			break;
		case CheckType.Good:
			add = 100;
                isFeverTime = true;
			break;
		}
		Score += add;
		
		if (null != RoundResult)
		{
			// Check runs this handler before moving on, so currentKeyInfo is still the key that
			// was just graded.
			RoundResult(type, check.currentKeyInfo);
		}

        if (null != PlayerResult)
        {
            PlayerResult(type, add);
        }

        if (isFeverTime)
        {
            if (null != ScoreChange)
            {
                ScoreChange(Score);
            }
        }


        if (type == CheckType.Miss)
        {
            SetCombo(0);
        }
	}

    //初始化
	public void Init(SongInfo song)
	{
        // Stops any running check before the round list is rebuilt underneath it.
        StopGame();

        int songId = 0;
        if (song != null)
        {
            bpm = song.bpm;
            // For bpm 120: 60/120*1000 = 500 ms per beat and 62.5 ms per division. With a null
            // song, chart 0 loads using the previous timing.
            mTimePerBeat = 60.0f / bpm * 1000.0f;
            mTimePerDivision = mTimePerBeat / 8f;
            songId = song.songID;
        }
        // Notes must be filled before CalculateKeyInfo reads it.
        LoadNotesInfo(songId, ref Notes);
		CalculateKeyInfo ();

		check.BeatTime = timePerBeat;
        Score = 0;
        mCombo = 0;
	}

	public void StartGame()
	{
		isPlaying = true;
        showTimeFlag = false;
        mBonusRound = -1;
	}

	public void StopGame()
	{
		isPlaying = false;
		check.Clear ();
	}

    ArrayList Notes = new ArrayList();

    /// <summary>
    /// Clears roundV, then loads the TextAsset at Musics/xml/DJ followed by the id. For each round
    /// element, it reads rule1 through ruleN as 64-bit hex values, one per beat, and consumes each
    /// value low byte first, one byte per button slot.
    /// </summary>
    public bool LoadNotesInfo(int SongID, ref ArrayList roundV)
    {
        roundV.Clear();

        XmlDocument xmlDoc = new XmlDocument();
        TextAsset testText = Resources.Load("Musics/xml/DJ" + SongID) as TextAsset;
        xmlDoc.LoadXml(testText.text.ToString().Trim());
        XmlNode selNode = xmlDoc.SelectSingleNode("musics/music");
        XmlElement musicix = selNode as XmlElement;
        if (musicix != null)
        {
            int xmlIndex = int.Parse(musicix.GetAttribute("id"));
        }

        XmlNodeList xRoundList = xmlDoc.SelectNodes("musics/music/round");
        string strRule;
        foreach (XmlElement xRound in xRoundList)
        {
            NotesInfo.RoundData rd = new NotesInfo.RoundData();
            for (int i = 0; i < NotesInfo.BEAT_NUM_PERROUND; i++)
            {
                strRule = string.Format("rule{0:D}", i + 1);
                UInt64 uiRule = Convert.ToUInt64(xRound.GetAttribute(strRule), 16);
                for (int j = 0; j < NotesInfo.BUTTON_NUM_PERBEAT; j++)
                {
                    // A rule of 0x0201 gives slot j=0 key 0x01 and slot j=1 key 0x02; higher slots
                    // get 0.
                    uint uiButton = (uint)(uiRule & 0xFF);
                    rd.beats[i * NotesInfo.BUTTON_NUM_PERBEAT + j] = new NotesInfo.BeatData();
                    rd.beats[i * NotesInfo.BUTTON_NUM_PERBEAT + j].key = (KeyValue)uiButton;
                    uiRule >>= 8;
                }
            }

            roundV.Add(rd);
        }

        return true;
    }

    /// <summary>
    /// Walks every slot in order and advances t by one division per slot, empty ones included, so
    /// slot k sits at k*mTimePerDivision. Rounds are appended in slot order after the leading
    /// ReadyGo.
    /// </summary>
    private void CalculateKeyInfo()
    {
        PlayRounds.Clear();

        float t = 0.0f;

        //add readyGo
        PlayRound readygo = new PlayRound();
        readygo.Type = PlayRound.RoundType.ReadyGo;
        PlayRounds.Add(readygo);

        bool firstKey = true;
        bool bNeedFever = false;
        PlayRound longRound = null;

        //for normal
        foreach (NotesInfo.RoundData data in Notes)
        {
            foreach (NotesInfo.BeatData beat in data.beats)
            {
                if (beat.key != KeyValue.enmKeyValue_Empty)
                {
                    if (firstKey)
                    {
                        // ReadyGo starts MoveTime beats plus eight beats before the first
                        // non-empty slot. A first key at 4000 with 500 ms beats and MoveTime 1
                        // gives 4000-500-4000 = -500.
                        float readgoTime = t - MoveTime * mTimePerBeat - 2 * 4 * mTimePerBeat;
                        readygo.StartTime = readgoTime;
                        firstKey = false;
                    }
                }

                if (beat.key == KeyValue.enmKeyValue_ShowTime)
                {
                    PlayRound playRound = new PlayRound();
                    playRound.Type = bNeedFever ? PlayRound.RoundType.FeverDone : PlayRound.RoundType.ShowTime;
                    // Unlike key rounds, this marker starts at the slot time itself, not MoveTime
                    // beats early.
                    playRound.StartTime = t;
                    PlayRounds.Add(playRound);
                }

                if (beat.key == KeyValue.enmKeyValue_Normal)
                {
                    //normal one hit key
                    PlayRound playRound = new PlayRound();
                    playRound.Type = PlayRound.RoundType.Normal;
                    playRound.StartTime = t - MoveTime * mTimePerBeat;
                    
                    playRound.Keys = new PlayRound.RoundKeyInfo[1];
                    PlayRound.RoundKeyInfo roundKeyInfo = new PlayRound.RoundKeyInfo();
                    roundKeyInfo.keyVlaue = beat.key;
                    roundKeyInfo.HitTime = t;
                    playRound.Keys[0] = roundKeyInfo;
                    
                    PlayRounds.Add(playRound);
                }

                if (beat.key == KeyValue.enmKeyValue_MoveCamera)
                {
                    PlayRound playRound = new PlayRound();
                    playRound.Type = PlayRound.RoundType.MoveCamera;
                    playRound.StartTime = t - MoveTime * mTimePerBeat;

                    playRound.Keys = new PlayRound.RoundKeyInfo[1];
                    PlayRound.RoundKeyInfo roundKeyInfo = new PlayRound.RoundKeyInfo();
                    roundKeyInfo.keyVlaue = beat.key;
                    roundKeyInfo.HitTime = t;
                    playRound.Keys[0] = roundKeyInfo;

                    PlayRounds.Add(playRound);
                }
                
                // Consecutive Long slots merge into one Long round that gains one key per slot.
                // Any other slot, including an empty one, sets longRound to null, so the next Long
                // slot opens a new round. Three Long slots in a row at 62.5 ms give one round with
                // HitTimes 0, 62.5 and 125.
                if(beat.key == KeyValue.enmKeyValue_Long)
                {
	                //long
					if (longRound == null)
					{
						longRound = new PlayRound();
						longRound.Type = PlayRound.RoundType.Long;
						longRound.StartTime = t - MoveTime * mTimePerBeat;
                        longRound.Keys = new PlayRound.RoundKeyInfo[0];
						PlayRounds.Add(longRound);
					}

					PlayRound.RoundKeyInfo keyInfo = new PlayRound.RoundKeyInfo();
					keyInfo.keyVlaue = beat.key;
					keyInfo.HitTime = t;
                    // Array.Resize allocates a new array and assigns it back to longRound.Keys,
                    // growing it by one slot.
                    Array.Resize<PlayRound.RoundKeyInfo>(ref longRound.Keys, longRound.Keys.Length + 1);
					longRound.Keys[longRound.Keys.Length - 1] = keyInfo;
                }
                else
                {
                    longRound = null;
                }
                t += mTimePerDivision;
            }
        }
    }

    /// <summary>
    /// Sets the key and clears any earlier grade; a null keyInfo is ignored.
    /// </summary>
    private void RandomRoundKeyInfo(KeyValue key,ref PlayRound.RoundKeyInfo keyInfo)
    {
        if (keyInfo == null) return;

        keyInfo.keyVlaue = key;

        keyInfo.result = CheckType.None;
    }

	/// <summary>
	/// Scans from the start, skips started rounds, and starts the first one whose StartTime has
	/// passed, then stops. Several overdue rounds therefore start on successive ticks.
	/// MusicTime.time is in seconds and is scaled to ms here.
	/// </summary>
	void FixedUpdate()
	{
		if (!isPlaying) return;

		float time = MusicTime.time * 1000.0f;
		for (int i = 0; i < PlayRounds.Count; i++)
		{
			PlayRound item = PlayRounds[i] as PlayRound;
            if (item.start) continue;

            if (time > item.StartTime)
            {
                if(item.Keys != null && Debug.isDebugBuild)
                {
                    Debug.Log(item.Keys[0].keyVlaue);
                }
                
                item.start = true;
                currentRound = item;

                if (item.Type == PlayRound.RoundType.Normal)
                {
                    // Only Normal rounds are graded. Play clears whatever Check was grading, so a
                    // new Normal round drops any pending key of the previous one.
                    check.Play(currentRound, item.StartTime);
                }

                if (null != RoundStart)
                {
                    RoundStart(currentRound);
                }

                if (mBonusRound >= 0)
                {
                    mBonusRound++;
                }
                
                if (item.Type == PlayRound.RoundType.ReadyGo)
                {
                    if (ReayGo != null)
                    {
                        ReayGo();
                    }
                }

                if (item.Type == PlayRound.RoundType.ShowTime)
                {
                    mBonusRound = -1;

                    DispatchShowTime(true);
                    showTimeFlag = true;
                }

                // The first Normal round to start after a ShowTime marker hides show time again.
                if (item.Type == PlayRound.RoundType.Normal && showTimeFlag)
                {
                    DispatchShowTime(false);
                    showTimeFlag = false;
                }

                break;
            }

		}
	}
    
    /// <summary>
    /// An unchanged combo raises nothing. Reaching 10 with no bonus showing shows it and sets the
    /// counter to 0. Falling below 10 hides it only after at least two rounds have started since it
    /// was shown; with only one, the miss leaves the bonus visible.
    /// </summary>
    private void SetCombo(int c)
    {
        if (c != mCombo)
        {
            mCombo = c;
            if (ComboChange != null)
            {
                ComboChange(Combo);
            }

            if (mCombo < 10 && mBonusRound >= 2)
            {
                DispatchBones(false);
                mBonusRound =  -1;
            }
            else
            {
                if (mCombo >= 10 && mBonusRound == -1)
                {
                    mBonusRound = 0;
                    DispatchBones(true);
                }
            }
        }
    }

    private void DispatchBones(bool visabel)
    {
        if (BonusShow != null)
        {
            BonusShow(visabel);
        }
    }

    private void DispatchShowTime(bool visable)
    {
        if (ShowTime != null)
        {
            ShowTime(visable);
        }
    }

	/// <summary>
	/// Scoring has already happened inside CheckKey through ResultHandler by the time the combo is
	/// updated here. None, meaning no pending key or a press outside the window, leaves the combo
	/// alone.
	/// </summary>
	public CheckType HitKey (KeyValue key)
	{
		CheckType result = check.CheckKey (key);
        switch (result)
        {
            case CheckType.None:
                break;
            case CheckType.Miss:
                SetCombo(0);
                break;
            default:
                SetCombo(mCombo + 1);
                break;
        }

		return result;
	}

	private ArrayList PlayRounds = new ArrayList();

    public event Action ReayGo;

	public event Action<CheckType, int> PlayerResult;
    public event Action<RoundResult> RoundEnd;

	[Serializable]
	public class Check
	{
		[HideInInspector]
		public float BeatTime = 500.0f;

        public PlayRound mRound;
		
		private CheckType mResult = CheckType.None;

		/// <summary>
		/// Configured windows in ms. SetTemps copies them into the active windows below for every
		/// key, replacing those fields' initial values.
		/// </summary>
		public float NormalMissTime = 200.0f;
		public float NormalGoodTime = 140.0f;
		public float NormalGreateTime = 110.0f;
		public float NormalPerfectTime = 80.0f;

        //------------------------
        //按键判定时间（ms）
		[HideInInspector]
		public float MissTime = 200.0f;
		[HideInInspector]
		public float GoodTime = 80.0f;
		[HideInInspector]
		public float GreateTime = 50.0f;
		[HideInInspector]
		public float PerfectTime = 20.0f;

		public Action<CheckType> ResultHandler;

		private Task AutoMissTask; 

		/// <summary>
		/// Clearing first stops the previous AutoMiss task, so one task watches the keys at a time.
		/// Keys[0] requires at least one key; Normal rounds are built with exactly one.
		/// </summary>
		public void Play(PlayRound round,float roundStartTime)
		{
			Clear ();

			mRound = round;

			AutoMissTask = new Task( AutoMiss(MissTime), true);

			currentKeyInfo = round.Keys[0];

			SetTemps ();
		}

		public void Clear()
		{
			if (AutoMissTask != null)
			{
				AutoMissTask.Stop();
				AutoMissTask = null;
			}

			mRound = null;
			mResult = CheckType.None;
			currentKeyInfo = null;
		}

		/// <summary>
		/// Checks each frame against the MissTime field: with HitTime 4000 and MissTime 200, the
		/// key is missed once music passes 4200 ms. Done then advances, and the loop ends when no
		/// key is left.
		/// </summary>
		private IEnumerator AutoMiss(float autoMissTime)
		{
			while (true)
			{
				if (currentKeyInfo == null)
				{
					break;
				}
                
				if (currentKeyInfo.HitTime + MissTime < MusicTime.time * 1000.0f)
				{
					Done(CheckType.Miss);
				}
				yield return null;
			}
		}

		public PlayRound.RoundKeyInfo currentKeyInfo;

		private void SetTemps()
		{
			currentKeyInfo.result = CheckType.None;
			
			MissTime = NormalMissTime;
			GoodTime = NormalGoodTime;
			GreateTime = NormalGreateTime;
			PerfectTime = NormalPerfectTime;
		}

		private void NextKeyInfo()
		{
			if (currentKeyInfo == null) return;
			// Finds the current key by reference in the round's Keys to step to the next one.
			int index = Array.IndexOf(mRound.Keys, currentKeyInfo);
			int nextIndex = index + 1;
			if (nextIndex < mRound.Keys.Length)
			{
				currentKeyInfo = mRound.Keys[nextIndex];
				SetTemps();
			}
			else
			{
				currentKeyInfo = null;
			}
		}

		private CheckType LastCheckType;

		/// <summary>
		/// deltaTime is positive when the press is early. With windows of 200/140/110/80: 90 ms off
		/// gives Great, 120 ms gives Good, 150 ms late gives Miss, and 150 ms early returns None
		/// and leaves the key pending. Beyond 200 ms either side returns None. A wrong key inside
		/// the window becomes Miss.
		/// </summary>
		public CheckType CheckKey(KeyValue key)
		{
            LastCheckType = CheckType.None;
			if (currentKeyInfo == null)
            {
                return LastCheckType;
            }
            
            float elapsed = MusicTime.time * 1000.0f;
			float deltaTime = currentKeyInfo.HitTime - elapsed;
            float absDeltaTime = Mathf.Abs(deltaTime);
            
            if (absDeltaTime > MissTime)
            {
                LastCheckType = CheckType.None;
            }
            else if (absDeltaTime > GoodTime)
            {
                if (deltaTime > 0)
                {
                    LastCheckType = CheckType.None;
                }
                else
                {
                    LastCheckType = CheckType.Miss;
                }
            }
            else if (absDeltaTime > GreateTime)
            {
                LastCheckType = CheckType.Good;
            }
            else if(absDeltaTime > PerfectTime)
            {
                LastCheckType = CheckType.Great;
            }
            else
            {
                LastCheckType = CheckType.Perfect;
            }

            if (LastCheckType != CheckType.None)
            {
                if (key != currentKeyInfo.keyVlaue)
                {
                    LastCheckType = CheckType.Miss;
                }

                currentKeyInfo.result = LastCheckType;
                CheckResult();
            }

            return LastCheckType;
		}

		private void CheckResult()
        {
            Done(currentKeyInfo.result);
        }

		/// <summary>
		/// The handler runs before NextKeyInfo, so listeners still see the graded key as current.
		/// </summary>
		private void Done(CheckType type)
		{
			mResult = type;
			if (null != ResultHandler)
			{
				ResultHandler(mResult);
			}

			NextKeyInfo ();
		}
	}

	/// <summary>
	/// SerializeField lets Unity serialize this private instance, so its public window fields can
	/// be set in the inspector.
	/// </summary>
	[SerializeField]
	private Check check = new Check();
}
