/*
 * Runs a two-point tap note: two keys joined by a bar, each latching leftDone or rightDone when
 * pressed, with ON_KEY_DONE dispatched once both are latched while isDone is unset. config spawns
 * the bar and both keys, places the right key at (x1, y1) and starts the approach timer. update
 * redraws the bar, completes the note by itself once the timer runs out if autoState is set, and
 * otherwise polls isTouched for each key.
 */
using UnityEngine;

public class RingDoubleKey : BaseKey
{
	GameObject rightKey;
	GameObject leftKey;
	
	GameObject lineBar;

	public bool leftDone;

	public bool rightDone;

	UIWidget _code;

	#region implemented abstract members of BaseKey
	public override void destroy ()
	{
		UIEventListener.Get (leftKey ).onPress  =null;
		UIEventListener.Get (rightKey).onPress  =null;
		host._pool.Despawn (rightKey.transform);
		host._pool.Despawn (leftKey.transform);
		host._pool.Despawn(lineBar.transform);
	}
	public void OnClickKeyHandler(GameObject go,bool value)
	{
		if(go==leftKey)
		{
			this.leftDone=true;
		}
		if(go==rightKey)
		{
			this.rightDone=true;
		}
		// A press on one key only latches its flag; the event waits until both keys are latched,
		// in either order.
		if(this.leftDone&&this.rightDone&&!isDone)
		{
			WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();
			evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
			evt.data=this;
			dispatch (evt);

		}
	}
	public override void config ()
	{
		this.lineBar=this.addChild (resList[1]);

		this.leftKey=this.addChild (resList[0]);

		this.rightKey=this.addChild (resList[0]);
		
		Transform zoom = GameUtils.GetComponentInChildrenByName<Transform> (leftKey,"zoom");
		zoom.transform.localScale = Vector3.one;
		zoom.transform.localRotation = Quaternion.identity;
		this.addZoom (zoom.gameObject);




		zoom = GameUtils.GetComponentInChildrenByName<Transform> (rightKey,"zoom");
		zoom.transform.localScale = Vector3.one;
		zoom.transform.localRotation = Quaternion.identity;
		this.addZoom (zoom.gameObject);



		this._code = lineBar.GetComponent<UIWidget> ();

		this.rightKey.transform.localPosition = new Vector3 (_data.x1,_data.y1,0);
		this.setKeyStyle (this.leftKey);
		this.setKeyStyle (this.rightKey);
		
		startBPMTime (_data.showToHit4_4Bpm);
		this.updateLine ();
		
	}

	bool isOver;
	public override void update ()
	{
		
		updateZoom();
		this.updateLine ();
		// The auto path has its own isOver guard and records the current cheat type on the note
		// data before dispatching.
		if(_data.autoState!=OSUKeyState.NONE&&getBPMTimePercent()<=0f&&!this.isOver)
		{
			WeldeNix.EditorEvent  evt =new WeldeNix.EditorEvent ();
			evt.type=WeldeNix.EditorEventType.ON_KEY_DONE;
			evt.data=this;
			_data.fromCheatType = OSUGamePlayManager.instance.cheatType;
			isOver=true;
			dispatch (evt);
		}
		// Once isDone is set, touch polling stops.
		if (isDone)
			return;
		bool died = isTouched (leftKey.gameObject);
		if (died)
			this.OnClickKeyHandler (leftKey.gameObject, true);
		died = isTouched (rightKey.gameObject);
		if (died)
			this.OnClickKeyHandler (rightKey.gameObject, true);
	}
	#endregion






	/// <summary>
	/// Places the bar at the left key, rotates it 90 degrees past the angle between the keys and
	/// stretches it to their distance, 15 thick.
	/// </summary>
	void updateLine ()
	{
		float angle;
		
		float distance;
		
		angle = OSUTool.GetAngle (leftKey.transform.localPosition,rightKey.transform.localPosition);
		
		distance = Vector3.Distance (leftKey.transform.localPosition,rightKey.transform.localPosition);
		
		
		lineBar.transform.localPosition = leftKey.transform.localPosition;
		lineBar.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, angle + 90));
		
		
		_code.SetRect (0, -7, Mathf.Abs (distance), 15);
		
	}

	public override Vector3 getOtherKeyPos ()
	{
		return rightKey.transform.localPosition;
	}
}
