/*
 * After play is called, moves the object down 0.1 units along its local y each frame for 0.3
 * seconds.
 */
using UnityEngine;

public class MissEffect : MonoBehaviour {

    private bool isPlay;

    public MissEffect() { }

	public void play () {
        isPlay = true;
        Invoke( "over", 0.3F );
	}
	
	// Update is called once per frame
	void Update () {
        if ( isPlay ) {
            this.gameObject.transform.Translate( new Vector3( 0f, -0.1F, 0f ) );
        }
	}

    void Start() {
    }

    void over() {
        isPlay = false;
    }
}
