using UnityEngine;

public class RotationController : MonoBehaviour { 
	public Space space = Space.Self;
	public Vector3 speed = Vector3.zero;
	// Use this for initialization
	void Start () { 
	}
	
	// Update is called once per frame
	void Update () { 
		// Speed is in degrees per second on each axis; smoothDeltaTime damps jitter from uneven
		// frames.
		this.transform.Rotate(speed * Time.smoothDeltaTime, this.space);
    }
}
