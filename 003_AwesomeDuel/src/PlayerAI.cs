/*
 * Turns an input direction into one frame of manual movement checked against the A* graph. Move
 * leaves any seat, stops auto movement and faces the actor along the input direction rotated by
 * the camera's yaw. It then moves the actor forward by speed times the frame time if the nearest
 * graph node there is walkable. If that node is blocked and the actor's own node is also
 * unwalkable, a point stuckError ahead is tested so an actor caught on a blocked node can still
 * walk off. Otherwise the actor goes idle and false is returned.
 */
using UnityEngine;
using Pathfinding;

[RequireComponent(typeof(HighController))]
public class PlayerAI : AStarMoveAI
{
    public Camera useCamera;

    [Range(0.0f, 2.0f)]
    public float stuckError = 1.0f;

    /// <summary>
    /// Prefers the assigned camera, then the manager's main camera, and with neither, Move does not
    /// rotate the input.
    /// </summary>
    public Camera theCamera
    {
        get
        {
            if (useCamera != null)
            {
                return useCamera;
            }

            if (SingletonBehaviour<CameraManager>.instance != null)
            {
                return SingletonBehaviour<CameraManager>.instance.GetMainCamera();
            }

            return null;
        }
    }

	public bool Move(Vector3 dir)
    {
        bool bSucess = false;

        LeaveSeat();

        StopAutoMove();

        if (AstarPath.active == null)
        {
            doIdle();
        }
        else
        {
			Vector3 targetPos;

            // Atan2 of x over z gives the heading from the forward axis; for example, dir (1, 0,
            // 0) gives 90 degrees, and with a camera yaw of 45 the actor faces 135.
            float tAngle = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
			float cAngle = 0.0f;

			Camera ca = theCamera;
			if (ca != null)
			{
				cAngle = ca.transform.eulerAngles.y;
			}
			transform.rotation = Quaternion.Euler(0, tAngle + cAngle, 0);

            targetPos = transform.TransformPoint(Vector3.forward * Time.smoothDeltaTime * speed);

            NNInfo info = AstarPath.active.GetNearest(targetPos);

            if (info.node != null)
            {
                if (info.node.Walkable == true)
                {
                    transform.position = targetPos;
                    doWalk();
                    bSucess = true;
                    return bSucess;
                }
                else
                {
                    NNInfo i = AstarPath.active.GetNearest(transform.position);
                    if (i.node != null)
                    {
                        if (i.node.Walkable == false)
                        {
                            Debug.Log("卡死");

                            Vector3 newTargetPos = transform.TransformPoint(Vector3.forward * stuckError);

                            info = AstarPath.active.GetNearest(newTargetPos);

                            if (info.node != null)
                            {
                                if (info.node.Walkable == true)
                                {
                                    transform.position = targetPos;
                                    doWalk();
                                    bSucess = true;
                                    return bSucess;
                                }
                            }
                        }
                    }

                    doIdle();
                }
            }
            else
            {
                doIdle();
            }
        }

        return bSucess;
    }
}
