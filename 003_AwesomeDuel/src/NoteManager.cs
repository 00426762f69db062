/*
 * Shows timed rhythm-game notes. It reads a song's rounds from an XML resource and unpacks
 * byte-packed key codes per beat into lists of keys with millisecond hit times. Pooled note
 * objects are then played ahead of each hit time. Start builds two fixed pools, one per side,
 * which StartGame later configures, so Start must run before StartGame. StartGame launches three
 * coroutine tasks: one checks the key lists every frame, one stops that check after the song
 * duration, and one advances the row that slot searches begin from. StopGame stops all three.
 */
using UnityEngine;
using System.Collections;
using Key9;
using System.Xml;
using System.Collections;

public class NoteManager : SingletonBehaviour<NoteManager>
{
	public string NotetemplateFile = "GameOSUViewer_Note";
	public string NotesPositionFile = "GameOSUViewer_Position";
	public string NotesRootFile = "GameOSUViewer_Root";
	/// <summary>
	/// Holds the RoundData objects filled by LoadNotesInfo. CalculateKeyInfo rebuilds the three key
	/// lists from it.
	/// </summary>
	private ArrayList Notes = new ArrayList();
	private ArrayList NormalKeyList = new ArrayList();
	private ArrayList DoubleKeyList = new ArrayList();
	private ArrayList LongKeyList = new ArrayList();
	private GameObject NoteTemplate;
	private NotePos NotesPosition;
	private GameObject NotesRoot;
	private float bpm = NotesInfo.DEFAULT_BPM;
	/// <summary>
	/// After StartGame this value and beatTime are in milliseconds, matching the millisecond clock
	/// used in UpdateNotesImpl.
	/// </summary>
	private float time_per_division;
	private int total_key_count = 0;

	public float beatTime = 0.25f;

	//Note生成提前时间 + Note消失延迟时间
	public float noteTime = 0.5f;
	//Note生成提前时间
	private float time_notes_start_display = 0.0f;
	//Note消失延迟时间
	private float time_notes_end_display = 0.0f;


	/// <summary>
	/// Fixed pools indexed by slot. Each slot's end position and track are set once in PreCreate
	/// and reused every time a note is shown there.
	/// </summary>
	private GameObject[] leftNotes = new GameObject[NotePos.MAX_NUM];
	private GameObject[] rightNotes = new GameObject[NotePos.MAX_NUM];

	/// <summary>
	/// Scratch lists of free slot indices, cleared and refilled by the idle-list helpers on every
	/// call.
	/// </summary>
	private ArrayList idleListL = new ArrayList();
	private ArrayList idleListR = new ArrayList();

	private Task taskUpdateNotes;
	private Task taskKiller;

	private float fTime = 0;
	/// <summary>
	/// RandomCreateNote picks only from these three keys, so its long-note branches are never
	/// reached.
	/// </summary>
	private KeyValue[] keys = {KeyValue.enmKeyValue_L,KeyValue.enmKeyValue_R,KeyValue.enmKeyValue_D};


	private NoteManager()
	{

	}
	void Start ()
	{
		PreCreate();
	}

	void PreCreate()
	{
		// The position prefab is loaded but not instantiated; only its NotePos component is read
		// for coordinates.
		GameObject notesPos = Resources.Load(NotesPositionFile) as GameObject;
		NotesPosition = notesPos.GetComponent<NotePos>();

		NotesRoot = GameObject.Instantiate(Resources.Load(NotesRootFile)) as GameObject;
		if(NotesRoot == null)
		{
			NotesRoot = new GameObject();
			NotesRoot.name = "NotesRoot";
		}
		
		NoteTemplate = Resources.Load(NotetemplateFile) as GameObject;
		// For each slot z, the end point and auxiliary track point depend on z, while every note
		// on one side shares a single start point. Notes are parented under the root and hidden
		// until played.
		for (int z = 0; z < NotePos.MAX_NUM; z++)
		{
			leftNotes[z] = GameObject.Instantiate(NoteTemplate) as GameObject;
			leftNotes[z].name = "(L)Note:" + (z + 1);
			Note leftNote = leftNotes[z].GetComponent<Note>();
			leftNote.SetPos(NotesPosition.GetPos_Left_End(z));
			leftNote.SetTrack(NotesPosition.GetPos_Left_Start(), NotesPosition.GetPos_Left_Auxiliary(z));
			Utility.Attach(NotesRoot,leftNotes[z]);
			Utility.Hide(leftNotes[z]);
			
			rightNotes[z] = GameObject.Instantiate(NoteTemplate) as GameObject;
			rightNotes[z].name = "(R)Note:" + (z + 1);
			Note rightNote = rightNotes[z].GetComponent<Note>();
			rightNote.SetPos(NotesPosition.GetPos_Right_End(z));
			rightNote.SetTrack(NotesPosition.GetPos_Right_Start(), NotesPosition.GetPos_Right_Auxiliary(z));
			Utility.Attach(NotesRoot,rightNotes[z]);
			Utility.Hide(rightNotes[z]);
		}
	}

	public bool LoadNotesInfo(int SongID, ref ArrayList roundV)
	{
		roundV.Clear();

		XmlDocument xml = new XmlDocument();
		
		// The path uses a four-digit zero-padded ID; for example, SongID 7 gives
		// Musics/xml/DJ0007.
		TextAsset xmlfile = (TextAsset)Resources.Load("Musics/xml/DJ" + SongID.ToString("D4"));
		xml.LoadXml(xmlfile.text.ToString().Trim());

		XmlNode xn_music = xml.SelectSingleNode("musics/music");
		XmlElement xe_music = xn_music as XmlElement;
		// The ID check only runs when a music element exists. On a mismatch the method returns
		// false, and roundV has already been cleared.
		if (xe_music != null) 
		{
			int id = int.Parse(xe_music.GetAttribute("id"));
			if (id != SongID)
			{
				return false;
			}
		}
		string sKey;
		XmlNodeList rounds = xml.SelectNodes("musics/music/round");
		foreach (XmlElement roundxml in rounds)
		{
			NotesInfo.RoundData d = new NotesInfo.RoundData();
			
			for (int i = 0; i < NotesInfo.BEAT_NUM_PERROUND; i++)
			{
				sKey = string.Format("rule{0:D}",i+1);
				// Attributes are parsed as hexadecimal into 64-bit values holding one byte per
				// button: bits 8j to 8j+7 hold button j's key code (rule) or division position
				// (pos). For example, rule 0x0201 gives code 1 for button 0 and code 2 for button
				// 1.
				long rule = System.Convert.ToInt64(roundxml.GetAttribute(sKey),16);
				sKey = string.Format("pos{0:D}",i+1);
				long pos = System.Convert.ToInt64(roundxml.GetAttribute(sKey),16);
				
				d.beats[i] = new NotesInfo.BeatData();
				
				for (int j = 0; j < NotesInfo.BUTTON_NUM_PERBEAT; j++)
				{
					d.beats[i].keys[j] = (KeyValue)(((rule >> (8 * (j))) & 0xFF));
					d.beats[i].keyPoss[j] = (int)((pos >> (8 * (j))) & 0xFF);
					
					// A position of 0 is replaced by an even spread of j * BEAT_DIVISION_COUNT /
					// BUTTON_NUM_PERBEAT divisions, using integer division. For button 0 this
					// still yields 0.
					if(d.beats[i].keyPoss[j] == 0)
					{
						d.beats[i].keyPoss[j] = j * NotesInfo.BEAT_DIVISION_COUNT / NotesInfo.BUTTON_NUM_PERBEAT;
					}
				}
			}
			
			roundV.Add(d);
		}
		
		return true;
	}

	/// <summary>
	/// Walks every beat of every round in order. A slot's hit time is start plus time_per_division
	/// times its position, and start advances by one full beat after each beat. For example, with
	/// 125 ms divisions, position 2 in the third beat of 4 divisions lands at 1000 + 250 = 1250 ms.
	/// </summary>
	void CalculateKeyInfo()
	{
		float start = 0.0f;

		//single note list
		NormalKeyList.Clear();
		//double notes list
		DoubleKeyList.Clear();
		//long note list
		LongKeyList.Clear();
		
		float lnStartLeft = -1;
		var lnCheckTimesLeft = new ArrayList();
		var lnScoresLeft = new ArrayList();

		float lnStartRight = -1;
		var lnCheckTimesRight = new ArrayList();
		var lnScoresRight = new ArrayList();
		
		foreach (var i in Notes)
		{
			NotesInfo.RoundData roundData = i as NotesInfo.RoundData;
			foreach (NotesInfo.BeatData beat in roundData.beats)
			{
				for (int j = 0; j < NotesInfo.BUTTON_NUM_PERBEAT; j++)
				{
					float hit_time = start + time_per_division*beat.keyPoss[j];
					if (beat.keys[j] == KeyValue.enmKeyValue_L || beat.keys[j] == KeyValue.enmKeyValue_R)
					{
						NormalKey normalKey = new NormalKey();
						normalKey.key = beat.keys[j];
						normalKey.hitTime = hit_time;
						NormalKeyList.Add(normalKey);
					}

					if (beat.keys[j] == KeyValue.enmKeyValue_D)
					{
						DoubleKey doubleKey = new DoubleKey();
						doubleKey.key = beat.keys[j];
						doubleKey.hitTime = hit_time;
						DoubleKeyList.Add(doubleKey);
					}

					// Consecutive slots holding LL form one long note, with each slot adding its
					// hit time and a fixed score of 4. The first slot with any other key closes
					// the run, and the lists are copied because they are cleared right after for
					// the next run.
					if (beat.keys[j] == KeyValue.enmKeyValue_LL)
					{
						if (lnStartLeft < 0)
						{
							//get start time
							lnStartLeft = hit_time;
						}

						lnCheckTimesLeft.Add(hit_time);
						lnScoresLeft.Add(4);
					}
					else if (lnStartLeft >= 0)
					{
						LongKey longKey = new LongKey();
						longKey.key = KeyValue.enmKeyValue_LL;
						//clone check list
						longKey.checkTimes = new ArrayList(lnCheckTimesLeft);
						//clone score list
						longKey.scores = new ArrayList(lnScoresLeft);
						LongKeyList.Add(longKey);
						lnStartLeft = -1;
						lnCheckTimesLeft.Clear();
						lnScoresLeft.Clear();
					}
					
					//long right
					if (beat.keys[j] == KeyValue.enmKeyValue_LR)
					{
						if (lnStartRight < 0)
						{
							//get start time
							lnStartRight = hit_time;

						}
						
						lnCheckTimesRight.Add(hit_time);
						lnScoresRight.Add(4);
					}
					else if (lnStartRight >= 0)
					{
						LongKey longKey = new LongKey();
						longKey.key = KeyValue.enmKeyValue_LR;
						//clone check list
						longKey.checkTimes = new ArrayList(lnCheckTimesRight);
						//clone score list
						longKey.scores = new ArrayList(lnScoresRight);

						LongKeyList.Add(longKey);
						lnStartRight = -1;
						lnCheckTimesRight.Clear();
						lnScoresRight.Clear();
					}
				}

				start += time_per_division*NotesInfo.BEAT_DIVISION_COUNT;
			}
		}

		// Long notes count once per check time, double notes count 2 and normal notes count 1. For
		// example, one 3-check long note, 2 doubles and 5 normals give 3 + 4 + 5 = 12.
		total_key_count = 0;
		foreach (LongKey l in LongKeyList)
		{
			total_key_count += l.checkTimes.Count;
		}

		total_key_count += DoubleKeyList.Count*2;
		total_key_count += NormalKeyList.Count;
	}

	public void StartGame(SongInfo song)
	{
		LoadNotesInfo(song.songID, ref Notes);

		bpm = song.bpm;
		//等分后，一拍的时间
		time_per_division = (60.0f / bpm / (float)NotesInfo.BEAT_DIVISION_COUNT) * 1000;
		//节拍模拟的X/4拍子，乘1000是要转到毫秒序列
		beatTime = ( 60.0f / bpm ) * 1000;

		// Notes appear 3 beats before their hit time and stay 1 beat after it. At 120 BPM that is
		// a 1500 ms lead-in and a 2000 ms total life; only the lead-in drives the track movement.
		time_notes_start_display = beatTime * 3.0f;
		time_notes_end_display = beatTime*1.0f;
		noteTime = time_notes_start_display + time_notes_end_display;
		
		for (int i = 0; i < NotePos.MAX_NUM; i++)
		{
			Note note = leftNotes[i].GetComponent<Note>();
			note.SetTotalTime(noteTime);
			note.SetTrackTotalTime(time_notes_start_display);
			
			note = rightNotes[i].GetComponent<Note>();
			note.SetTotalTime(noteTime);
			note.SetTrackTotalTime(time_notes_start_display);
		}
		
		
		// Must run after time_per_division is set, because every hit time is computed from it.
		CalculateKeyInfo();
		
		taskUpdateNotes = new Task(UpdateNotes());
		taskKiller      = new Task(TaskKiller(song.duration, taskUpdateNotes));
		
		// Marks the game start in milliseconds; key hit times are measured from this moment.
		fTime = Time.time*1000;

		nCurrentLine = 0;
		// The row advances every BEAT_NUM_PERROUND * 4 beats, converted back to seconds for
		// WaitForSeconds.
		taskUpdateLine = new Task(UpdateLine(beatTime * NotesInfo.BEAT_NUM_PERROUND * 4 / 1000.0f));
	}

	/// <summary>
	/// Each task is null-checked because StopGame can run before any StartGame.
	/// </summary>
	public void StopGame()
	{
		if (taskUpdateNotes != null)
		{
			taskUpdateNotes.Stop();
		}

		if (taskKiller != null)
		{
			taskKiller.Stop();
		}

		if (taskUpdateLine != null)
		{
			taskUpdateLine.Stop();
		}
	}

	private int nCurrentLine = 0;
	private Task taskUpdateLine = null;


	IEnumerator UpdateLine(float fDelay)
	{
		while(true)
		{
			yield return new WaitForSeconds(fDelay);
			nCurrentLine++;
			// Cycles through 0 to ROW_NUM - 1; the slot searches try this row first.
			if(nCurrentLine >= NotePos.ROW_NUM)
			{
				nCurrentLine = 0;
			}
		}
	}
	
	void RandomCreateNote()
	{
		// Integer Random.Range excludes its upper bound, so the key index is 0 to 2 and the slot
		// is 0 to 8.
		KeyValue key = keys[UnityEngine.Random.Range(0,3)];
		int idx =  UnityEngine.Random.Range(0,9);
		if(key == KeyValue.enmKeyValue_L || key == KeyValue.enmKeyValue_R)
		{
			SetSingleNote(key,idx);
		}
		else if(key == KeyValue.enmKeyValue_D)
		{
			SetDoubleNote(true,key,idx);
			SetDoubleNote(false,key,idx);
		}
		else if(key == KeyValue.enmKeyValue_LL)
		{

		}
		else if(key == KeyValue.enmKeyValue_LR)
		{

		}	
	}
	
	/// <summary>
	/// Any key other than L selects the right pool. The pooled note is replayed in place even if it
	/// is still showing.
	/// </summary>
	public GameObject SetSingleNote(KeyValue key, int nIndex)
	{
		GameObject noteGO;
		if(key == KeyValue.enmKeyValue_L)
		{
			noteGO = leftNotes[nIndex];
		}
		else
		{
			noteGO = rightNotes[nIndex];
		}
		
		Note note = noteGO.GetComponent<Note>();
		note.SetTotalTime(noteTime);
		note.SetType(key);
		note.Play();
		return noteGO;
	}

	public GameObject SetDoubleNote(bool bLeft,KeyValue key,int nIndex)
	{
		GameObject noteGO;
		if(bLeft)
		{
			noteGO = leftNotes[nIndex];
		}
		else
		{
			noteGO = rightNotes[nIndex];
		}
		
		Note note = noteGO.GetComponent<Note>();
		note.SetTotalTime(noteTime);
		note.SetType(key);
		note.Play();
		return noteGO;
	}

	public GameObject SetLongNote(KeyValue key, int nIndex)
	{
		return null;
	}
	
	IEnumerator UpdateNotes()
	{
		while(true)
		{
			UpdateNotesImpl();
			yield return null;
		}
	}
	
	void UpdateNotesImpl()
	{
		float time = Time.time*1000-fTime;
		
		UpdateNormalKeyDisplay(time);
		UpdateDoubleKeyDisplay(time);
		UpdateLongKeyDisplay(time);
	}
	
	void GetLeftIdleList(int nLine)
	{
		idleListL.Clear();
		for(int i = 0;i<NotePos.COL_NUM;i++)
		{
			// A row's slots are nLine * ROW_NUM + i for i below COL_NUM; with ROW_NUM 3, row 2
			// starts at slot 6. Hidden notes count as free.
			int idx = nLine*NotePos.ROW_NUM + i;
			if(!Utility.IsVisible(leftNotes[idx]))
			{
				idleListL.Add(idx);
			}
		}
	}
	
	void GetRightIdleList(int nLine)
	{
		idleListR.Clear();
		for(int i = 0;i<NotePos.COL_NUM;i++)
		{
			int idx = nLine*NotePos.ROW_NUM + i;
			if(!Utility.IsVisible(rightNotes[idx]))
			{
				idleListR.Add(idx);
			}
		}
	}
	
	int GetNormalKeyIndex(KeyValue key)
	{
		if(key == KeyValue.enmKeyValue_L)
		{
			return GetLeftNormalKeyIndex();
		}
		return GetRightNormalKeyIndex();
	}
	
	/// <summary>
	/// Tries rows from the current one, wrapping around, and stops at the first row with a free
	/// slot, then picks one of its free slots at random. When every row is full it returns slot 0,
	/// so that note is replayed.
	/// </summary>
	int GetLeftNormalKeyIndex()
	{
		for (int i = 0; i < NotePos.ROW_NUM; i++)
		{
			int nLine = (nCurrentLine + i)%NotePos.ROW_NUM;
			GetLeftIdleList(nLine);
			
			if(idleListL.Count != 0)
			{
				break;
			}
		}

		if(idleListL.Count == 0)
		{
			return 0;
		}
		
		int randomIdx = UnityEngine.Random.Range(0,idleListL.Count);
		return (int)idleListL[randomIdx];
	}
	
	int GetRightNormalKeyIndex()
	{
		for (int i = 0; i < NotePos.ROW_NUM; i++)
		{
			int nLine = (nCurrentLine + i)%NotePos.ROW_NUM;			
			GetRightIdleList(nLine);
			
			if(idleListR.Count != 0)
			{
				break;
			}
		}
		
		if(idleListR.Count == 0)
		{
			return 0;
		}
		
		int randomIdx = UnityEngine.Random.Range(0,idleListR.Count);
		return (int)idleListR[randomIdx];
	}
	
	/// <summary>
	/// A double note needs the same slot index free on both sides, so each row's two idle lists are
	/// intersected and the first non-empty result is used. If none is found, it falls back to slot
	/// 0.
	/// </summary>
	int GetDoubleKeyIndex()
	{
		ArrayList data = new ArrayList();
		for (int i = 0; i < NotePos.ROW_NUM; i++)
		{
			int nLine = (nCurrentLine + i)%NotePos.ROW_NUM;
			
			GetLeftIdleList(nLine);
			GetRightIdleList(nLine);
			
			data.Clear();

			for (int j = 0; j < idleListL.Count; j++)
			{
				if (idleListR.Contains(idleListL[j]))
				{
					data.Add(idleListL[j]);
				}
			}
			
			if(data.Count != 0)
			{
				break;
			}
		}
		
		if(data.Count == 0)
		{

			return 0;
		}
		
		int randomIdx = UnityEngine.Random.Range(0, data.Count);
		return (int)data[randomIdx];
	}
	
	/// <summary>
	/// Long notes reuse the normal slot search: LL maps to the left pool and every other key to the
	/// right.
	/// </summary>
	int GetLongKeyIndex(KeyValue key)
	{
		if(key == KeyValue.enmKeyValue_LL)
		{
			return GetLeftNormalKeyIndex();
		}
		else 
		{
			return GetRightNormalKeyIndex();
		}
	}
	
	void UpdateNormalKeyDisplay(float time)
	{
		foreach (NormalKey key in NormalKeyList)
		{
			// The start flag stops a key from being shown twice. Keys are new objects after each
			// CalculateKeyInfo, so each is shown once per game.
			if (key.start)
				continue;
			
			// A key is shown once the clock reaches its hit time minus the lead-in; for example,
			// hit 4000 with a 1500 lead-in shows at 2500 ms. Several keys can start in the same
			// frame.
			if (time >= key.hitTime - time_notes_start_display)
			{
				SetSingleNote(key.key,GetNormalKeyIndex(key.key));
				key.start = true;
			}			
		}
	}
	
	void UpdateDoubleKeyDisplay(float time)
	{
		foreach (DoubleKey key in DoubleKeyList)
		{
			if (key.start)
				continue;
			
			if (time >= key.hitTime - time_notes_start_display)
			{
				int nIndex = GetDoubleKeyIndex();
				SetDoubleNote(true,KeyValue.enmKeyValue_D,nIndex);
				SetDoubleNote(false,KeyValue.enmKeyValue_D,nIndex);
				
				key.start = true;
			}
		}
	}

	void UpdateLongKeyDisplay(float time)
	{
		
	}
	
	/// <summary>
	/// The delay is passed to WaitForSeconds, so song.duration is used as seconds. Only the given
	/// task is stopped.
	/// </summary>
	IEnumerator TaskKiller(float delay,Task t)
	{
		yield return new WaitForSeconds(delay);
		t.Stop();
	}
}
