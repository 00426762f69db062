// Stand-in for the DynamicBone plug-in (the game's customised copy, with DisableInitTransfrom):
// the components hold their settings; no bone is simulated.
using System.Collections.Generic;
using UnityEngine;

public class DynamicBone : MonoBehaviour
{
    public enum FreezeAxis
    {
        None,
    }

    public Transform m_Root;
    public float m_UpdateRate = 60f;
    public float m_Damping = 0.1f;
    public AnimationCurve m_DampingDistrib;
    public float m_Elasticity = 0.1f;
    public AnimationCurve m_ElasticityDistrib;
    public float m_Stiffness = 0.1f;
    public AnimationCurve m_StiffnessDistrib;
    public float m_Inert;
    public AnimationCurve m_InertDistrib;
    public float m_Radius;
    public AnimationCurve m_RadiusDistrib;
    public float m_EndLength;
    public Vector3 m_EndOffset;
    public Vector3 m_Gravity;
    public Vector3 m_Force;
    public List<DynamicBoneCollider> m_Colliders;
    public FreezeAxis m_FreezeAxis;

    /// <summary>
    /// The game's addition; held only.
    /// </summary>
    public bool DisableInitTransfrom;
}

public class DynamicBoneCollider : MonoBehaviour
{
}
