using UnityEngine;

/// <summary>A polygon chart: one value from 0 to 1 for each corner, read by the chart mesh.</summary>
public class UIPolygonProress : MonoBehaviour
{
    public float[] progresses = new float[0];
}
