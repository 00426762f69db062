/*
 * Shows or hides a 3D view by switching its camera's culling mask between the remembered mask and
 * 0. A delayed show is checked each Update against real time. When the object has a BoxCollider,
 * Awake adds a TouchAvatarArea linked to the camera's TouchMoveCamera.
 */
using UnityEngine;

public class UIShow3D : MonoBehaviour
{

    public Transform LeftTop;
    public Transform RightBottom;

    public TouchAvatarArea TouchArea;
    public Camera camera3DAvatar;
    public int cullingMask = 0;
    public GameObject target;


    private bool bWantShow;
    private float fStartTime;
    private float fDelayTime = 0.5f;

    public int layer
    {
        get { return LayerMask.NameToLayer("UI3d"); }
    }
    void Awake()
    {
        GetCamera();

        if (!camera3DAvatar) return;

        if (GetComponent<BoxCollider>() != null && TouchArea == null)
        {
            TouchArea = gameObject.GetComponent<TouchAvatarArea>();
            if (TouchArea == null)
                TouchArea = gameObject.AddComponent<TouchAvatarArea>();

            //获取vs相机
            TouchMoveCamera cam =camera3DAvatar.GetComponent<TouchMoveCamera>();
            if (cam != null)
            {
                TouchArea.touchCamera = cam;
            }
        }
 
    }

    /// <summary>
    /// A zero or negative delay is ignored, so the view is neither hidden nor shown. Otherwise it
    /// hides now, and a call at 10.0 with delay 0.3 shows on the first frame at or after 10.3.
    /// </summary>
    public void DelayShow(float delay = 0.3f)
    {
        if (delay <= 0)
            return;

        bWantShow = true;
        fStartTime = Time.realtimeSinceStartup;
        fDelayTime = delay;
        Hide();
    }

    public void Show()
    {
        GetCamera();
        if (camera3DAvatar != null)
        {
            camera3DAvatar.cullingMask = cullingMask;
        }
    }

    public void Hide()
    {
        GetCamera();
        if (camera3DAvatar != null)
        {
            camera3DAvatar.cullingMask = 0;
        }
    }

    void Update()
    {
        if (bWantShow && Time.realtimeSinceStartup - fStartTime >= fDelayTime)
        {
            Show();
            bWantShow = false;
        }
    }

    /// <summary>
    /// Falls back to the first camera in the children. Once cullingMask holds a non-zero value it
    /// is kept, so the 0 that Hide writes is not recorded.
    /// </summary>
    private void GetCamera()
    {
        if (camera3DAvatar == null)
        {
            camera3DAvatar = GetComponentInChildren<Camera>();
        }

        if (cullingMask == 0 && camera3DAvatar != null)
        {
            cullingMask = camera3DAvatar.cullingMask;
        }
    }
}
