/*
 * Drives the player's role in a 3D room from a joystick. Awake attaches a Room3DProxy with
 * position sync off, and Start forwards joystick moves (with MaxSpeed) and stops to it. Close
 * returns the game manager to its previous state.
 */
using UnityEngine;
using alvatro;

public class PalacePanel : BaseDialogPanel, IRoom3DProxy
{
    private Room3DProxy room3DProxy;
    public JoyStickEx joyStick;


    void IRoom3DProxy.SitDown(bool sit)
    {
    }

    protected override void Awake()
    {
        room3DProxy = gameObject.AddComponent<Room3DProxy>();
        room3DProxy.SynchroPosition = false;
    }

    void Start()
    {
        joyStick.OnMoveAction += OnMoveAction;
        joyStick.OnStopAction += OnMoveStop;
    }

    void OnMoveAction(Vector3 dir)
    {
        room3DProxy.MyRoleMove(dir, joyStick.MaxSpeed);
    }

    void OnMoveStop()
    {
        room3DProxy.MyRoleStop();
    }

    public override void Close()
    {
        GameManager.instance.PreState();
    }

	// Update is called once per frame
	void Update () {
	
	}
}
