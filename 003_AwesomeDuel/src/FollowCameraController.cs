using UnityEngine;

/// <summary>The camera state that follows the player; defaultPos is where a watcher starts.</summary>
public class FollowCameraController : BaseCameraController
{
    public Transform defaultPos;
}
