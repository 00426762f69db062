using UnityEngine;

/// <summary>Colours set in the inspector for the states of the widget it sits on.</summary>
public class ColorStorage : MonoBehaviour
{
    public Color[] colors = new Color[0];
    public Color32[] color32s = new Color32[0];
}
