/*
 * Runs a two-point swipe note: two key sprites joined by a stretched bar, both rotated to the
 * note's wayAngle, cleared once a swipe away from each key matches the direction derived from that
 * angle. config spawns and places the pieces and caches their screen positions. update then
 * redraws the bar each frame and either takes the auto path, which completes the note when the BPM
 * timer runs out, or checks live touches against both cached points. ON_KEY_DONE is sent once,
 * guarded by isOver, and ON_FINGER at most once, guarded by isPlayingMove.
 */
using UnityEngine;

public class DoubleAngleKey : BaseKey
{
	#region implemented abstract members of BaseKey
	GameObject rightKey;
	
	GameObject leftKey;
	
	GameObject lineBar;

	UIWidget _code;

	/// <summary>
	/// Set when ON_KEY_DONE has been dispatched; both the auto and touch paths read it.
	/// </summary>
	public bool isOver=false;
	/// <summary>
	/// Guards the ON_FINGER event: cleared in config and set the first time that event is
	/// dispatched.
	/// </summary>
	bool isPlayingMove=false;
	/// <summary>
	/// Returns the three pooled objects spawned in config to the host pool.
	/// </summary>
	public override void destroy ()
	{
		host._pool.Despawn(rightKey.transform);
		host._pool.Despawn(leftKey.transform);
		host._pool.Despawn(lineBar.transform);
	}
	#endregion
	#region UI Callback 函数
	public void OnClickKeyHandler(GameObject go,bool value)
	{
	}
	/// <summary>
	/// Latch per key: once a swipe from that key matches, it stays true and that key is no longer
	/// tested.
	/// </summary>
	bool _leftIstouched;
	bool _rightTouched;

	#endregion
	#region 逻辑的方法
	public bool onSwipe(AUKeyTypeEnum direction)
	{
		// The expected direction comes from the note's angle, so a swipe counts only when its
		// classified direction equals it exactly.
		AUKeyTypeEnum pattern=OSUTool.AngleToWay (_data.wayAngle);
		AUKeyTypeEnum input=direction;
		Debug.LogWarning (direction);
		return pattern==input;
	}

	#endregion




	#region 初始化和更新
	/// <summary>
	/// Screen-space positions of the two keys, computed once in config after the keys are placed
	/// and rotated; touch distances and angles are measured against these.
	/// </summary>
	Vector3 leftkeypos2D;

	Vector3 rightkeypos2D;
	
	public override void config ()
	{
		// The bar is spawned before either key; only the right key is moved to (x1, y1), and the
		// left key is not repositioned here.
		this.lineBar=this.addChild (resList[1]);
		this._code = lineBar.GetComponent<UIWidget> ();
		this.leftKey=this.addChild (resList[0]);
		this.isPlayingMove=false;
		// Each key's "zoom" child is reset to unit scale and no rotation before being registered
		// with addZoom.
		Transform zoom = GameUtils.GetComponentInChildrenByName<Transform> (leftKey,"zoom");
		zoom.transform.localScale = Vector3.one;
		zoom.transform.localRotation = Quaternion.identity;
		this.addZoom (zoom.gameObject);


		
		this.rightKey=this.addChild (resList[0]);
		this.rightKey.transform.localPosition=new Vector3(this._data.x1,this._data.y1,0f);
		zoom = GameUtils.GetComponentInChildrenByName<Transform> (rightKey,"zoom");
		zoom.transform.localScale = Vector3.one;
		zoom.transform.localRotation = Quaternion.identity;
		this.addZoom (zoom.gameObject);

		this.leftKey.transform.rotation=Quaternion.Euler (0,0,-this._data.wayAngle);
		this.rightKey.transform.rotation=Quaternion.Euler (0,0,-this._data.wayAngle);
		this.setKeyStyle (this.leftKey);
		this.setKeyStyle (this.rightKey);
		
		startBPMTime (_data.showToHit4_4Bpm);
		// Taken after the rotations and the right key's placement, so the cached points match the
		// final layout.
		this.leftkeypos2D=this.theCamera.WorldToScreenPoint (this.leftKey.gameObject.transform.position);
		this.rightkeypos2D=this.theCamera.WorldToScreenPoint (this.rightKey.gameObject.transform.position);
		this.updateLine ();
		
	}

	public void updateAuto()
	{
		// Auto path: once the timer percent is zero or below, the note completes without touches,
		// sending ON_KEY_DONE and then ON_FINGER, once.
		if(getBPMTimePercent()<=0f)
		{
			if(isOver)
			   return ;
			WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();

			evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
			evt.data=this;
			dispatch (evt);
			isOver=true;
			WeldeNix.EditorEvent  evt2 =new WeldeNix.EditorEvent ();
			evt2.type=WeldeNix.EditorEventType.ON_FINGER;
			evt2.data=this;
			dispatch (evt2);
			isPlayingMove=true;
			
		}
	}
	public override void update ()
	{
		updateZoom();
		this.updateLine ();
		// A non-NONE autoState skips touch handling entirely for this frame.
		if(this._data.autoState!=OSUKeyState.NONE)
		{

			this.updateAuto ();
			return;
		}
		foreach(Touch finger in Input.touches)
		{
			if(!isPlayingMove&&finger.phase==TouchPhase.Moved)
			{
				WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();
				evt.type=WeldeNix.EditorEventType.ON_FINGER;
				evt.data=this;
				dispatch (evt);
				isPlayingMove=true;
			}
			
			{
				
				float distance;
				float angle;
				AUKeyTypeEnum direction;
				if(!this._leftIstouched)
				{
					// Example: a finger 80 pixels from the left key passes the 60-pixel threshold,
					// so its angle is classified and compared; at 50 pixels the key stays
					// untouched this frame.
					distance= Vector3.Distance (finger.position,leftkeypos2D);
					angle=    OSUTool.GetAngleOffset (leftkeypos2D,finger.position,180f);

					direction=AUKeyTypeEnum.SPACE;
					if(distance>=60f)
					{
						
						direction=OSUTool.getSwipeDirection (angle);
						this._leftIstouched=onSwipe (direction);
					}
				
				}
				// Every touch is tested against both keys, so a single finger can satisfy both if
				// it lies far enough from each in the matching direction.
				if(!this._rightTouched)
				{
					distance= Vector3.Distance (finger.position,rightkeypos2D);
					angle=    OSUTool.GetAngleOffset (rightkeypos2D,finger.position,180f);

					direction=AUKeyTypeEnum.SPACE;
					if(distance>=60f)
					{

						direction=OSUTool.getSwipeDirection (angle);
						this._rightTouched=onSwipe (direction);
					}	
				}

				// As in updateAuto, isOver keeps the done event from being sent again.
				if(this._rightTouched&&this._leftIstouched&&!this.isOver)
				{
					WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();

					evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
					evt.data=this;

					dispatch (evt);
					isOver=true;


				}
				
			}
			
		}

	}
	#endregion

	/// <summary>
	/// Returns the right key's local position, the second point of the pair.
	/// </summary>
	public override Vector3 getOtherKeyPos ()
	{
		return rightKey.transform.localPosition;
	}

	void updateLine ()
	{
		float angle;
		
		float distance;
		
		angle = OSUTool.GetAngle (leftKey.transform.localPosition,rightKey.transform.localPosition);
		
		distance = Vector3.Distance (leftKey.transform.localPosition,rightKey.transform.localPosition);


		// The bar starts at the left key, is rotated 90 degrees past the angle GetAngle returns,
		// and is sized to the key distance: keys 300 apart on x and 400 on y give a bar 500 long
		// and 15 thick.
		lineBar.transform.localPosition = leftKey.transform.localPosition;
		lineBar.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, angle + 90));
		
		
		_code.SetRect (0, -7, Mathf.Abs (distance), 15);
		
	}
}
