/*
 * Drives rhythm keys on screen with their countdown animation, and supplies angle helpers. A
 * BaseKey is set up with setKeyData, setContainer and setKeyStyle, which read the key's data for
 * BPM and type. start begins a countdown to the hit, and updateZoom passes the remaining fraction
 * to each ZoomAnim added with addZoom, which shrinks and turns a ring. HoldAnim drives the fill
 * ring and sweeping effect of a held key. OSUTool converts between degrees, radians, points on a
 * circle and the eight AUKeyTypeEnum directions, with angles measured from +y toward +x.
 */
using System;
using UnityEngine;
using WeldeNix;

/// <summary>
/// Base for a single key; the virtual members here do nothing or return defaults so subclasses can
/// supply behaviour.
/// </summary>
public class BaseKey : EventDispatcher {

	//reference
	public OSUViewer host;
	public UILabel uiLog;
	public bool isDone;
	public bool isStart;
	public Camera theCamera;
	public GameObject[] resList;
	public AudioSource _ac;
	
	//var
	protected float frameTime;
	protected GameObject container;
	protected OSUNormalKeyData _data;
	
	
	/// <summary>
	/// Countdown length and its absolute end in Time.time seconds, set by startBPMTime and read by
	/// getBPMTimePercent.
	/// </summary>
	private float totalTime ;
	private float overTime;
	/// <summary>
	/// Two fixed slots filled in order by addZoom, so at most two rings can be added per key.
	/// </summary>
	public ZoomAnim[] zoomAnims = new ZoomAnim[2];
	protected bool _isUp = true;
	/// <summary>
	/// Last filled slot of zoomAnims, -1 when none; updateZoom walks index+1 entries.
	/// </summary>
	private int index = -1;
	
	public BaseKey () {
		
	}
	
	public Vector3 getContainerPostion() {
		return container.transform.localPosition;	
	}
	
	/// <summary>
	/// True when a touch that began this frame hits target first along a camera ray up to 600 units
	/// long. Touches in other phases, and targets behind another collider, do not count. theCamera
	/// must be set.
	/// </summary>
	public bool isTouched ( GameObject target ) {
		Touch[] touches = Input.touches;
       
	    foreach (Touch touch in touches) {
	        if (touch.phase == TouchPhase.Began) {
	            // Construct a ray from the current touch coordinates
	            Ray ray = theCamera.ScreenPointToRay(touch.position);
	            RaycastHit hit;
	            if (Physics.Raycast(ray, out hit, 600)) {
	                if ( hit.collider.gameObject == target ) {
	                	return true; 
	                }
	            }
	        }
    	}
    	return false;	
	}
	
	public virtual void playKeyEffect ( )  {
		
	}
	
	public GameObject getContainer () {
		return container;
	}
	
	public void addZoom ( GameObject zoom ) {
		index ++;
		zoomAnims[index] = new ZoomAnim(zoom);
	}
	
	
	
	/// <summary>
	/// Needs setKeyData first, since it reads bpm, type and showToHit4_4Bpm from _data. Picks the
	/// key and ring sprite names by key type, restarts the key's scale tween, and plays the light
	/// fade over showToHit4_4Bpm minus one quarter-beat.
	/// </summary>
	public void setKeyStyle( GameObject key ) {
		
		
		
		frameTime = 60f/_data.bpm / 4f;
		key.GetComponent<UISprite>().spriteName = String.Empty;
		UISprite keyui = GameUtils.GetComponentInChildrenByName<UISprite>(key, "keyui"); 
		UISprite light = GameUtils.GetComponentInChildrenByName<UISprite>(key, "light");
		UISprite round = GameUtils.GetComponentInChildrenByName<UISprite>(key, "round"); 
		UISprite zoom = GameUtils.GetComponentInChildrenByName<UISprite>(key, "zoom"); 
		UISprite longzoom = GameUtils.GetComponentInChildrenByName<UISprite>(key, "longzoom");
		UISprite angleSprite = GameUtils.GetComponentInChildrenByName<UISprite>(key, "handArrow");
		
		// DOUBLE keys hide the arrow; other types show it when the key has one.
		if ( _data.type  == OSUKeyType.DOUBLE ) {
			keyui.GetComponent<UISprite>().spriteName = "key1";
			zoom.spriteName = "zoo1";
			angleSprite.gameObject.SetActive(false);
		}else if ( angleSprite != null ) {
			angleSprite.gameObject.SetActive(true);
		}
		
			
		// Normal and DOUBLE turn the arrow to the data's lookAtAngle. The WAY types only swap
		// sprites, and the LONG types also style the round and longzoom rings.
		if ( _data.type  == OSUKeyType.Normal ) {
			keyui.GetComponent<UISprite>().spriteName = "key4";
			zoom.spriteName = "zoom4";
			angleSprite.transform.rotation = Quaternion.Euler(0f,0f,osuData.lookAtAngle);
		}else if ( _data.type  == OSUKeyType.DOUBLE ) {
			keyui.GetComponent<UISprite>().spriteName = "key1";
			zoom.spriteName = "zoom1";
			angleSprite.transform.rotation = Quaternion.Euler(0f,0f,osuData.lookAtAngle);
		}else if ( _data.type == OSUKeyType.DOUBLE_WAY || _data.type == OSUKeyType.Normal_WAY ) {
			keyui.GetComponent<UISprite>().spriteName = "key3";
			zoom.spriteName = "zoom3";	
		} else if ( _data.type == OSUKeyType.DOUBLE_LONG  || _data.type == OSUKeyType.Normal_LONG) {
			zoom.spriteName = "zoom2";
			keyui.GetComponent<UISprite>().spriteName = "key2";
			round.spriteName = "zoom2";
			longzoom.spriteName = "ring4";
		}
	
		// At 120 bpm _frameTime is 0.125 s, so the scale tween runs 0.25 s, two quarter-beats.
		float _frameTime = 60f/_data.bpm/4f;
		UIPlayTween playTween = keyui.GetComponent<UIPlayTween>(); 
		TweenScale _tween = keyui.GetComponent<TweenScale>();
		_tween.duration	= _frameTime*2;
		playTween.resetOnPlay = true;
		playTween.Play(true);
		
		if ( light != null  ) {
			TweenAlpha _lighttween = light.GetComponent<TweenAlpha>();
			_lighttween.duration = _data.showToHit4_4Bpm- _frameTime;
			_lighttween.Play(true);
		}
		
	}
	
	public void setAngle( float angle ) {
		container.transform.rotation = Quaternion.Euler(0f,0f,angle);
	}
	
	public OSUNormalKeyData osuData {
		get {
			return _data;
		}
	}
	
	
	/// <summary>
	/// bpm4X4 is the countdown length in seconds; overTime is the moment it reaches zero.
	/// </summary>
	public void startBPMTime ( float bpm4X4 ) {
		totalTime = bpm4X4;
		overTime = Time.time + totalTime;
	}
	
	/// <summary>
	/// Every added ZoomAnim gets the same remaining fraction; with none added, len is 0 and nothing
	/// runs.
	/// </summary>
	public void updateZoom ( ) {
		float percent = getBPMTimePercent() ;
		int index_ = 0;
		int len = index+1;
		for ( index_ = 0; index_ < len ; index_ ++ ) {
			zoomAnims[index_].update(percent);
		}
	}
	
	/// <summary>
	/// Fraction of the countdown still left: 1 at start, 0 at the end, negative afterwards.
	/// Example: with totalTime 2 s and 0.5 s elapsed, it is 1.5/2 = 0.75.
	/// </summary>
	public float getBPMTimePercent () {
		float surplusTime = overTime - Time.time ;
		float percent = surplusTime/totalTime;
		return percent;
	}
	
	
	/// <summary>
	/// Subscribing onDataDestroy means dispatching ON_DISTORE on the data runs destroy on this key.
	/// </summary>
	public void setKeyData( OSUNormalKeyData data, AudioSource ac ) {
		_ac = ac;
		_data = data;
		_data.addEventListener( EditorEventType.ON_DISTORE, onDataDestroy);
	}
	
	
	public void setPosition ( Vector3 value) {
		container.transform.localPosition = value;
	}
	
	public void setContainer ( GameObject value) {
		container = value;
	}
	
	/// <summary>
	/// Takes an instance of go from the host's pool, parented under container, then resets its
	/// local scale and position and copies go's layer. Needs host and setContainer first.
	/// </summary>
	public GameObject addChild ( GameObject go ) {
		GameObject obj = host._pool.Spawn(go.transform,Vector3.zero,Quaternion.identity, container.transform, 0f).gameObject;
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = Vector3.zero;
		obj.layer = go.layer;
		return obj;
	}
	
	public void onDataDestroy (WeldeNix.EditorEvent e) {
		destroy();
	}
	
	/// <summary>
	/// Base teardown only drops the references to the camera, data and resource list.
	/// </summary>
	public virtual void destroy() {
		theCamera= null;
		
		_data = null;
		resList = null;
	}
	
	public virtual void config ( ) 
	{
	}
	
	public virtual void update ( ) 	{
		
	}
	
	/// <summary>
	/// Only the first call starts the countdown; later calls leave the running timer alone.
	/// </summary>
	public void start () {
		if ( isStart == false ) {
			startBPMTime(_data.showToHit4_4Bpm);
			isStart = true;
		}
	}
	
	public virtual bool longKeyTest() {
		return true;
	}
	public virtual Vector3 getOtherKeyPos(){
		return Vector3.zero;
	}
	
}

/// <summary>
/// Animates a held key. config hides the fill ring, round and effect and resets rotations. show
/// reveals the fill and effect, updateAmountFill sweeps them, and play swaps the zoom ring for the
/// big round and restarts the root tween.
/// </summary>
public class HoldAnim {
	public bool istouched = false;
	
	private Transform longzoom;
	private Transform zoom;
	private Transform bigRound;
	private Transform effect;
	
	private UISprite longzoomSprite;
	
	private UIPlayTween uiPlaytween;
	
	private GameObject res;
	
	public HoldAnim () {
		
	}
	
	public void config ( GameObject value ) {
		res = value;
		
		uiPlaytween = res.GetComponent<UIPlayTween>();
		
		longzoom = GameUtils.GetComponentInChildrenByName<Transform>(res, "longzoom");
		longzoom.gameObject.SetActive(false);
		
		
		bigRound = GameUtils.GetComponentInChildrenByName<Transform>(res, "round"); 
		bigRound.gameObject.SetActive(false);
		
		zoom = GameUtils.GetComponentInChildrenByName<Transform>(res, "zoom"); 
		zoom.transform.localScale = Vector3.one;
	    zoom.transform.localRotation= Quaternion.identity;
	    
		effect = GameUtils.GetComponentInChildrenByName<Transform>(res, "effect"); 
		effect.transform.localRotation= Quaternion.identity;
		
		effect.gameObject.SetActive(false);
		
		longzoomSprite = GameUtils.GetComponentInChildrenByName<UISprite>(res, "longzoom");
		longzoom.gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// value is the held fraction: the fill shows what is left, and the effect turns back toward
	/// 0°. Example: 0.25 gives fill 0.75 and z = 270; values outside 0..1 park the effect at 359.
	/// </summary>
	public void updateAmountFill( float value) {
		longzoomSprite.fillAmount = 1-value;
		
		float z = 360f - 360f*value;
		
		if ( value < 0f || value > 1f ) {
			z = 359;
		}
		
		effect.rotation = Quaternion.Euler(0f,0f,z);
	}
	
	public void setEffectTime( float time ) {
	}
	
	public void show() {
		
		effect.gameObject.SetActive(true);
		
		longzoom.gameObject.SetActive(true);
		
	}
	
	public void play (  ) {
		zoom.gameObject.SetActive(false);
		bigRound.gameObject.SetActive(true);
		
		uiPlaytween.resetOnPlay = true;
		uiPlaytween.Play(true);
	}
	

}

public class ZoomAnim {

	private GameObject _zoom;
	private float _zoomValue = 0.65f;

	public ZoomAnim ( GameObject zoom ) {
		_zoom = zoom;
	}
	
	/// <summary>
	/// Scale is 0.35 + 0.65*value: 1 at value 1, 0.675 at 0.5. Below about 0.154 it would drop
	/// under 0.45, so the last scale is kept. Rotation runs from 0° at value 1 to 180° at 0,
	/// clamped at 180 once value goes negative.
	/// </summary>
	public void update ( float value ) {
		float pScale = 1-(_zoomValue - _zoomValue*value);
		if ( pScale >= 0.45f)
		_zoom.transform.localScale = new Vector3(pScale, pScale, 1f);
		
		float rotationZ = 180-180 * value;
		if ( rotationZ >= 180f ) {
			rotationZ = 180f;
		}
		_zoom.transform.localRotation = Quaternion.Euler ( 0f, 0f, rotationZ );
	}
}

public class OSUTool {
	public OSUTool () {
		
	}
	
	/// <summary>
	/// Maps exact angles in steps of 45, from 0 as UP through RIGHT at 90, to a direction; any
	/// other value, such as 30 or 360, gives UP.
	/// </summary>
	public static AUKeyTypeEnum AngleToWay ( int value ) {
		switch ( value ) {
			case 0 :
				return AUKeyTypeEnum.UP;
			case 45 :
				return AUKeyTypeEnum.UP_RIGHT;
			case 90 :
				return AUKeyTypeEnum.RIGHT;
			case 135 :
				return AUKeyTypeEnum.DOWN_RIGHT; 
			case 180 :
				return AUKeyTypeEnum.DOWN;
			case 225 :
				return AUKeyTypeEnum.DOWN_LEFT;
			case 270 :
				return AUKeyTypeEnum.LEFT;
			case 315 :
				return AUKeyTypeEnum.UP_LEFT;
				
		}
		return AUKeyTypeEnum.UP;
	}
	
	/**
	 * 根据角度 获取滑动方向
	 *
	 * @return 方向标示量
	 */    
	public static AUKeyTypeEnum getSwipeDirection ( float value ) 
	{
		// Sectors are 45° wide and centred on multiples of 45; for example 100 lies in (67.5,
		// 112.5] and gives RIGHT. The upper UP range stops at 359, so 359.5, exactly 0 and
		// anything outside 0..360 reach the final return and also give UP.
		if((value > 337.5 && value <= 359) || (value > 0 && value <= 22.5))
		{
			return AUKeyTypeEnum.UP;
		}
		else if(value > 22.5 && value <= (45 + 22.5))
		{
			return AUKeyTypeEnum.UP_RIGHT;
		}
		else if(value > (45 + 22.5) && value <= (90 + 22.5))
		{
			return AUKeyTypeEnum.RIGHT;
		}
		else if(value > (90 +22.5) && value <= (135 + 22.5))
		{
			return AUKeyTypeEnum.DOWN_RIGHT;
		}
		else if(value > (135 + 22.5) && value <= (180 + 22.5))
		{
			return AUKeyTypeEnum.DOWN;
		}
		else if(value > (180 + 22.5) && value <= (225 + 22.5))
		{
			return AUKeyTypeEnum.DOWN_LEFT;
		}
		else if(value > (225 + 22.5) && value <= (270 + 22.5))
		{
			return AUKeyTypeEnum.LEFT;
		}
		else if(value > (270+22.5) && value <= (315 + 22.5))
		{
			return AUKeyTypeEnum.UP_LEFT;
		}
		return AUKeyTypeEnum.UP;
	}
	
	/** 
	 * 根据角度和距离，围绕中心点
	 * 获取坐标
	 */
	public static Vector3 positionTransform ( float angle , float distance, Vector3 center) {
		
		//这里angle*PI/180
		float pAngle=angleToRadian(angle);
		// Angle 0 puts the point distance above center and 90 puts it distance to the right; z is
		// kept from center.
		float x = Mathf.Sin(pAngle) * distance ;
		float y = Mathf.Cos(pAngle) * distance ;
		//圆心坐标加上计算出来的point坐标，那么得到的坐标，就是一个element的x, y，即并围绕这个点旋转
		return new Vector3 ( x + center.x, y + center.y, center.z );
	}
	
	/** 
	 * 根据起始和结束点 获取 夹角
	 * @param CirPoint Vector3 
	 * @param MovePoint Vector3 
	 */
	public static float GetAngle( Vector3 CirPoint, Vector3 MovePoint)
	{
		// Atan2 gets dx first and the reversed dy second, then 180 is added, giving 0..360. A
		// point straight above the first gives 180+180 = 360, and one straight below gives 0+180 =
		// 180.
		float angle = atan2d(MovePoint.x - CirPoint.x, CirPoint.y - MovePoint.y);
		return angle+180;
	}
	
	
	/** 
	 * 根据起始和结束点 获取 夹角
	 * @param CirPoint Vector3 
	 * @param MovePoint Vector3 
	 */
	public static float GetAngleOffset( Vector3 CirPoint, Vector3 MovePoint, float offeset = -180f)
	{
		float angle = atan2d(MovePoint.x - CirPoint.x, CirPoint.y - MovePoint.y);
		
		// The raw angle lies in -180..180, so with the default offset the result is |angle + 180|,
		// within 0..360.
		return System.Math.Abs(angle - offeset);
	}
	
	/**角度转换为弧度*/
	public static float angleToRadian (float angle) {
		return angle * 0.017453292f;
	}
	/**弧度转换为角度*/
	public static float radianToAngle (float radian) {
		return radian * 57.295776f;
	}
	
	public static float sinD( float angle ) {
		return Mathf.Sin ( angleToRadian ( angle ) );
	}
	
	public static float cosD( float angle ) {
		return Mathf.Cos ( angleToRadian ( angle ) );
	}
	
	/// <summary>
	/// x is Atan2's first argument, so the result is the angle whose tangent is x/y, in degrees.
	/// </summary>
	public static float atan2d (float x, float y)
	{
		return radianToAngle ( Mathf.Atan2 ( x, y ) );
	}
	
	
}
