/*
 * Passes virtual joystick input to a Room3DProxy that Awake adds to the same GameObject: each move
 * direction goes along with the joystick's MaxSpeed, and stop events halt the local role.
 */
using UnityEngine;
using System;

public class Room3D : BasePanel, IRoom3DProxy {
    public JoyStickEx joyStick;
    public GameObject HeadTextTemp;
    
    private Room3DProxy proxy;

    void IRoom3DProxy.SitDown(bool sit) {
    }

    protected override void Awake() {
        base.Awake();
        proxy = this.gameObject.AddComponent<Room3DProxy>();
    }

    void Start () {
        this.joyStick = this.GetComponentInChildren<JoyStickEx>();
        this.joyStick.OnMoveAction += new Action<Vector3>(OnMoveAction);
        this.joyStick.OnStopAction += new Action(OnMoveStop);
	}
    
    void OnMoveAction(Vector3 dir) {
        proxy.MyRoleMove(dir, joyStick.MaxSpeed);
    }

    void OnMoveStop() {
        proxy.MyRoleStop();
    }
}
