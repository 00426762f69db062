/*
 * Base behaviour for camera rigs: it finds the main camera through the CameraManager singleton and
 * forwards animation requests to an optional CameraAnimationController on the same object. Awake
 * caches that controller, so it must run before the animation methods can act, and every animation
 * call does nothing when no controller is present.
 */
using UnityEngine;

public class BaseCameraController : MonoBehaviour
{
	private CameraAnimationController mAnimController;

	public int fieldOfView16X9 = 25;

	public int fieldOfView4X3 = 33;

	protected bool AnimationExternalControls { get; set; }

	public virtual void Init()
	{
	}

	protected virtual void Awake()
	{
		mAnimController = GetComponent<CameraAnimationController>();
		AnimationExternalControls = false;
	}

	protected virtual void OnEnable()
	{
		// Each enable starts with animation off, turns the camera half a turn about its vertical
		// axis and pushes this rig's two field-of-view values to the manager.
		EnableAnimation(false);
		Camera camera = GetCamera();
		if (camera != null)
		{
			camera.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
		}
		if (SingletonBehaviour<CameraManager>.instance != null)
		{
			SingletonBehaviour<CameraManager>.instance.SetFOV(fieldOfView16X9, fieldOfView4X3);
		}
	}

	protected virtual void OnDisable()
	{
	}

	public Camera GetCamera()
	{
		Camera result = null;
		if (SingletonBehaviour<CameraManager>.instance != null)
		{
			result = SingletonBehaviour<CameraManager>.instance.GetMainCamera();
		}
		return result;
	}

	public virtual void SetTarget(Transform t)
	{
	}

	public virtual void SetTargetOffset(Vector3 offset)
	{
	}

	public void EnableAnimation(bool bEnable)
	{
		if (!(mAnimController == null))
		{
			mAnimController.enabled = bEnable;
		}
	}

	public void PlayAnimation(string name, float speed, int layer = 0, bool bOuter = false)
	{
		// Calls marked bOuter pass only while AnimationExternalControls is true, and Awake resets
		// it to false; calls with bOuter false pass whenever a controller exists.
		if (!(bOuter && !AnimationExternalControls) && !(mAnimController == null))
		{
			mAnimController.Play(name, speed, layer);
		}
	}

	public void StopAnimation(string name)
	{
		if (!(mAnimController == null))
		{
			mAnimController.Stop(name);
		}
	}

	public void SetAnimationSpeed(float speed, bool bOuter = false)
	{
		if (!(bOuter && !AnimationExternalControls) && !(mAnimController == null))
		{
			mAnimController.SetSpeed(speed, 0);
		}
	}

	public void SetAnimationSpeed(string name, float speed, bool bOuter = false)
	{
		if (!(bOuter && !AnimationExternalControls) && !(mAnimController == null))
		{
			mAnimController.SetSpeed(name, speed);
		}
	}

	public void RemoveAnimationClip(string name)
	{
		if (!(mAnimController == null))
		{
			mAnimController.RemoveAnimationClip(name);
		}
	}
}
