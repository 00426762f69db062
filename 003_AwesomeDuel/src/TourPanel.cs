/*
 * Sets up a tour map: five numbered map points, where the first four are enabled and the fifth is
 * shown as not open, and a wrapped list of 10 items whose clicks open the tour gate panel.
 */
using UnityEngine;

public class TourPanel : BaseDialogPanel
{
    public GameObject PointRenderTemp;
    public UIWrapContentEx wrap;

    protected override void Awake()
    {
        base.Awake();
        // Points 1 to 4 are enabled and point 5 is shown as not open.
        AddPoint(1, true);
        AddPoint(2, true);
        AddPoint(3, true);
        AddPoint(4, true);
        AddPoint(5, false);


        // Subscribed in Awake so items built later by ResetContent in Start get click handlers.
        wrap.onInitializeItem += WrapInitRenderHandler;
    }

    void WrapInitRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        UIEventListener.Get(go).onClick += RenderClickHandler;
    }

    void RenderClickHandler(GameObject go)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.TourGatePanel);
    }


    void AddPoint(int i, bool enable)
    {
        // Each point is attached under a child named "point" plus the number. If that child is
        // missing, the point is skipped.
        GameObject point = GameUtils.FindGameObjectInChildrenByName(gameObject, "point" + i.ToString());
        if (point != null)
        {
            GameObject obj = NGUITools.AddChild(point, PointRenderTemp);
            obj.GetComponent<UISprite>().spriteName = enable ? "point" + i.ToString() : "point_Not_open";
            GameUtils.GetComponentInChildrenByName<UISprite>(obj, "nameBg").spriteName = enable ? "pointbg_9" : "pointbg_glay_9";
            // A disabled point also loses its collider, so it cannot be clicked.
            obj.GetComponent<BoxCollider>().enabled = enable;
            GameUtils.GetComponentInChildrenByName<UILabel>(obj, "nameLabel").color = enable ? Color.blue : Color.gray;
        }
    }

    void Start()
    {
        wrap.ResetContent(10);
    }

    void Update()
    {

    }
}
