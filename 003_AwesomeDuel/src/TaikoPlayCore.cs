/*
 * Runs the timing and scoring of a rhythm round with left and right keys. startUp loads the key
 * list and round ends from TaikoWayManager and sets the clocks; Update runs once per frame, and
 * FingerEvent judges player input, with the viewer drawing everything. Update moves keys from
 * allList into dataList as they come within preBeat beats, joining consecutive long-key segments
 * into one key whose tails wait in comboData. It then times each on-screen key, fires markers,
 * auto-plays, misses late keys and tracks the held long press. Both paths feed Combo and
 * ComboCount, which apply fever and cool-down multipliers and drive the bonus.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WeldeNix;


public class TaikoPlayCore : ITaikoPlayCore {
	
	/// <summary>
	/// A Time.time stamp in milliseconds, set in startUp, from which the local clock _localLeftTime
	/// is measured.
	/// </summary>
	private float  _beginTime;
	
	private float  _localLeftTime;
	private float  _leftTime;
	
	public ITaikoViewer viewer;
	
	public TaikoPlayInfo playInfo;
	public List<TaikoKeyData> dataList;//已出现未判定的数组
	public List<TaikoKeyData> allList;//总共数据
	
	private int readyGoPos = 0;
	
	/// <summary>
	/// _combo backs Combo; _comboCount backs ComboCount and is held at 0 while the viewer's combo
	/// cool-down runs.
	/// </summary>
	private int _combo;
	private int _comboCount = 0;
	  

	private bool inLongPress = false;		//是否是长判定
	private List<TaikoKeyData> comboData;	//为长判定的数组
	private TaikoKeyData curComboPress;  	//当前长判定channal
	
	private List<TaikoKeyData> roundEndList; 	//回合判定数据
	
	/// <summary>
	/// Keys enter dataList preBeat beats of MSpb before their show time; with 4 and MSpb 500, that
	/// is 2000 ms ahead.
	/// </summary>
	public float preBeat = 4;		//判定线尽头距离
	
	private bool bFeverTime = false;//是否是feverTime
	
	/// <summary>
	/// isInBonus marks the bonus started at 20 combo. isInBonus2 marks that it passed a two-beat
	/// check with combo still 20 or more, which lets a later combo reset end it.
	/// </summary>
	private bool isInBonus = false;

	private bool isInBonus2 = false;
	
	private float addTime = -1;//第一个key开始前的空白时间
	
	/// <summary>
	/// Music time in ms when the bonus was last started or re-checked; 0 means no check is pending.
	/// </summary>
	private float bonusTime = 0.0f;
	
	private int keyNum = 0;
	
	/// <summary>
	/// Passed to showComble. A tap hit or a started long press sets it; combos from finished,
	/// auto-judged or tail keys clear it.
	/// </summary>
	private bool bCheckInterval = false;
	public TaikoPlayCore ( ) {
		
	}
	/*给数据加到每次播放后每个数据应该的贝市时间上，方便统一判定*/
	public void startUp () {
		
		
		// Without play info it returns early, leaving dataList null so Update does nothing.
		playInfo = SingletonMonoBehaviour<TaikoWayManager>.instance.taikoInfo;
		if ( playInfo == null ) return;
		// addTime is taken off the music clock in Update and also added to _beginTime, so both
		// clocks count from the same shifted start.
		addTime = playInfo.MSpb/8;
		
		roundEndList = playInfo.roundEndList;
		
		dataList = new List<TaikoKeyData>();
		
		allList = playInfo.keyInfoList;
		
		if ( allList != null && allList.Count > 0 && viewer != null) {
			// keyPos counts in units where BitCount make one MSpb. Ready shows 8 beats before the
			// first key: a first key at 12*BitCount gives readyGoPos 4*BitCount and readyGoTime
			// 4*MSpb. The end comes 2000 ms after the last key.
			readyGoPos =(int) (allList[0].keyPos - TaikoWayManager.BitCount * 8);
			float readyGoTime = (float)(readyGoPos * playInfo.MSpb/ TaikoWayManager.BitCount);
			viewer.ready(readyGoTime);
			float endTime = (float)(allList[allList.Count - 1].keyPos * playInfo.MSpb/ TaikoWayManager.BitCount + 2000);
			viewer.end(endTime);
		}
		
		float ipoint = Singleton<GameSetProxy>.instance.GetKeyOffPoint();
		// The key offset from game settings pushes the local clock back, so a positive offset
		// makes every key's judged time later.
		_beginTime = Time.time*1000+ playInfo.MSpb /8+ipoint;
		bFeverTime = false;
	}
	
	/// <summary>
	/// 倍速改变时调用，需要回调一次View
	/// </summary>
    public void SpeedUpRateChanged()
    {
        // Only long keys already in dataList are rescaled, from their unscaled length times the
        // current rate, and each is handed back to the viewer.
        for (int i = 0; i < dataList.Count; ++i)
        {
            TaikoKeyData theKey = dataList[i];
            if (theKey.key == TaikoKeyType.LAndRLong || theKey.key == TaikoKeyType.LeftLong || theKey.key == TaikoKeyType.RightLong)
            {
                theKey.pressBarlong = theKey.pressBarlongOrignal * TaikoBelroRa.ms_SpeedUpRate;
                viewer.RefreshKeyDate(theKey, false);
            }
        }
	}


	public void setView ( ITaikoViewer _view ) {
		viewer = _view;
	}
	/*
	 * 判定机制：Pos展示舞台给下一个BIT。key就不会再展示了
	 * 展示出来的数据，进入dataList内，进行运算。最后获取其中的距离，判定是否
	 * 
	 * 
	 * */
	public void Update () {
		// Nothing runs before startUp or after clear, since those leave these null.
		if (viewer == null || playInfo == null || allList == null || dataList == null) return;
		
		// _localLeftTime follows Time.time and _leftTime follows the music clock. Their difference
		// is stored on each key as it enters, so later timing uses the local clock anchored to the
		// music at entry.
		_localLeftTime = (Time.time*1000 - _beginTime );
		
		_leftTime = (MusicTime.time*1000 - addTime);
		
		// Two beats of music time after the bonus starts, a combo under 20 ends it. Otherwise
		// bonusTime restarts so the check repeats, and isInBonus2 lets a combo reset end the bonus
		// in the Combo setter.
		if (bonusTime > 0 && _leftTime - bonusTime > playInfo.MSpb*2) {
			bonusTime = 0;
			if (Combo < 20) {
				viewer.showBonusFun(false);
				isInBonus = false;
				isInBonus2 = false; 
			} else {
				isInBonus2 = true;
				bonusTime = _leftTime;
			}
			
		}
		List<TaikoKeyData> removeList = new List<TaikoKeyData>();
		TaikoKeyData lastKey = null;
		//添加
		int allListCount = allList.Count;
		int addKeyErr = 0;
		TaikoKeyData longkey = null;
		// The scan stops at the first key not yet due, so allList must be sorted by show time.
		// Taps and ShowTime/FeverTime markers go straight into dataList. All due long segments are
		// taken out, the first becoming the head, and addKeyErr counts them.
		for (int i_i = 0; i_i < allListCount; i_i ++ ) {
			TaikoKeyData theKey = allList[i_i];
			float showTime = theKey.keyShowTime;
			float makeDataTime = showTime - preBeat*playInfo.MSpb;
			
			if (_leftTime > makeDataTime) {
				
				theKey.deltaMusicTime = _localLeftTime-_leftTime;
				if (theKey.key == TaikoKeyType.Left || theKey.key == TaikoKeyType.Right ||
					theKey.key == TaikoKeyType.LeftAndRight || 
					theKey.key == TaikoKeyType.ShowTime || 
					theKey.key == TaikoKeyType.FeverTime) {
					lastKey = theKey;
					
					
					removeList.Add ( theKey );
					dataList.Add(theKey);
				}else if (theKey.key == TaikoKeyType.LeftLong || theKey.key == TaikoKeyType.RightLong ||
					theKey.key ==TaikoKeyType.LAndRLong) {
						if (longkey == null) {
							longkey = theKey;
						}
						if ( comboData == null) {
							comboData = new List<TaikoKeyData>();
						}
						
						removeList.Add ( theKey );
						addKeyErr++;
				}
			}else if (longkey != null ) {
				
				if (theKey.key == longkey.key && longkey.keyPos == (theKey.keyPos - addKeyErr)) {
					theKey.longkeyPos = longkey.keyPos;
					addKeyErr ++;
					removeList.Add ( theKey );
					comboData.Add(theKey);
				}else {
					// Bar length grows with segment count: with preBeat 4 and 8 segments it is
					// barLength*8/4/BitCount = 2*barLength/BitCount, before the speed-up rate.
					longkey.pressBarlongOrignal = (float)(TaikoBelroRa.barLength*addKeyErr/preBeat/TaikoWayManager.BitCount);
					longkey.pressBarlong = TaikoBelroRa.ms_SpeedUpRate * longkey.pressBarlongOrignal;
					
					
					lastKey = longkey;
			   		dataList.Add(lastKey);
					longkey = null;
					addKeyErr = 0;
					break;
				}
			}else {
				break; 
			}
		}
		
		
		// A run that reaches the end of allList is closed here.
		if (longkey != null) {
			longkey.pressBarlong =(float) (TaikoBelroRa.ms_SpeedUpRate * TaikoBelroRa.barLength*addKeyErr/preBeat/TaikoWayManager.BitCount);
			lastKey = longkey;
			dataList.Add(lastKey);
			longkey = null;
			addKeyErr = 0;
		}
		
		//删除
		if (removeList.Count > 0) {
			foreach (TaikoKeyData remove_i in removeList) {
				allList.Remove ( remove_i);
			}
		}
		
		// Only the last key that entered this frame is passed to viewer.addKey.
		if (lastKey != null) {
			keyNum++;
			viewer.addKey(lastKey);
		}
		//更新长判定。判断是否已经取消
		if (curComboPress != null && comboData != null && comboData.Count > 0 && inLongPress) {
			TaikoKeyData comboKey = comboData[0];
			if ( comboKey.longkeyPos == curComboPress.keyPos) {
				float _overTime = (float)(comboKey.keyPos*playInfo.MSpb/TaikoWayManager.BitCount);
				comboKey.overTime = _overTime - (_localLeftTime-comboKey.deltaMusicTime);
				if ( comboKey.overTime <= 0 ) {
					bCheckInterval = false;	
					int combodouble = getComboDouble();
					Combo += combodouble;
					comboKey.combo = combodouble;
					ComboCount += bFeverTime ? 2 : 1;
					comboKey.destroyType = curComboPress.destroyType;
					viewer.showPerfect ( curComboPress.destroyType );
					comboData.Remove(comboKey);
				}
			}else {//中断长判定
				viewer.PlayLongPressSound(false, null);
				inLongPress = false;
			}
		}
		List<TaikoKeyData> overDataList = new List<TaikoKeyData>();
		List<TaikoKeyData> cheatDataList = new List<TaikoKeyData>();
		//更新显示
		int dataCout = dataList.Count;
		for (int i = 0; i < dataCout; i++) {
			TaikoKeyData _key = dataList[i];
			float _showTime = _key.keyShowTime;
			// overTime is ms left until the hit on the local clock. curpercent falls from 1 at
			// entry to 0 at the hit line and below 0 after; with preBeat 4 and MSpb 500, 1000 ms
			// left gives 0.5.
			_key.overTime = _showTime - (_localLeftTime-_key.deltaMusicTime);
			_key.curpercent = _key.overTime / (preBeat*playInfo.MSpb);
			
			///检测经过结束位置
			if ( TaikoWayManager.isLongKey( _key ) && _key.pressBarlong+_key.curpercent*TaikoBelroRa.ms_SpeedUpRate*TaikoBelroRa.barLength < 0 ) {
				overDataList.Add(_key);
				viewer.PlayLongPressSound(false, null);
			}
			// ShowTime and FeverTime are markers, not hits: when their time passes they leave with
			// no sound. FeverTime flips fever, which doubles combo gains, and hands the whole list
			// back to the viewer.
			if ( _key.key == TaikoKeyType.ShowTime && _key.overTime <0  ) {
				_key.destroyType = SoundEffectEnum.None;
				overDataList.Add(_key);
				viewer.showTime();
			}
			if ( _key.key == TaikoKeyType.FeverTime  && _key.overTime <0  ) {
				bFeverTime = !bFeverTime;
				_key.destroyType = SoundEffectEnum.None;
				overDataList.Add(_key);
				viewer.feverTime(bFeverTime);
				viewer.RefreshDataList(dataList);
			}
			
			//检测是否自动
			if ( SingletonMonoBehaviour<TaikoWayManager>.instance.cheatType == CheatType.Auto 
				&& _key.key != TaikoKeyType.ShowTime
				&& _key.key != TaikoKeyType.FeverTime && _key.overTime <= 0) {
				if (TaikoWayManager.isLongKey(_key) && _key.isKeyOK == false) {
					
					if (_key.key == TaikoKeyType.LeftLong ) {
						_key.setData (TaikoWayManager.TaikoDir.Left, TaikoWayManager.TaikFingerType.Down, 0);
					}else if (_key.key == TaikoKeyType.RightLong ) {
						_key.setData (TaikoWayManager.TaikoDir.Right, TaikoWayManager.TaikFingerType.Down, 0);
					}else if (_key.key == TaikoKeyType.LAndRLong ) {
						_key.setData (TaikoWayManager.TaikoDir.Right, TaikoWayManager.TaikFingerType.Down, 0);
						_key.setData (TaikoWayManager.TaikoDir.Left, TaikoWayManager.TaikFingerType.Down, 0);
					}
					if (!inLongPress) {
						viewer.keyOn(_key,false); 
						bCheckInterval = true;
						int combodouble = getComboDouble();
						Combo += combodouble;
						
						ComboCount += bFeverTime ? 2 : 1;
						_key.combo = combodouble;
						inLongPress = true;
						curComboPress = _key;
						removePreComboData(_key.keyPos);
						viewer.PlayLongPressSound(true, _key);
					}
				}else if (!TaikoWayManager.isLongKey(_key)) {
					_key.destroyType = SoundEffectEnum.PERFECT_1;
					cheatDataList.Add(_key);
				}
			}
			// A key 200 ms past its time misses, unless it is a long key already satisfied or
			// being held. Under the Server cheat type, an unpressed long key is pressed instead,
			// with combo awarded unless it is already marked MISS.
			if ( _key.key != TaikoKeyType.ShowTime && _key.key != TaikoKeyType.FeverTime && _key.overTime < -200 ) {
				if (TaikoWayManager.isLongKey(_key)) {
					if (_key.isKeyOK == false && curComboPress != _key) {
					
						if (SingletonMonoBehaviour<TaikoWayManager>.instance.cheatType == CheatType.Server) {
							viewer.keyOn(_key,false);
							if (_key.destroyType != SoundEffectEnum.MISS) {
								bCheckInterval = true;
								int combodouble = getComboDouble();
								Combo += combodouble;
								
								ComboCount += bFeverTime ? 2 : 1;
								_key.combo = combodouble;
								inLongPress = true;
								curComboPress = _key;
								removePreComboData(_key.keyPos);
								viewer.PlayLongPressSound(true, _key);
							} 
						} else {
							_key.destroyType = SoundEffectEnum.MISS;
							overDataList.Add(_key);
						}
					}
				} else {
					_key.destroyType = SoundEffectEnum.MISS;
					overDataList.Add(_key);
				}
			}
		}
		
		// Keys are removed only after the scan, so the loop's indexes stay valid. A finished key
		// adds the fever and cool-down multiplier to Combo; a miss resets it to 0.
		viewer.transformPos ( dataList );
		int dataldx = overDataList.Count;
		for (int j = 0; j < dataldx; j++) {
			TaikoKeyData ol_key = overDataList[j];
			viewer.keyOn ( ol_key, true );
			dataList.Remove ( ol_key );
			if (ol_key.destroyType != SoundEffectEnum.MISS) {
				bCheckInterval = false;	
				int combodouble = getComboDouble();
				Combo += combodouble;
				
				ol_key.combo = combodouble;
				ComboCount += bFeverTime ? 2 : 1;
			} else {
				Combo = 0;
			}
		   
		}
		
		// Auto-judged taps add combo the same way and are then removed.
		int cheatDataLen = cheatDataList.Count;
		for (int k = 0; k < cheatDataLen; k++) {
			TaikoKeyData cheatKey = cheatDataList[k];
			if (cheatKey.destroyType == SoundEffectEnum.PERFECT_1) {
				bCheckInterval = false;	
				int combodouble = getComboDouble();
				Combo += combodouble;
				
				cheatKey.combo = combodouble;
				ComboCount += bFeverTime ? 2 : 1;
			}
			viewer.keyOn(cheatKey,true);
			dataList.Remove(cheatKey);
		}
		
		checkSendRound();
	}
	
	/// <summary>
	/// Sends the first pending round end once music time is more than 200 ms past it, at most one
	/// per frame, in list order.
	/// </summary>
	private void checkSendRound(bool forceSend = false){
		if(roundEndList.Count>0){
			TaikoKeyData roundInfo = roundEndList[0];
			if(_leftTime-roundInfo.keyShowTime>200){//避免反复的发送下回合，等子机准备好下回合。在这里session记录的时间到了
				viewer.sendRoundKey(roundInfo.roundIndex);
				roundEndList.RemoveAt(0);
			}
		}
	}
	
	
	
	/// <summary>
	/// Only the front key of dataList is judged, so keys must be hit in order. Timing uses the
	/// local clock less the key's deltaMusicTime, as in Update. Input more than 200 ms early is
	/// ignored; late input counts until Update misses the key.
	/// </summary>
	public void FingerEvent(TaikoWayManager.TaikoDir dir, TaikoWayManager.TaikFingerType fingerType) {
		if ( dataList == null || dataList.Count <= 0 )return;
		TaikoKeyData _key = dataList[0];
		if ( !TaikoKeyType.isKey(_key.key)  )return;
		float _localLeftTime = (Time.time*1000 - _beginTime - _key.deltaMusicTime);
		float leftTime = _key.keyShowTime - _localLeftTime ;
		
		//可点击判定
		if (leftTime > 200) {
			return;
		}
		
		// A Down on a key already satisfied, or an Up on one not yet pressed, is ignored.
		if ( _key.isKeyOK == true && fingerType == TaikoWayManager.TaikFingerType.Down  ) {
			 return;
		}else if(_key.isKeyOK == false && fingerType == TaikoWayManager.TaikFingerType.Up){
			return;
		}
		//判定错误
		bool isTrue = _key.setData( dir, fingerType, leftTime);
		/** 一个方向点多次 */
		if (_key.isKeyOK == true && _key.inCludeKey == false)
		{
		    return ;
		}
		// A correct input on a tap ends it and adds combo unless marked MISS. On a long key, Down
		// starts the press, drops older tails from comboData and adds combo, and Up ends the
		// press. A correct input that leaves the key unsatisfied waits for more input; a wrong one
		// resets the combo.
		if ( isTrue == true  ) {
			if ( _key.isKeyOK == true ) {
				if ( ! TaikoWayManager.isLongKey(_key)) {
					
					if (viewer != null) {
						viewer.keyOn(_key, true);
					}
					if (_key.destroyType != SoundEffectEnum.MISS) {
						bCheckInterval = true;
						int combodouble = getComboDouble();
						Combo += combodouble;
						
						_key.combo = combodouble;
						ComboCount += bFeverTime ? 2 : 1;
					} 
				}else {
					if (fingerType == TaikoWayManager.TaikFingerType.Down) {
						inLongPress = true;
			    		curComboPress = _key;
			    		removePreComboData(_key.keyPos);
			    		if (viewer != null) {
			    			viewer.PlayLongPressSound(true, _key);
						}
						
			    		if (viewer != null) {
			    			viewer.keyOn(_key, false);
						}
			    		if (_key.destroyType != SoundEffectEnum.MISS) {
			    			bCheckInterval = true;
			    			int combodouble = getComboDouble();
			    			Combo += combodouble;
			    			
			    			_key.combo = combodouble;
			    			ComboCount += bFeverTime ? 2 : 1;
			    		}
					}else {
						if (viewer != null) {
			    			viewer.keyOn(_key, true);
						}
						inLongPress = false;
						if (viewer != null) {
			    			viewer.PlayLongPressSound(false, null);
			    		}
					}
					
				}
				
			}else {
				
				return;
			}
			
		}else {
			if (viewer != null) {
				viewer.keyOn(_key, true);
			}
			Combo = 0;
		}
		// Only keys whose canRemove is set leave the list here; others stay for further input or
		// for Update to finish.
		if (_key.canRemove) {
			dataList.Remove(_key);
		}
		
	}
	
	/// <summary>
	/// Drops tails of earlier long keys so comboData[0] belongs to the press starting at pos. Tails
	/// are collected first and removed afterwards, so the list does not change while it is being
	/// read.
	/// </summary>
	private void removePreComboData (int pos) {
		if ( comboData == null ) return;
		List<TaikoKeyData> removeList = new List<TaikoKeyData>();
		for(int i_i = 0, len = comboData.Count; i_i < len; i_i ++) {
			if (comboData[i_i].keyPos < pos) {
				removeList.Add(comboData[i_i]);
			}
		}
		for(int b_i = 0; b_i < removeList.Count; b_i ++) {
			comboData.Remove ( removeList[b_i] );
		}
	}
	
	/// <summary>
	/// Returns 1 normally, 2 in fever or during the viewer's combo cool-down, and 4 with both.
	/// </summary>
	public int getComboDouble () {
		int doublvalue = (bFeverTime ? 2 : 1) * (viewer.getIsComboCoolDowning() ? 2 : 1);
		return doublvalue;
	}
	
	public int Combo {
		get {
			return _combo;
		}
		// Acts only on a change. It shows a nonzero combo with its multiplier, starts the bonus on
		// reaching 20, ends a checked bonus on reset to 0, and reports every new value to
		// TaikoWayManager.
		set {
			if (value != _combo) {
				
				_combo = value;
				if (_combo != 0 && viewer != null) {
					int combodouble = (bFeverTime ? 2 : 1) * (viewer.getIsComboCoolDowning() ? 2 : 1) ;
					viewer.showComble(_combo, combodouble, bCheckInterval);
				}
				// Reaching 20 combo starts bonus; the time is taken from the music clock, as the
				// Update check compares music time.
				if (!isInBonus && _combo >= 20) {
					if (viewer != null) {
						viewer.showBonusFun(true);
					}
					
					isInBonus = true;
					bonusTime = MusicTime.time*1000 - addTime;
				}
				if (_combo == 0 && isInBonus2) {
					isInBonus2 = false;
					isInBonus = false;
					if(viewer != null)
					{
						viewer.showBonusFun(false);
					}
					bonusTime = 0;
				}
				SingletonMonoBehaviour<TaikoWayManager>.instance.RealComboChange(_combo);
			}
		}
	}
	
	
	//某个颜色的连击数,判定旋转度的
	public int ComboCount {
		get {
			return _comboCount;
		}
		// Needs viewer set. During cool-down the count is reset to 0 and the circle is not
		// updated.
		set {
			
			if (viewer.getIsComboCoolDowning ( )) {
				_comboCount = 0;
				return;
			}
			
			_comboCount = value; 
			viewer.showComboCountCircle (_comboCount);
			
		}
	}
	
	/// <summary>
	/// Drops the viewer, lists and press state; Update and FingerEvent then return early until
	/// startUp runs again.
	/// </summary>
	public void clear () {
		viewer = null;
		
		if ( dataList != null) {
			dataList.Clear();
			dataList = null;
		}
		if ( allList != null ) {
			allList.Clear();
			allList= null;
		}
		if ( comboData != null ) {
			comboData.Clear();
			comboData = null;
		}
		
		playInfo = null;
		
		curComboPress = null;
		
	}
}
