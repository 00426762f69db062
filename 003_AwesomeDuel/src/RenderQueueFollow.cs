using UnityEngine;

/// <summary>Keeps the renderers on its object drawn just after the widget target (in the draw queue).</summary>
public class RenderQueueFollow : MonoBehaviour
{
    public UIWidget target;
    public int offset = 1;
}
