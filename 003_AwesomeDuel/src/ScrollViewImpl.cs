using UnityEngine;

/// <summary>
/// Fills a scroll view from top to bottom with labels and prefab copies, each spaceY below the one
/// before; End scrolls back to the top. Reset removes what was added.
/// </summary>
public class ScrollViewImpl : MonoBehaviour
{
    public UIScrollView scrollView;
    /// <summary>Where the rows go; the object itself when unset.</summary>
    public GameObject content;
    public int width = 400;

    float m_Y = 0f;

    GameObject parent { get { return content != null ? content : gameObject; } }

    public void Reset()
    {
        Transform t = parent.transform;
        for (int i = t.childCount - 1; i >= 0; --i) Destroy(t.GetChild(i).gameObject);
        m_Y = 0f;
    }

    public void AddLabel(string text, int spaceY, Color color, int fontSize, UIWidget.Pivot pivot)
    {
        GameObject go = NGUITools.AddChild(parent);
        UILabel label = go.AddComponent<UILabel>();
        label.pivot = pivot;
        label.fontSize = fontSize;
        label.color = color;
        label.width = width;
        label.text = text;
        label.height = Mathf.Max(fontSize, Mathf.CeilToInt(label.printedSize.y));
        Place(go, label.height, spaceY);
    }

    public GameObject AddPrefab(GameObject prefab, int spaceY)
    {
        GameObject go = NGUITools.AddChild(parent, prefab);
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
        Place(go, Mathf.CeilToInt(b.size.y), spaceY);
        return go;
    }

    void Place(GameObject go, int height, int spaceY)
    {
        m_Y -= spaceY;
        go.transform.localPosition = new Vector3(0f, m_Y, 0f);
        m_Y -= height;
    }

    public void End()
    {
        if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (scrollView != null) scrollView.ResetPosition();
    }
}
