using UnityEngine;

/// <summary>
/// One cell of a CustomGrid: Init binds its widgets once, upDateData shows a CustomData (forced
/// redraws the same data again), and a click selects it in its grid through selectedHandler.
/// </summary>
public class CustomBaseItem : MonoBehaviour
{
    protected CustomData _data;
    /// <summary>The grid the cell belongs to; set when the grid makes it.</summary>
    public CustomGrid grid;

    public virtual void Init()
    {
        UIEventListener.Get(gameObject).onClick += delegate(GameObject go) { selectedHandler(); };
    }

    public virtual void upDateData(CustomData d, bool forced)
    {
        _data = d;
    }

    public virtual void selectedHandler()
    {
        if (grid != null) grid.OnItemSelected(this);
    }

    public CustomData customData { get { return _data; } }
}
