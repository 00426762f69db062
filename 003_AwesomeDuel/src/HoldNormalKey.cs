/*
 * Runs a single hold note on top of RingNormalKey: one key with a HoldAnim, plus a particle object
 * that is spawned only when the hold begins. update has two phases chosen by isPlayLong. While the
 * note approaches, update only runs updateZoom. When the BPM timer goes below zero it starts the
 * hold animation and restarts the timer with the hold length. During the hold, a touch whose ray
 * hits the key advances _data.combo by one per frameTime and dispatches ON_KEY_DONE until combo
 * reaches bpm_4x4; touches elsewhere, or no touches, after keepMiss mark the note untouched.
 */
using UnityEngine;


public class HoldNormalKey : RingNormalKey {

	float  lastUpdateTime;
	
	GameObject _theKey;

	bool isPlayLong;
	HoldAnim hold;
	bool isLossed;//是否 已经miss
	bool isUnTouch;
	float keepMiss;
	GameObject lizi;

	/// <summary>
	/// lizi exists only after the hold phase has begun and _theKey only after config, so each is
	/// checked before despawning.
	/// </summary>
	public override void destroy ()
	{
		hold=null;
		if(lizi!=null)
			host._pool.Despawn (lizi.transform);
		if(this._theKey!=null)
		   host._pool.Despawn (_theKey.transform);
	}

	public override void config ()
	{	
		_data.combo=0;
		_data.state=OSUKeyState.NONE;
		this._theKey=addChild(resList[0]);
		hold=new HoldAnim ();
		hold.config (_theKey);
		hold.istouched=true;

		Transform zoom = GameUtils.GetComponentInChildrenByName<Transform>(_theKey,"zoom");
		zoom.transform.localScale = Vector3.one;
		zoom.transform.localRotation = Quaternion.identity;
		zoom.gameObject.SetActive(true);
		addZoom (zoom.gameObject);

		startBPMTime (_data.showToHit4_4Bpm);
		this.setKeyStyle (this._theKey);
		this.hold.setEffectTime (_data.showToHit4_4Bpm);
	}
	/// <summary>
	/// Called only during the hold phase, after lizi has been spawned; it ticks combo up to bpm_4x4
	/// and refreshes keepMiss every frame.
	/// </summary>
	public void updateAuto ()
	{
		if(Time.time-lastUpdateTime>frameTime)
		{
			if (_data.combo<_data.bpm_4x4)
			{
				_data.combo ++;
				WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();
				evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
				evt.data=this;
				dispatch (evt);
			}
			lastUpdateTime=Time.time;
			
			if(!lizi.activeSelf)
			{
				//播放粒子
				lizi.SetActive(true);
				hold.show();
				
			}
		}
		keepMiss=Time.time;
	}
	public override void  update()
	{
		if(isPlayLong)
		{
			if(this.isLossed||this.isUnTouch)//miss了
			{
				this._ac.volume*=0.9f;
			}
			else
			   hold.updateAmountFill (1f-this.getBPMTimePercent ());
			if(OSUGamePlayManager.instance.cheatType==CheatType.Auto)
			{
				this.updateAuto ();
				return;
			}
			// Began clears isUnTouch and Ended or Canceled sets it, while other phases restore the
			// value it had at the start of the frame.
			bool wasUnTouch=this.isUnTouch;
			foreach(Touch finger in Input.touches)
			{
				Ray ray=theCamera.ScreenPointToRay(finger.position);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,600f))
				{
					if(hit.collider.gameObject==this._theKey.gameObject)
					{
						if(finger.phase==TouchPhase.Began)
						{
							this.isUnTouch=false;
						}
						else if(finger.phase==TouchPhase.Ended||finger.phase==TouchPhase.Canceled)
						{
							
							this.isUnTouch=true;
						}
						else
							this.isUnTouch=wasUnTouch;
						if(this.isUnTouch)
						   continue ;
						if(Time.time-this.lastUpdateTime>frameTime)
						{
							if (_data.combo<_data.bpm_4x4)
							{
								_data.combo ++;
								WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();
								evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
								evt.data=this;
								dispatch (evt);
							}
							lastUpdateTime=Time.time;
							
							if(!lizi.activeSelf)
							{
								//播放粒子
								lizi.SetActive(true);
								hold.show();
								
							}
							
							_ac.volume=AudioManager.instance.BelroRaSEVolume;
						}
						keepMiss=Time.time;
						// Only the first touch that hits the key is handled each frame; keepMiss
						// is refreshed even when the tick interval has not yet passed.
						break;
					}
					else if(Time.time-keepMiss>0f)
					{
						lizi.SetActive(false);
						this.isUnTouch=true;
					}
				}
				else if(Time.time-keepMiss>0f)
				{
					
					lizi.SetActive(false);
					this.isUnTouch=true;
				}

			}
			// With no touches, modes other than Server mark the note untouched; Server mode steps
			// combo toward the value from ServerStateToCombo, at most one step per frameTime.
			if(Input.touches.Length==0)
			{
				if(OSUGamePlayManager.instance.cheatType!=CheatType.Server)
				{
					if(Time.time-keepMiss>0f)
					{

						lizi.SetActive(false);
						this.isUnTouch=true;
					}
				}
				else
				{
					if(Time.time-this.lastUpdateTime>frameTime)
					{
						int state2combo=OSUMainCore.ServerStateToCombo(this._data);
						if(this._data.combo<state2combo)
						{
							this._data.combo++;
							WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();
							evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
							evt.data=this;
							dispatch (evt);
							if(!lizi.activeSelf)
							{
								//播放粒子
								lizi.SetActive(true);
								hold.show();
								
							}
							this.isUnTouch=false;

							this._ac.volume=AudioManager.instance.BelroRaSEVolume;
						}
						else
						{
							lizi.SetActive(false); 
							this.isUnTouch=true;
						}
						lastUpdateTime=Time.time;
					}

				}


			}
		}
		else
		{

			updateZoom();
			if(getBPMTimePercent()<0&&!isPlayLong)
			{
				this.keepMiss=Time.time;
				this.isPlayLong=true;
				this.hold.play ();
				startBPMTime(_data.bpm4X4_Time);
				// The particle object is spawned here, hidden, when the hold starts.
				lizi=addChild (resList[1]);
				lizi.SetActive(false);

			}


		}




	}
	
}
