/*
 * Runs a two-point hold note: two hold keys joined by a bar, each with a HoldAnim and a particle
 * object, which must both be held for the note's length. update has two phases chosen by
 * isplayLong. Before the hit time it keeps zoom and the bar updated. When the BPM timer goes below
 * zero it starts both hold animations and restarts the timer with the hold length. During the
 * hold, every frameTime seconds each touch is raycast, and each key under a finger adds to
 * _data.combo and dispatches ON_KEY_DONE while combo*2 is below bpm_4x4; the Auto and Server cheat
 * modes feed combo without touches.
 */
using UnityEngine;

public class DoubleLongKey : BaseKey
{
	/// <summary>
	/// Time of the last hold tick; combo advances at most once per key per frameTime interval.
	/// </summary>
	float  lastUpdateTime;
	
	GameObject lineBar;
	
	
	
	
	GameObject leftLong;
	

	GameObject rightLong;
	public bool leftDone;
	
	public bool rightDone;

	UIWidget _code;

	/// <summary>
	/// Particle objects shown at each key while it is held; lizi2 is placed at the right key's
	/// position.
	/// </summary>
	GameObject lizi1;
	GameObject lizi2;

	#region implemented abstract members of BaseKey
	/// <summary>
	/// Clears the onPress listeners before despawning all five pooled objects, so despawned objects
	/// no longer call into this key.
	/// </summary>
	public override void destroy ()
	{       UIEventListener.Get (leftLong).onPress  =null;
		    UIEventListener.Get (rightLong).onPress  =null;
		host._pool.Despawn(lineBar.transform);
		host._pool.Despawn(leftLong.transform);
		host._pool.Despawn(rightLong.transform);
		host._pool.Despawn(lizi1.transform);
		host._pool.Despawn(lizi2.transform);
	}

	HoldAnim lefthold;
	HoldAnim righthold;
	

	/// <summary>
	/// A press on either key marks the note COMBO and sets that key's HoldAnim touched flag; the
	/// pressed/released value is not read.
	/// </summary>
	public void OnClickKeyHandler(GameObject go,bool value)
	{
		_data.state=OSUKeyState.COMBO;
		if(go==leftLong)
		{
			this.lefthold.istouched=true;
		}
		if(go==rightLong)
		{
			this.righthold.istouched=true;
		}
	}
	public override void config ()
	{
		// combo and state are reset because they are counted up again during the hold.
		_data.combo=0;
		_data.state=OSUKeyState.NONE;

		lineBar=addChild (resList[1]);
		this._code = lineBar.GetComponent<UIWidget> ();


		leftLong=this.addChild (resList[0]);

		rightLong=this.addChild (resList[0]);
		lefthold=new HoldAnim ();
		righthold=new HoldAnim ();
		lefthold.config (leftLong);
		righthold.config (rightLong);

		Transform zoom = GameUtils.GetComponentInChildrenByName<Transform>(leftLong,"zoom");
		zoom.transform.localScale = Vector3.one;
		zoom.transform.localRotation = Quaternion.identity;
		addZoom (zoom.gameObject);
		zoom.gameObject.SetActive(true);

		zoom = GameUtils.GetComponentInChildrenByName<Transform> (rightLong,"zoom");
		zoom.transform.localScale = Vector3.one;
		zoom.transform.localRotation = Quaternion.identity;
		addZoom (zoom.gameObject);

		zoom.gameObject.SetActive(true);

		this.rightLong.transform.localPosition = new Vector3 (_data.x1,_data.y1,0);
		this.setKeyStyle (this.leftLong);
		this.setKeyStyle (this.rightLong);
		this.lefthold.istouched=true;
		this.righthold.istouched=true;
		startBPMTime (_data.showToHit4_4Bpm);
		lizi1=addChild (resList[2]);
		lizi2=addChild (resList[2]);
		lizi2.transform.localPosition=new Vector3(_data.x1,_data.y1,0f);
		lizi1.SetActive(false);
		lizi2.SetActive(false);
		this.updateLine ();
	}
	public void updateAuto()
	{
		// Example: with bpm_4x4 = 8 each tick checks combo*2 < 8 twice, so two ticks take combo
		// from 0 to 4 with four ON_KEY_DONE events, and later ticks add none.
		if(Time.time-lastUpdateTime>frameTime)
		{
			lastUpdateTime=Time.time;
			if (_data.combo*2<_data.bpm_4x4)
			{
				WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();

				evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
				evt.data=this;
				dispatch (evt);
				_data.combo ++;
			}
			if(!lizi1.activeSelf)
			{
				//播放粒子
				lizi1.SetActive (true);
				lefthold.show();
			}
			if (_data.combo*2<_data.bpm_4x4)
			{
				WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();

				evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
				evt.data=this;
				dispatch (evt); 
				_data.combo ++;
			}
			if(!lizi2.activeSelf)
			{
				//播放粒子
				lizi2.SetActive (true);
				righthold.show();
			}

			

		}
	}
	float keepMiss;//每个元素用来追踪miss时刻
	/// <summary>
	/// Switches update from the approach phase to the hold phase; set once, when the timer first
	/// goes below zero.
	/// </summary>
	bool isplayLong;
	bool isLossed;//是否 已经miss
	/// <summary>
	/// Set when either key was not held in a tick; while set, the audio volume decays by 10% per
	/// frame and the fill bars stop advancing.
	/// </summary>
	bool isUnTouch;
	public override void update ()
	{
		if(this.isplayLong)
		{
			if(this.isLossed||this.isUnTouch)//miss了
			{
				this._ac.volume*=0.9f;
			}
			else
			{
				// The fill is 1 minus the timer percent, so a percent of 0.25 fills 0.75.
				this.lefthold.updateAmountFill (1f-this.getBPMTimePercent ());
				this.righthold.updateAmountFill (1f-this.getBPMTimePercent ());
			}

			// In Auto cheat mode touches are ignored and updateAuto drives combo.
			if(OSUGamePlayManager.instance.cheatType==CheatType.Auto)
			{
				this.updateAuto ();
				return;
			}
			
			// f1 and f2 record whether any touch hit the left or the right key in this tick; the
			// tick counts as held only if both are set.
			bool f1=false;
			bool f2=false;
			if(Time.time-lastUpdateTime>frameTime)
			{
				lastUpdateTime=Time.time;
				foreach(Touch finger in Input.touches)
				{
					Ray ray=theCamera.ScreenPointToRay(finger.position);
					RaycastHit hit;
					// Rays reach 600 units, and the hit collider's object is compared with each
					// key.
					if(Physics.Raycast(ray,out hit,600f))
					{
						if(hit.collider.gameObject==leftLong.gameObject)
					    { 							
							if (_data.combo*2<_data.bpm_4x4)
							{
								WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();

								evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
								evt.data=this;

								dispatch (evt);
								_data.combo ++;
							}
						    f1=true;

							if(!lizi1.activeSelf)
							{
								//播放粒子
								lizi1.SetActive (true);
								lefthold.show();
							}
					    
					    }
						if(hit.collider.gameObject==rightLong.gameObject)
					    {
							if (_data.combo*2<_data.bpm_4x4)
							{
								WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();

								evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
								evt.data=this;
								dispatch (evt);
								_data.combo ++;
							}
						   f2=true;
							if(!lizi2.activeSelf)
							{
								//播放粒子
								lizi2.SetActive (true);
								this.righthold.show();
							}
					    }
					}
				}
				// Missing either key makes this tick a miss, unless the Server cheat mode supplies
				// combo.
				if(!f1||!f2)
				{


					if(OSUGamePlayManager.instance.cheatType!=CheatType.Server)
					{
						// keepMiss holds the time of the last tick with both keys held, so any
						// later time marks the note untouched and hides both particle objects.
						if(Time.time-keepMiss>0f)
						{

							this.isUnTouch=true;
						}
						lizi1.SetActive (false);
						lizi2.SetActive (false);
					}
					else
					{
						// Server mode steps combo one at a time toward the value OSUMainCore
						// derives from the note data, showing the particle objects and restoring
						// volume on each step; once combo reaches that value, the note counts as
						// untouched.
						int state2combo=OSUMainCore.ServerStateToCombo(this._data);
						if(this._data.combo<state2combo)
						{
							this._data.combo++;
							WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();
							evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
							evt.data=this;
							dispatch (evt);

							if(!lizi1.activeSelf)
							{
								//播放粒子
								lizi1.SetActive (true);
								lefthold.show();
							}
							if(!lizi2.activeSelf)
							{
								//播放粒子
								lizi2.SetActive (true);
								righthold.show();
							}
							this.isUnTouch=false;
							this._ac.volume=AudioManager.instance.BelroRaSEVolume;

						}
						else
						{
							lizi1.SetActive(false);
							lizi2.SetActive(false);
							this.isUnTouch=true;
						}
						lastUpdateTime=Time.time;
					}

				}
				else
				{
					// Both keys are held: volume is restored, the untouched flag is cleared and
					// keepMiss records this time.
					this._ac.volume=AudioManager.instance.BelroRaSEVolume;
					this.isUnTouch=false;
					this.keepMiss=Time.time;
				}

			}


		}
		else
		{
			updateZoom();
			this.updateLine ();
			// The first time the approach timer goes below zero, the hold phase starts and the
			// timer restarts with the hold length bpm4X4_Time.
			if (getBPMTimePercent()<0&&!isplayLong)
			{
				this.keepMiss=Time.time;
				isplayLong=true;
				this.lefthold.play ();
				this.lefthold.setEffectTime (_data.bpm4X4_Time);
				this.righthold.play ();
				this.righthold.setEffectTime (_data.bpm4X4_Time);
				startBPMTime (_data.bpm4X4_Time);

			}


		}

	}
	#endregion

	public override Vector3 getOtherKeyPos ()
	{
		return rightLong.transform.localPosition;
	}
	/// <summary>
	/// Places the bar at leftLong, rotates it 90 degrees past the angle between the keys and
	/// stretches it to their distance, 15 thick.
	/// </summary>
	void updateLine ()
	{
		float angle;
		
		float distance;
		
		angle = OSUTool.GetAngle (leftLong.transform.localPosition,rightLong.transform.localPosition);
		
		distance = Vector3.Distance (leftLong.transform.localPosition,rightLong.transform.localPosition);
		
		
		lineBar.transform.localPosition = leftLong.transform.localPosition;
		lineBar.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, angle + 90));
		
		
		_code.SetRect (0, -7, Mathf.Abs (distance), 15);
		
	}
}
