/*
 * Each frame, also in the editor, copies the target's local rotation, position and scale onto this
 * object, then clamps local x to [minX, maxX]. The default limits impose no bound. With maxX 100
 * and a target x of 150, x is set to 100. The minX check runs last, so if minX exceeds maxX, it
 * wins.
 */
using UnityEngine;


[ExecuteInEditMode]
public class UpdateTranPreFrame : MonoBehaviour {
    public Transform target;
    public float maxX = float.MaxValue;
    public float minX = float.MinValue;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (target != null)
        {
            this.transform.localRotation = target.localRotation;
            this.transform.localPosition = target.localPosition;
            this.transform.localScale = target.localScale;
            if (this.transform.localPosition.x > maxX)
                CSTransform.SetLocalX(this.transform, maxX);
            if (this.transform.localPosition.x < minX)
                CSTransform.SetLocalX(this.transform, minX);
        }
	}
}
