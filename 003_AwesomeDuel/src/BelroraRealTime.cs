/*
 * Millisecond clock on Unity time that can be paused. While paused, each realTime read moves the
 * start point forward, so the value holds until play.
 */
using UnityEngine;

//基于unity3d time 封装的RealTime，支持暂停播放
public class BelroraRealTime  {	
	private float _realTime;
	private float _initialTime;
	private bool _ispause;
	
	public BelroraRealTime(){}
	
	
	
	/// <summary>
	/// Paused at 5 s elapsed, a read at Time.time 9 sets _initialTime to 4 and still returns 5000.
	/// </summary>
	public float realTime{
	get{ 
		float currentTime = Time.time;
		if(_ispause)
			_initialTime = currentTime-_realTime;
		
		_realTime = currentTime - _initialTime;
			return _realTime*1000f; }	
	}
	
	public float time{
		get{ return Time.time*1000f;}
	}
	
	public void setTime(float time,bool IsPlay=true){	
		float currentTime = Time.realtimeSinceStartup;
		_initialTime = currentTime-time;
		_realTime = currentTime - _initialTime;
		if(!IsPlay)
			pause();
		else
			play();
	}
	
	public void StartUp(){
		_initialTime = Time.time;
	}
	
	public void pause(){
		_ispause = true;
	}
	
	public void play(){
		_ispause = false;
	}
	
}
