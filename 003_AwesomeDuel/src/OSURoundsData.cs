/*
 * Holds one play's note chart and judges it against the music clock. OSURoundsData keeps the
 * notes, the batches of notes to report, and when the next report is due. OSUNormalKeyData is one
 * note with its timing windows, judged state and optional server result. OSUMainCore does nothing
 * in Update until init, setView and StartUp have been called. Each Update sends any due batch,
 * then walks the notes to show, start or settle them, while hit grades a press. Results go to the
 * viewer and, in batches, to the server.
 */
using UnityEngine;
using System.Collections;

public class SubmmitKeyData
{
    public int index;
    public int roundFrame;
    /// <summary>
    /// Holds OSUNormalKeyData objects; updateSubmit casts each entry back.
    /// </summary>
    public ArrayList keys = new ArrayList();
}
public class OSURoundsData
{
    /// <summary>
    /// Static, so one auto-play mode is shared by every note's autoState.
    /// </summary>
    public static OSUAutoPlayMode autoMode;
    public float firstTime = 0;
    public float theEndTime = 0;
    public float offsetTime = 0;
    public float lastFirstTime = 0;
    public float bpm=0;
    public OSUNormalKeyData[] rounds;

    public SubmmitKeyData[] submmitKeyDatas;

    public float countDownTime;

    public float nextSubmitTime()
    {
        lastFirstTime = firstTime;
        // Advances by eight beats, 60/bpm seconds each; bpm 120 gives 4 seconds. With bpm 0 the
        // float division gives infinity, so the next batch is only sent when forced.
        firstTime = firstTime + (60/bpm*8);
        return firstTime;
    }

    public RALSAVO.KeyInfo getSeverKeyInfo(OSUKeyState state)
    {
        // Any state not listed, such as NONE or COMBO, is reported as MISS.
        RALSAVO.KeyInfo _res = RALSAVO.KeyInfo.MISS; ;
        switch (state)
        {
            case OSUKeyState.GREAT:
                _res = RALSAVO.KeyInfo.GREAT;
                break;
            case OSUKeyState.GOOD:
                _res = RALSAVO.KeyInfo.GOOD;
                break;
            case OSUKeyState.MISS:
                _res = RALSAVO.KeyInfo.MISS;
                break;
            case OSUKeyState.PERFECT:
                _res = RALSAVO.KeyInfo.PERFECT;
                break;
            default:
                break;
        }
        return _res;
    }

    public RALSAVO.KeyInfo getSeverKeyInfoToKey(OSUKeyType type)
    {
        // Types not listed fall back to no combination. updateSubmit skips SHOWTIME and READYGO
        // before calling this.
        RALSAVO.KeyInfo _res = RALSAVO.KeyInfo.KEY_COMBINATION_NONE;
        switch (type)
        {
            case OSUKeyType.DOUBLE:
                _res = RALSAVO.KeyInfo.KEY_COMBINATION_DOUBLE_NOTE;
                break;
            case OSUKeyType.DOUBLE_LONG:
                _res = RALSAVO.KeyInfo.KEY_COMBINATION_DOUBLE_LONG_NOTE;
                break;
            case OSUKeyType.DOUBLE_WAY:
                _res = RALSAVO.KeyInfo.KEY_COMBINATION_SPIN_NOTE_2;
                break;
            case OSUKeyType.Normal:
                _res = RALSAVO.KeyInfo.KEY_COMBINATION_NONE;
                break;
            case OSUKeyType.Normal_LONG:
                _res = RALSAVO.KeyInfo.KEY_COMBINATION_LONG_NOTE;
                break;
            case OSUKeyType.Normal_WAY:
                _res = RALSAVO.KeyInfo.KEY_COMBINATION_SPIN_NOTE_1;
                break;
            default:
                break;
        }
        return _res;
    }
}
public class OSUNormalKeyData : WeldeNix.EventDispatcher
{
    public float perfectTime = 0.05f;
    public OSUKeyWay hitArea;
    public float lookAtAngle;
    public OSUKeyState state;
    public float bpm;
    public int combo = 1;
    public bool isout;
    public bool isStart;
    public int bpm_4x4;
    public OSUKeyState autoState
    {
        // Result forced by auto-play. PERFECT mode gives PERFECT. NORMAL mode and any unlisted
        // mode give NONE, meaning no forcing. SERVER mode gives the server's state, except that
        // MISS becomes NONE.
        get
        {
            OSUKeyState res = OSUKeyState.NONE;
            if(OSURoundsData.autoMode == OSUAutoPlayMode.PERFECT)
            {
                res = OSUKeyState.PERFECT;
            }
            else if(OSURoundsData.autoMode == OSUAutoPlayMode.NORMAL)
            {
                res = OSUKeyState.NONE;
            }
            else if (OSURoundsData.autoMode == OSUAutoPlayMode.SERVER)
            {
                res = serverAutoState;
                if(res == OSUKeyState.MISS)
                {
                    res = OSUKeyState.NONE;
                }
                else
                {
                    serverAutoState = res;
                }
            }
            return res;
        }
    }

    public float x;
    public float y;
    public int showFrame;
    public int offsetFrame;
    public int frame;
    public int wayAngle;
    public OSUKeyType type;
    public bool isnormal;
    public float showPoint;
    public float startPoint;
    public float hitPoint;
    public float showToHit4_4Bpm;
    public float bpm4X4_Time;
    public float realMissTime;

    public float missTime;
    public float greatTimeArea;
    public float goodTimeArea;
    public float delayDestory;
    public float x1;
    public float y1;
    public int order;
    public int colorOrder;
    public bool isInSubmmit;

    public OSUKeyState serverAutoState;
    public CheatType fromCheatType;
}
public class OSUMainCore : IOSUCore
{
    private OSURoundsData _datas;
    private bool _isRunning;
    private long index = 0;
    IOSUViewer _viewer;
    /// <summary>
    /// Index of the next submmitKeyDatas batch to send; it only grows.
    /// </summary>
    uint _roundIndex = 0;
    public void init(OSURoundsData value)
    {
        if (value == null) return;
        _datas = value;
        // Pushes the first report eight beats past the chart's starting firstTime.
        _datas.nextSubmitTime();
    }

    public OSURoundsData data
    {
        get
        {
            return _datas;
        }
    }

    public void setView(OSUViewer view)
    {
        _viewer = view;
    }

    public void StartUp()
    {
        _isRunning = true;
    }

    public void Stop()
    {
        _isRunning = false;
    }
    // Use this for initialization
    void Start()
    {

    }
    ArrayList results = new ArrayList();
    // Update is called once per frame
    public void Update()
    {
        if (!_isRunning) return;
        if (_datas == null || _viewer == null) return;

        bool forceSubmit = false;
        // Reaching theEndTime stops the core, tells the viewer, and forces the pending batch out
        // even if it is not yet due.
        if (NowTime >= _datas.theEndTime)
        {
            forceSubmit = true;
            _isRunning = false;
            _viewer.gameEnd();
        }
        updateSubmit(forceSubmit);
        // Rescans every note each frame. The returns below end the scan, so later notes wait for
        // the next Update.
        index = 0;
        while (index != _datas.rounds.Length)
        {
            // First branch: a note not yet shown whose showPoint has passed.
            if (!_datas.rounds[index].isout && NowTime >= _datas.rounds[index].showPoint)
            {
                if (_datas.rounds[index].type == OSUKeyType.READYGO)
                {
                    _datas.rounds[index].isout = true;
                    // READYGO is marked out and handed to the game manager, and this frame handles
                    // no further notes.
                    SingletonMonoBehaviour<OSUGamePlayManager>.instance.RealReadyGo();
                    return;
                }
                else
                {
                    // A note is shown only if this frame falls within goodTimeArea of its
                    // showPoint. With goodTimeArea 0.15, a frame at showPoint+0.1 shows it.
                    if (NowTime - _datas.rounds[index].showPoint < _datas.rounds[index].goodTimeArea)
                    {

                        _datas.rounds[index].isout = true;

                        // SHOWTIME counts as PERFECT at once and starts the viewer's show time for
                        // bpm4X4_Time. It is never added as a key.
                        if (_datas.rounds[index].type == OSUKeyType.SHOWTIME)
                        {
                            _datas.rounds[index].state = OSUKeyState.PERFECT;
                            _datas.rounds[index].isStart = true;
                            _viewer.showTime(_datas.rounds[index].bpm4X4_Time);
                            return;
                        }

                        _viewer.addKey(_datas.rounds[index]);

                        // HEART notes start as soon as they are added, without waiting for
                        // startPoint.
                        if (_datas.rounds[index].type == OSUKeyType.HEART)
                        {
                            _viewer.startKey(_datas.rounds[index]);
                            _datas.rounds[index].isStart = true;
                        }
                    }
                }
            }
            else if (_datas.rounds[index].isout && !_datas.rounds[index].isStart && NowTime >= _datas.rounds[index].startPoint)
            {
                // Second branch: a shown note starts once startPoint passes.
                _datas.rounds[index].isStart = true;
                _viewer.startKey(_datas.rounds[index]);
            }
            else if (_datas.rounds[index].state == OSUKeyState.NONE || _datas.rounds[index].state == OSUKeyState.COMBO)
            {
                // Third branch: a note still NONE or COMBO is settled once missTime passes.
                // SHOWTIME and READYGO are excluded.
                if (NowTime >= _datas.rounds[index].missTime &&
                    _datas.rounds[index].type != OSUKeyType.SHOWTIME && _datas.rounds[index].type != OSUKeyType.READYGO)
                {
                    if (_datas.rounds[index].type == OSUKeyType.DOUBLE_LONG || _datas.rounds[index].type == OSUKeyType.Normal_LONG)
                    {
                        // Long notes are graded by beats held. Combo of at least bpm_4x4 is
                        // PERFECT, at least bpm_4x4/2 (integer division) is GREAT, any other
                        // positive value is GOOD, and zero is MISS. With bpm_4x4 8, combo 5 gives
                        // GREAT.
                        if ( _datas.rounds[index].combo >= _datas.rounds[index].bpm_4x4)
                        {
                            _datas.rounds[index].state = OSUKeyState.PERFECT;
                        }
                        else if (_datas.rounds[index].combo >= _datas.rounds[index].bpm_4x4/2)
                        {
                            _datas.rounds[index].state = OSUKeyState.GREAT;
                        }
                        else if ( _datas.rounds[index].combo > 0)
                        {
                            _datas.rounds[index].state = OSUKeyState.GOOD;
                        }
                        else
                        {
                            _datas.rounds[index].state = OSUKeyState.MISS;
                        }
                    }
                    else if (_datas.rounds[index].state == OSUKeyState.COMBO)
                    {
                        // A short note left in COMBO counts as PERFECT; one still NONE is a MISS.
                        _datas.rounds[index].state = OSUKeyState.PERFECT;
                    }
                    else
                    {
                        _datas.rounds[index].state = OSUKeyState.MISS;
                    }
					
					// In Server cheat mode, when the note has a server result, a MISS or any state
					// with a greater enum value than that result is replaced by it.
					if(SingletonMonoBehaviour<OSUGamePlayManager>.instance.cheatType == CheatType.Server && _datas.rounds[index].serverAutoState != OSUKeyState.NONE)
					{
						if(_datas.rounds[index].state == OSUKeyState.MISS || _datas.rounds[index].state > _datas.rounds[index].serverAutoState)
						{
							_datas.rounds[index].state = _datas.rounds[index].serverAutoState;
						}
					}

                    // A non-NONE autoState is shown instead of the judged state, but state itself
                    // keeps the judged value.
                    if (_datas.rounds[index].autoState != OSUKeyState.NONE)
                    {
                        _viewer.setKeyState(_datas.rounds[index].autoState, _datas.rounds[index].frame);
                    }
                    else
                    {
                        _viewer.setKeyState(_datas.rounds[index].state, _datas.rounds[index].frame);
                    }
				}
             }

            index++;
        }
    }

    /// <summary>
    /// Turns a server result into a long-note combo count using Update's thresholds. PERFECT gives
    /// bpm_4x4, GREAT gives half of it, GOOD gives 1, and anything else gives 0.
    /// </summary>
    public static int ServerStateToCombo(OSUNormalKeyData round)
    {
        if(round.serverAutoState == OSUKeyState.PERFECT)
        {
            return round.bpm_4x4;
        }else if(round.serverAutoState == OSUKeyState.GREAT){
            return round.bpm_4x4/2;
        }else if(round.serverAutoState == OSUKeyState.GOOD){
            return 1;
        }else{
            return 0;
        }
    }

    public void setState(OSUNormalKeyData keydata)
    {

    }

    public void hit(OSUNormalKeyData keydata)
    {
        if (keydata == null) return;
		

        // A note whose result comes from the server skips timing. It keeps its own state only if
        // that state is neither NONE nor MISS and not greater in enum value than the server's.
        if (keydata.fromCheatType == CheatType.Server && keydata.serverAutoState != OSUKeyState.NONE)
        {
            if (keydata.state == OSUKeyState.NONE || keydata.state == OSUKeyState.MISS || keydata.state > keydata.serverAutoState)
            {
                keydata.state = keydata.serverAutoState;
            }
        }
        else
        {
			
				// Grades by distance from hitPoint, narrowest window first. With windows 0.05, 0.1
				// and 0.15, a press 0.08 s off is GREAT.
				float abs = Mathf.Abs(NowTime - keydata.hitPoint);
        
				if (abs <= keydata.perfectTime)
		        {
		            keydata.state = OSUKeyState.PERFECT;
		        }
		        else if (abs <= keydata.greatTimeArea)
		        {
		            keydata.state = OSUKeyState.GREAT;
		        }
		        else if (abs <= keydata.goodTimeArea)
		        {
		            keydata.state = OSUKeyState.GOOD;
		        }
		        else if (keydata.type == OSUKeyType.DOUBLE_WAY || keydata.type == OSUKeyType.Normal_WAY)
				{
					keydata.state = OSUKeyState.GREAT;
				}
        }
		

        // Client-flagged notes get the same server cap after timing, but only when the manager
        // runs in Server mode.
        if (keydata.fromCheatType == CheatType.Client && SingletonMonoBehaviour<OSUGamePlayManager>.instance.cheatType == CheatType.Server && keydata.serverAutoState != OSUKeyState.NONE)
        {
            if (keydata.state == OSUKeyState.MISS || keydata.state > keydata.serverAutoState)
            {
                keydata.state = keydata.serverAutoState;
            }
        }

		// With the FLAT_NOTE buff active, any graded hit other than MISS or NONE becomes PERFECT.
		if(((NormalModeControl)SingletonMonoBehaviour<GamePlayManager>.instance.modeControl).HasBuff(RALSAVO.BufferType.FLAT_NOTE) && keydata.state != OSUKeyState.MISS && keydata.state != OSUKeyState.NONE)
		{
			keydata.state = OSUKeyState.PERFECT;
		}





        if (_viewer != null)
        {
            _viewer.setKeyState(keydata.state,keydata.frame);
        }
    }

    public bool isRunning()
    {
        return _isRunning;
    }

    public float NowTime
    {
        get
        {
            // All timing follows the music clock rather than frame time.
            return MusicTime.time;
        }
    }

    public void updateSubmit(bool isForce)
    {
        if (_datas == null) return;
        // Sends one batch per call, when the music reaches firstTime or when forced.
        if (NowTime >= _datas.firstTime || isForce)
        {
            // Once every batch has been sent, nothing more goes out.
            if (_roundIndex > _datas.submmitKeyDatas.Length-1)
            {
                return;
            }
            results.Clear();
            SubmmitKeyData data = _datas.submmitKeyDatas[_roundIndex];
            int keyCount = data.keys.Count;
            OSUNormalKeyData roundTranData;
            for (int i = 0; i < keyCount; i++)
            {
                roundTranData = (OSUNormalKeyData)data.keys[i];
                // Null entries, SHOWTIME and READYGO are not reported.
                if (roundTranData == null || roundTranData.type == OSUKeyType.SHOWTIME || roundTranData.type == OSUKeyType.READYGO) continue;
                KeyResult kr = new KeyResult();
                kr.key = _datas.getSeverKeyInfoToKey(roundTranData.type);
                kr.result = _datas.getSeverKeyInfo(roundTranData.state);
				// Combo is 2 for double notes, 1 for single notes and the held count for long
				// notes. Other types leave combo as KeyResult sets it.
				if(roundTranData.type == OSUKeyType.DOUBLE || roundTranData.type == OSUKeyType.DOUBLE_WAY)
				{
					kr.combo = 2;
				}
				if(roundTranData.type == OSUKeyType.Normal || roundTranData.type == OSUKeyType.Normal_WAY)//单键自己判断
				{
					kr.combo = 1;
				}
				if(roundTranData.type == OSUKeyType.DOUBLE_LONG || roundTranData.type == OSUKeyType.Normal_LONG)
				{
					kr.combo = roundTranData.combo;
				}
				
				
                results.Add(kr);
            }

            KeyResult[] resultArray;

            // Moves the due time before sending, so the following batch waits another eight beats.
            _datas.nextSubmitTime();
            RoundResult rr = new RoundResult();
            // Copies results into a typed array for the RoundResult; rr.index carries the batch
            // number.
            resultArray = new KeyResult[results.Count];
            rr.results = resultArray;
            rr.index = _roundIndex;
            for (int i = 0; i < results.Count; i++)
            {
                resultArray[i] = (KeyResult)results[i];
            }
            SingletonMonoBehaviour<OSUGamePlayManager>.instance.SendKeysResultToServer(rr);
            _roundIndex++;
        }
    }
}
