using UnityEngine;

/// <summary>
/// Note positions of the old note mode, from the prefab's transforms: one start per pad, and
/// MAX_NUM end slots (ROW_NUM rows of COL_NUM) each with the auxiliary point its track bends by.
/// </summary>
public class NotePos : MonoBehaviour
{
    public const int ROW_NUM = 3;
    public const int COL_NUM = 3;
    public const int MAX_NUM = ROW_NUM * COL_NUM;

    public Transform leftStart;
    public Transform rightStart;
    public Transform[] leftEnds = new Transform[MAX_NUM];
    public Transform[] rightEnds = new Transform[MAX_NUM];
    public Transform[] leftAuxiliaries = new Transform[MAX_NUM];
    public Transform[] rightAuxiliaries = new Transform[MAX_NUM];

    public Vector3 GetPos_Left_Start()
    {
        return leftStart.position;
    }

    public Vector3 GetPos_Right_Start()
    {
        return rightStart.position;
    }

    public Vector3 GetPos_Left_End(int index)
    {
        return leftEnds[index].position;
    }

    public Vector3 GetPos_Right_End(int index)
    {
        return rightEnds[index].position;
    }

    public Vector3 GetPos_Left_Auxiliary(int index)
    {
        return leftAuxiliaries[index].position;
    }

    public Vector3 GetPos_Right_Auxiliary(int index)
    {
        return rightAuxiliaries[index].position;
    }
}
