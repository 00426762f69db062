/*
 * Provides a WorldMapView.BuildingType tag for a map object, plus the scale tween to play when it
 * is clicked.
 */
using UnityEngine;



 public class BuildingID : MonoBehaviour 
{
    public WorldMapView.BuildingType ID;
    public GameObject Bone;
    public GameObject BulidnName;

    /// <summary>
    /// Uses Bone's TweenScale when Bone is set, otherwise this object's own. The result is null if
    /// that object has none.
    /// </summary>
    public TweenScale GetClickAnimation()
    {
        TweenScale Animation = null;
        if (Bone != null)
        {
            Animation =  Bone.GetComponent<TweenScale>();
        }
        else
        {
            Animation = this.gameObject.GetComponent<TweenScale>();
        }
        return Animation;
    }
}
