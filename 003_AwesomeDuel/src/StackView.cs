using UnityEngine;

/// <summary>Shows one of its children at a time: SetIndex(i) shows child i; NextView and PreView step.</summary>
public class StackView : MonoBehaviour
{
    public int index = 0;

    public void SetIndex(int i)
    {
        if (transform.childCount == 0) return;
        index = Mathf.Clamp(i, 0, transform.childCount - 1);
        for (int c = 0; c < transform.childCount; ++c)
            transform.GetChild(c).gameObject.SetActive(c == index);
    }

    public void NextView()
    {
        SetIndex(index + 1);
    }

    public void PreView()
    {
        SetIndex(index - 1);
    }
}
