using UnityEngine;

/// <summary>The draw queue given to the renderers (effects, particles) on its object, in front of or behind the UI.</summary>
public class RenderQueueControl : MonoBehaviour
{
    public int renderQueue = 3000;
}
