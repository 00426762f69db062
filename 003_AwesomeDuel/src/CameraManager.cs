using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The main (3D) camera and its controllers, one per CameraState: a controller is a
/// BaseCameraController under this object whose class is named after its state
/// ("FollowCameraController" for Follow). SetCameraState enables that controller only; camera
/// animations go through the current controller.
/// </summary>
public class CameraManager : SingletonBehaviour<CameraManager>
{
    public enum CameraState
    {
        Default,
        Fixed,
        Follow,
        Free,
        Dynamic,
    }

    /// <summary>
    /// The main camera's object; without one set in the inspector Camera.main's is used, or one
    /// is made under this object.
    /// </summary>
    public GameObject CameraGo;

    /// <summary>
    /// The camera animation that pins the view in play (CameraAnimReader name).
    /// </summary>
    public string fixedAnimName = string.Empty;

    public CameraState mState = CameraState.Default;

    private Dictionary<CameraState, BaseCameraController> mControllers = new Dictionary<CameraState, BaseCameraController>();
    private Action<string> mOnPlayAnim;
    private Action<string> mOnStopAnim;
    private bool mStateSet = false;

    protected override void Awake()
    {
        base.Awake();
        if (CameraGo == null && Camera.main != null)
        {
            CameraGo = Camera.main.gameObject;
        }
        if (CameraGo == null)
        {
            CameraGo = new GameObject("MainCamera");
            CameraGo.transform.parent = transform;
            CameraGo.AddComponent<Camera>();
        }
    }

    public Camera MainCamera
    {
        get { return CameraGo == null ? null : CameraGo.GetComponent<Camera>(); }
    }

    public Camera GetMainCamera()
    {
        return MainCamera;
    }

    public void InitAllController()
    {
        mControllers.Clear();
        mStateSet = false;
        foreach (BaseCameraController controller in GetComponentsInChildren<BaseCameraController>(true))
        {
            string name = controller.GetType().Name.Replace("CameraController", string.Empty);
            CameraState state;
            if (Enum.TryParse(name, out state))
            {
                mControllers[state] = controller;
                controller.Init();
                controller.enabled = false;
            }
        }
    }

    public BaseCameraController GetController(CameraState state)
    {
        BaseCameraController controller;
        mControllers.TryGetValue(state, out controller);
        return controller;
    }

    /// <summary>
    /// Switches controllers; the state already set is only switched to again when force is set. onPlay and
    /// onStop hear of camera animations started and stopped in that state.
    /// </summary>
    public void SetCameraState(CameraState state, bool force = false, Action<string> onPlay = null, Action<string> onStop = null)
    {
        mOnPlayAnim = onPlay;
        mOnStopAnim = onStop;
        if (mStateSet && state == mState && !force)
        {
            return;
        }
        mStateSet = true;
        BaseCameraController current = GetController(mState);
        if (current != null)
        {
            current.enabled = false;
        }
        mState = state;
        BaseCameraController next = GetController(state);
        if (next != null)
        {
            next.enabled = true;
        }
    }

    public void SetTarget(CameraState state, Transform target)
    {
        BaseCameraController controller = GetController(state);
        if (controller != null)
        {
            controller.SetTarget(target);
        }
    }

    public void SetTargetOffset(Vector3 offset)
    {
        BaseCameraController controller = GetController(mState);
        if (controller != null)
        {
            controller.SetTargetOffset(offset);
        }
    }

    /// <summary>
    /// fov16x9 for screens about as wide as 16:9 or wider, fov4x3 for narrower ones.
    /// </summary>
    public void SetFOV(float fov16x9, float fov4x3)
    {
        Camera camera = MainCamera;
        if (camera == null)
        {
            return;
        }
        float aspect = Screen.height == 0 ? 16f / 9f : (float)Screen.width / Screen.height;
        camera.fieldOfView = aspect >= (16f / 9f + 4f / 3f) / 2f ? fov16x9 : fov4x3;
    }

    public void PlayAnim(string name, float speed, int layer = 0, bool bOuter = false)
    {
        BaseCameraController controller = GetController(mState);
        if (controller != null)
        {
            controller.PlayAnimation(name, speed, layer, bOuter);
        }
        if (mOnPlayAnim != null)
        {
            mOnPlayAnim(name);
        }
    }

    public void StopAnim(string name)
    {
        BaseCameraController controller = GetController(mState);
        if (controller != null)
        {
            controller.StopAnimation(name);
        }
        if (mOnStopAnim != null)
        {
            mOnStopAnim(name);
        }
    }

    public void SetAnimationSpeed(float speed)
    {
        BaseCameraController controller = GetController(mState);
        if (controller != null)
        {
            controller.SetAnimationSpeed(speed);
        }
    }

    public void RemoveAnimationClip(string name)
    {
        foreach (BaseCameraController controller in mControllers.Values)
        {
            controller.RemoveAnimationClip(name);
        }
    }

    public void EnableMainCamera(bool enable)
    {
        Camera camera = MainCamera;
        if (camera != null)
        {
            camera.enabled = enable;
        }
    }

    public void ShowMainCamera()
    {
        EnableMainCamera(true);
    }

    public void HideMainCamera()
    {
        EnableMainCamera(false);
    }

    public bool MainCameraHasLayer(int layer)
    {
        Camera camera = MainCamera;
        return camera != null && (camera.cullingMask & (1 << layer)) != 0;
    }

    /// <summary>
    /// The UI cameras are the cameras under the NGUI root.
    /// </summary>
    public void ShowUICamera()
    {
        EnableUICamera(true);
    }

    public void HideUICamera()
    {
        EnableUICamera(false);
    }

    private void EnableUICamera(bool enable)
    {
        GameObject root = SingletonBehaviour<UIManager>.instance.root2d;
        if (root == null)
        {
            return;
        }
        foreach (Camera camera in root.GetComponentsInChildren<Camera>(true))
        {
            camera.enabled = enable;
        }
    }

    public void ShowMouseEffect()
    {
        SingletonBehaviour<UIManager>.instance.ShowMouseEffect(true);
    }

    public void HideMouseEffect()
    {
        SingletonBehaviour<UIManager>.instance.ShowMouseEffect(false);
    }
}
