/*
 * Each late frame, turns the bone to face the target as seen from this object, easing from this
 * object's own rotation at the smoothing rate.
 */
using UnityEngine;

public class LookAt : MonoBehaviour {

	//摄像机
	public Transform target;
	//角色的根结点
	public Transform bone;
    //忽视Y轴
    public bool ingnoreY = false;
    //LookAt目标
    private Vector3 targetPosition;
    //Y轴缓动速度
    private float cameraSmoothing = 10.0f;
	Vector3 currentFocusOffset = Vector3.zero;
	
    void LateUpdate ()
    {
		if(target == null || bone == null) return;
		
		// With ingnoreY the look point takes the bone's height, so the turn stays level.
		targetPosition = new Vector3(target.position.x, ingnoreY?bone.position.y:target.position.y, target.position.z);

        Vector3 lookAtVector = (targetPosition + currentFocusOffset) - transform.position;        

		Quaternion relationRotation = Quaternion.LookRotation(lookAtVector);		
		
		bone.rotation = Quaternion.Lerp(transform.rotation, relationRotation, Time.deltaTime * cameraSmoothing);
    }
}
