/*
 * Keeps this object over a target on the XZ plane with a fixed offset. The height is always
 * vOffset.y, whatever the target's y. If the target is gone, it moves to the origin and disables
 * itself.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class Follow : MonoBehaviour {
    Transform oTransform;

    public Transform Target = null;
    public Vector3 vOffset = Vector3.zero;
    public bool Smooth = true;

    void Start() {
        oTransform = transform;
    }

    void LateUpdate() {
        if (Target != null) {
            // Runs after the target's own Update, so it uses this frame's position. A target at
            // (3,5,-2) with vOffset (0,1,0) gives (3,1,-2).
            SetPosition(new Vector3(Target.position.x + vOffset.x, 0 + vOffset.y, Target.position.z + vOffset.z));
        }
        else {
            SetPosition(Vector3.zero);
            this.enabled = false;
        }
    }

    public void Adjust() {
        if (Target == null)
            return;

        if (Target != null) {
            SetPosition(new Vector3(Target.position.x + vOffset.x, 0 + vOffset.y, Target.position.z + vOffset.z));         
        }
        else {
            SetPosition(Vector3.zero);
            this.enabled = false;
        }
    }
    public void SetPosition(Vector3 pos) {
        // The smooth mode starts a one-second position tween each call, restarting it from the
        // current position. The other mode writes the position through the cached transform.
        if (Smooth) {
            TweenPosition.Begin(gameObject, 1.0f, pos);
        }
        else {
            CSTransform.SetXYZ(oTransform, pos);
        }
    }
}
