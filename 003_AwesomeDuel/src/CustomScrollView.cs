using UnityEngine;

/// <summary>Tells whether the scroll view on its object is being dragged.</summary>
public class CustomScrollView : MonoBehaviour
{
    public bool isDragging
    {
        get
        {
            UIScrollView sv = GetComponent<UIScrollView>();
            return sv != null && sv.isDragging;
        }
    }
}
