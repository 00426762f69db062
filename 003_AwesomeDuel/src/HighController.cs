/*
 * Keeps the object on the ground each frame. A vertical line from height startOffset down to
 * endOffset at the object's x and z is cast against the layer named LayerName, and the object's y
 * moves to the hit point, directly or eased with SmoothDamp when Smooth is set. When nothing is
 * hit, the position is written back unchanged.
 */
using UnityEngine;

//HighController
public class HighController : MonoBehaviour
{
    private Vector3 currentPos = Vector3.zero;
    private Vector3 from = Vector3.zero;
    private Vector3 to = Vector3.zero;

    [Range(0, 10)]
    public float startOffset = 5.0f;
    [Range(-10, 0)]
    public float endOffset = -5.0f;

    public string LayerName = "Ground";
    public bool Smooth = true;

    /// <summary>
    /// Smoothing factor for "Smooth to position" functionality.
    /// </summary>
    private float SmoothingFactor = 0.08f;
    private float SmoothVel;

    private RaycastHit hitInfo;

    void Start()
    {
    }

    void Update()
    {
        currentPos = transform.position;

        from.x = currentPos.x;
        // The line uses fixed world heights rather than heights relative to the object, so ground
        // outside the startOffset to endOffset range (5 to -5 by default) is not found.
        from.y = startOffset;
        from.z = currentPos.z;

        to.x = currentPos.x;
        to.y = endOffset;
        to.z = currentPos.z;

        Debug.DrawLine(from, to, Color.red);

        if (Physics.Linecast(from, to, out hitInfo, 1 << LayerMask.NameToLayer(LayerName)))
        {
            //物体SmoothDaming的时候,要考虑物体在当前位置和目标位置的差值,总结一下:
            //1.如果物体位置和目标位置的差值很大时(比如超出物体高度这么大),SmoothDamp与Lerp效果是差不多的,因为SmoothDamp默认的maxspeed值是无限大的
            //2.SmoothDamp方法是适合用来对角色移动,CameraShaking这样的运动,需要作出响应的干扰动画
            if (Smooth)
            {
                currentPos.y = Mathf.SmoothDamp(currentPos.y, hitInfo.point.y, ref SmoothVel, SmoothingFactor);
            }
            else
            {
                currentPos.y = hitInfo.point.y;
            }
        }

        transform.position = currentPos;
    }
}
