using UnityEngine;

/// <summary>A row of the PK award list; each field goes to the label of the same name under the row.</summary>
public class PkAwardItem : MonoBehaviour
{
    void SetLabel(string name, string text)
    {
        UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, name);
        if (label != null) label.text = text;
    }

    public void SetItem(PkAwardItemVo vo)
    {
        if (vo == null) return;
        SetLabel("pos", vo.pos);
        SetLabel("point", vo.point);
        SetLabel("achieve", vo.achieve);
        SetLabel("gcoin", vo.gcoin);
        SetLabel("score", vo.score);
        SetLabel("title", vo.title);
    }
}
