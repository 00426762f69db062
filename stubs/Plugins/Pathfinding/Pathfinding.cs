// Stand-in for the A* Pathfinding Project (3.x): AstarPath holds one flat grid graph, the walkable
// plane, and answers GetNearest; AIPath walks its object straight toward its target over that plane
// and calls OnTargetReached on arrival. No path is searched. The rest are the types the tree's own
// A* files name in signatures, without members.
using UnityEngine;

namespace Pathfinding
{
    public class GraphNode
    {
        public bool Walkable = true;
        public Vector3 position;
    }

    public struct NNInfo
    {
        public GraphNode node;

        public NNInfo(GraphNode node)
        {
            this.node = node;
        }
    }

    public class Path
    {
    }

    public class NavGraph
    {
    }

    public struct Progress
    {
    }

    public struct Int3
    {
    }

    public class GraphUpdateObject
    {
    }

    public struct GraphHitInfo
    {
    }
}

namespace Pathfinding.Util
{
    public static class Guid
    {
        public static System.Guid NewGuid()
        {
            return System.Guid.NewGuid();
        }
    }
}

/// <summary>
/// The scene's pathfinding object. Its graph is a grid of width x depth square nodes of nodeSize in
/// the XZ plane, centred on center, every node walkable until set otherwise.
/// </summary>
public class AstarPath : MonoBehaviour
{
    public static AstarPath active;

    public Vector3 center = Vector3.zero;
    public int width = 100;
    public int depth = 100;
    public float nodeSize = 1f;

    /// <summary>
    /// A point farther than this from every node, in the XZ plane, has no nearest node.
    /// </summary>
    public float maxNearestNodeDistance = 1f;

    private Pathfinding.GraphNode[] nodes;

    void Awake()
    {
        active = this;
        Scan();
    }

    void OnDestroy()
    {
        if (active == this)
        {
            active = null;
        }
    }

    public void Scan()
    {
        nodes = new Pathfinding.GraphNode[width * depth];
        for (int z = 0; z < depth; z++)
        {
            for (int x = 0; x < width; x++)
            {
                Pathfinding.GraphNode node = new Pathfinding.GraphNode();
                node.position = center + new Vector3((x + 0.5f - width / 2f) * nodeSize, 0, (z + 0.5f - depth / 2f) * nodeSize);
                nodes[z * width + x] = node;
            }
        }
    }

    public Pathfinding.NNInfo GetNearest(Vector3 position)
    {
        if (nodes == null)
        {
            Scan();
        }
        int x = Mathf.Clamp(Mathf.FloorToInt((position.x - center.x) / nodeSize + width / 2f), 0, width - 1);
        int z = Mathf.Clamp(Mathf.FloorToInt((position.z - center.z) / nodeSize + depth / 2f), 0, depth - 1);
        Pathfinding.GraphNode node = nodes[z * width + x];
        Vector3 offset = position - node.position;
        offset.y = 0;
        if (offset.magnitude > maxNearestNodeDistance)
        {
            return new Pathfinding.NNInfo(null);
        }
        return new Pathfinding.NNInfo(node);
    }
}

/// <summary>
/// Moves its object each frame, while canMove and a target is set, straight toward the target at
/// speed units a second in the XZ plane, turning to face the way it goes; a step that would leave
/// the walkable plane of AstarPath.active is not taken. Within endReachedDistance of the target it
/// calls OnTargetReached, each frame until canMove is turned off. canSearch is held only.
/// </summary>
public class AIPath : MonoBehaviour
{
    public Transform target;
    public float speed = 3f;
    public bool canMove = true;
    public bool canSearch = true;
    public float endReachedDistance = 0.2f;

    protected virtual void Awake()
    {
    }

    void Update()
    {
        if (!canMove || target == null)
        {
            return;
        }
        Vector3 toTarget = target.position - transform.position;
        toTarget.y = 0;
        float distance = toTarget.magnitude;
        if (distance <= endReachedDistance)
        {
            OnTargetReached();
            return;
        }
        Vector3 step = toTarget / distance * Mathf.Min(distance, speed * Time.deltaTime);
        Vector3 next = transform.position + step;
        if (AstarPath.active != null)
        {
            Pathfinding.GraphNode node = AstarPath.active.GetNearest(next).node;
            if (node == null || !node.Walkable)
            {
                return;
            }
        }
        transform.rotation = Quaternion.LookRotation(toTarget);
        transform.position = next;
    }

    public virtual void OnTargetReached()
    {
    }
}
