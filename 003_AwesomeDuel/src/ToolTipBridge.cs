using UnityEngine;

/// <summary>Holds the tooltip text of the object it sits on.</summary>
public class ToolTipBridge : MonoBehaviour
{
    public string content;
}
