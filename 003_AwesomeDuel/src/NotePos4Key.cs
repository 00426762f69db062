/*
 * Supplies world positions for flying notes. Each side has a start point and an auxiliary
 * (control) point, and end points come from the Keys array indexed by a Key4.KeyPos. Two static
 * methods translate between KeyPos and KeyValue, and the side-specific end getters use them to
 * pick the slot.
 */
using UnityEngine;

public class NotePos4Key : MonoBehaviourBase
{
    public Transform leftStart;
    public Transform rightStart;
    public Transform left;
    public Transform right;
    /// <summary>
    /// Indexed by the integer value of a Key4.KeyPos, so each slot must hold the transform for the
    /// matching position.
    /// </summary>
    public Transform[] Keys = new Transform[8];

    public Vector3 GetPos_Left_Start()
    {
        if (leftStart == null) return Vector3.zero;
        return leftStart.position;
    }

    public Vector3 GetPos_Left_Auxiliary() { return left.position; }

    /// <summary>
    /// LD and RD both map to D, so this mapping is not one-to-one. Any position not listed gives
    /// None.
    /// </summary>
    public static Key4.KeyValue GetKeyValueBy(Key4.KeyPos key)
    {
        switch (key)
        {
            case Key4.KeyPos.enmKeyPos_01: return Key4.KeyValue.enmKeyValue_L;
            case Key4.KeyPos.enmKeyPos_02: return Key4.KeyValue.enmKeyValue_R;
            case Key4.KeyPos.enmKeyPos_04: return Key4.KeyValue.enmKeyValue_L1;
            case Key4.KeyPos.enmKeyPos_08: return Key4.KeyValue.enmKeyValue_R1;
            case Key4.KeyPos.enmKeyPos_LD: return Key4.KeyValue.enmKeyValue_D;
            case Key4.KeyPos.enmKeyPos_RD: return Key4.KeyValue.enmKeyValue_D;
            case Key4.KeyPos.enmKeyPos_LL: return Key4.KeyValue.enmKeyValue_LL;
            case Key4.KeyPos.enmKeyPos_RL: return Key4.KeyValue.enmKeyValue_RL;
            default:
                return Key4.KeyValue.enmKeyValue_None;
        }
    }

    /// <summary>
    /// D is the only value that needs a side: bLeft picks LD, otherwise RD. Values not listed
    /// return enmKeyPosCount, which the end getters treat as "no position".
    /// </summary>
    public static Key4.KeyPos GetKeyPosBy(Key4.KeyValue key,bool bLeft = true)
    {
        switch (key)
        {
            case Key4.KeyValue.enmKeyValue_L: return Key4.KeyPos.enmKeyPos_01;
            case Key4.KeyValue.enmKeyValue_R: return Key4.KeyPos.enmKeyPos_02;
            case Key4.KeyValue.enmKeyValue_L1: return Key4.KeyPos.enmKeyPos_04;
            case Key4.KeyValue.enmKeyValue_R1: return Key4.KeyPos.enmKeyPos_08;
            case Key4.KeyValue.enmKeyValue_D: 
                if(bLeft)
                {
                    return Key4.KeyPos.enmKeyPos_LD;
                }
                else
                {
                    return Key4.KeyPos.enmKeyPos_RD;
                }
                
            case Key4.KeyValue.enmKeyValue_LL: return Key4.KeyPos.enmKeyPos_LL;
            case Key4.KeyValue.enmKeyValue_RL: return Key4.KeyPos.enmKeyPos_RL;
        }
        return Key4.KeyPos.enmKeyPosCount;
    }

    public Vector3 GetPos_End(Key4.KeyPos key)
    {
        return Keys[(int)key].position;
    }

    public Vector3 GetPos_Left_End(Key4.KeyValue key)
    {
        Key4.KeyPos pos = GetKeyPosBy(key);
        // An unmapped key yields Vector3.zero instead of indexing Keys.
        if (pos == Key4.KeyPos.enmKeyPosCount) return Vector3.zero;
        return Keys[(int)pos].position;
    }

    public Vector3 GetPos_Right_Start()
    {
        if (rightStart == null) return Vector3.zero;
        return rightStart.position;
    }

    public Vector3 GetPos_Right_Auxiliary() { return right.position; }

    public Vector3 GetPos_Right_End(Key4.KeyValue key)
    {
        // Passing false sends D to the RD slot. Every other value maps exactly as on the left
        // side.
        Key4.KeyPos pos = GetKeyPosBy(key, false);
        if (pos == Key4.KeyPos.enmKeyPosCount) return Vector3.zero;
        return Keys[(int)pos].position;
    }
}
