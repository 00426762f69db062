/*
 * Walks an actor through a queue of points using a coroutine Task. MoveTo adds a point and then
 * starts the task, resumes it, or leaves a running one alone. The coroutine faces each point in
 * turn, steps forward each frame until within one step of it, and removes it from the queue. When
 * the queue empties, the actor goes idle, and destroying the component stops the task.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MoveAI : MonoBehaviour
{
    Actor player;
    Task moveTask = null;

    List<Vector4> destPoss = new List<Vector4>();
    Vector3 destPos = Vector3.zero;

    /// <summary>
    /// Returns the existing component on the object or adds one, so callers never create a second.
    /// </summary>
    public static MoveAI Get(GameObject go)
    {
        MoveAI ma = go.GetComponent<MoveAI>();
        if (ma == null)
        {
            ma = go.AddComponent<MoveAI>();
        }
        return ma;
    }

    void Awake()
    {
        player = GetComponent<Actor>();
    }

    void OnDestroy()
    {
        if (moveTask != null)
        {
            moveTask.Stop();
            moveTask = null;
        }
    }

    public void MoveTo(Vector3 position, float speed = 1.0f)
    {
        Vector4 v4 = new Vector4(position.x, position.y, position.z, speed);
        // Speed values of zero or below are raised to 0.03.
        if (v4.w <= 0)
        {
            v4.w = 0.03f;
        }
        destPoss.Add(v4);

        if (moveTask == null)
        {
            moveTask = new Task(MoveTo(), true);
        }
        else if (moveTask.Paused)
        {
            moveTask.Unpause();
        }
        else
        {
            // A running task picks up the new point from the shared queue, so no second task is
            // started.
            if (moveTask.Running)
            {
                return;
            }
            moveTask = new Task(MoveTo(), true);
        }
    }

    IEnumerator MoveTo()
    {
        if (destPoss == null)
        {
            yield break;
        }

        if (destPoss.Count == 0)
        {
            if (player != null)
            {
                player.Idle();
            }
            yield break;
        }

        if (player != null)
        {
            player.Walk(true);
        }

        while (true)
        {
            destPos.Set(destPoss[0].x, destPoss[0].y, destPoss[0].z);

            Vector3 dirvec = destPos - transform.localPosition;

            transform.rotation = Quaternion.LookRotation(dirvec, Vector3.up);

            while (true)
            {
                // The step is 0.9 units per second of smoothed frame time along the local forward
                // axis, after the facing set above. The loop stops when the remaining distance is
                // under one step, so the actor ends less than one step short of the point.
                Vector3 walkLength = Vector3.forward * Time.smoothDeltaTime * 0.9f;
                if (Vector3.Distance(transform.localPosition, destPos) < walkLength.magnitude)
                {
                    break;
                }
                transform.Translate(walkLength);

                yield return null;
            }

            yield return null;

            if (destPoss == null)
            {
                break;
            }

            destPoss.Remove(destPoss[0]);

            if (destPoss.Count == 0)
            {
                break;
            }
        }

        if (player != null)
        {
            player.Idle();
        }
    }

    public void TeleportTo(Vector3 position)
    {

    }
}
