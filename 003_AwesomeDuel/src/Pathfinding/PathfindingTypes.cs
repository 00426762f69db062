/*
 * Delegates, enums and interfaces used by the Pathfinding graph code and the AstarPath component.
 * They cover callbacks for paths, nodes, graphs, scans and scan progress, and settings for debug
 * display, heuristics, threading and logging. They also cover the contracts a graph can implement
 * for navmesh access, linecasts and area updates.
 */
using System.Collections.Generic;
using UnityEngine;

public delegate Vector3[] GetNextTargetDelegate(Pathfinding.Path p, Vector3 currentPosition);
public delegate void NodeDelegate(Pathfinding.GraphNode node);
public delegate void OnGraphDelegate(Pathfinding.NavGraph graph);
public delegate void OnPathDelegate(Pathfinding.Path p);
public delegate void OnScanDelegate(AstarPath script);
public delegate void OnScanStatus(Pathfinding.Progress progress);

public enum GraphDebugMode
{
    Areas,
    G,
    H,
    F,
    Penalty,
    Connections,
    Tags
}

public enum GraphUpdateThreading
{
    UnityThread,
    SeparateThread,
    SeparateAndUnityInit
}

public enum Heuristic
{
    Manhattan,
    DiagonalManhattan,
    Euclidean,
    /// <summary>
    /// None is last (3), so a default Heuristic is Manhattan.
    /// </summary>
    None
}

public enum PathCompleteState
{
    NotCalculated,
    Error,
    Complete,
    Partial
}

public enum PathLog
{
    None,
    Normal,
    Heavy,
    InGame,
    OnlyErrors
}

public enum PathState
{
    Created,
    PathQueue,
    Processing,
    ReturnQueue,
    Returned
}

public enum ThreadCount
{
    /// <summary>
    /// The automatic modes are negative and None is 0; from One up, each value equals its thread
    /// count, so (int)Four is 4.
    /// </summary>
    AutomaticLowLoad = -1,
    AutomaticHighLoad = -2,
    None = 0,
    One = 1,
    Two = 2,
    Three = 3,
    Four = 4,
    Five = 5,
    Six = 6,
    Seven = 7,
    Eight = 8
}

namespace Pathfinding
{
    public enum ColliderType
    {
        Sphere,
        Capsule,
        Ray
    }

    public delegate void GraphNodeDelegate(GraphNode node);
    /// <summary>
    /// Unlike GraphNodeDelegate, this returns a bool; INavmesh.GetNodes takes this cancelable form.
    /// </summary>
    public delegate bool GraphNodeDelegateCancelable(GraphNode node);

    public enum HeuristicOptimizationMode
    {
        None,
        Random,
        RandomSpreadOut,
        Custom
    }

    public interface INavmesh
    {
        void GetNodes(GraphNodeDelegateCancelable del);
    }

    public interface INavmeshHolder
    {
        Int3 GetVertex(int i);
        int GetVertexArrayIndex(int index);
        void GetTileCoordinates(int tileIndex, out int x, out int z);
    }

    public interface IPathModifier
    {
        int Order { get; }
        void Apply(Path p);
        void PreProcess(Path p);
    }

    public interface IRaycastableGraph
    {
        /// <summary>
        /// Each longer overload adds one item to the previous one: a GraphNode hint, then a
        /// GraphHitInfo out parameter, then a list for the traced nodes.
        /// </summary>
        bool Linecast(Vector3 start, Vector3 end);
        bool Linecast(Vector3 start, Vector3 end, GraphNode hint);
        bool Linecast(Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit);
        bool Linecast(Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit, List<GraphNode> trace);
    }

    public interface IUpdatableGraph
    {
        void UpdateArea(GraphUpdateObject o);
        void UpdateAreaInit(GraphUpdateObject o);
        GraphUpdateThreading CanUpdateAsync(GraphUpdateObject o);
    }

    /// <summary>
    /// Values are positions, not counts: Four is 0, Eight is 1 and Six is 2.
    /// </summary>
    public enum NumNeighbours
    {
        Four,
        Eight,
        Six
    }

    public enum RayDirection
    {
        Up,
        Down,
        Both
    }
}

namespace Pathfinding.Util
{
    public interface IAstarPooledObject
    {
        void OnEnterPool();
    }
}
