// Stand-in for the Unity engine's UI module (UnityEngine.UI): the two layout groups that one Lua
// wrapper names. A vertical group stacks its active children downwards, `spacing` apart; a
// horizontal one lines them up to the right.
namespace UnityEngine.UI
{
    public abstract class HorizontalOrVerticalLayoutGroup : MonoBehaviour
    {
        public float spacing;
        internal abstract bool vertical { get; }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual void SetLayoutHorizontal() { if (!vertical) Place(); }
        public virtual void SetLayoutVertical() { if (vertical) Place(); }

        void Place()
        {
            float at = 0f;
            foreach (Transform child in transform)
            {
                if (!child.gameObject.activeSelf) continue;
                Vector3 p = child.localPosition;
                child.localPosition = vertical ? new Vector3(p.x, -at, p.z) : new Vector3(at, p.y, p.z);
                at += spacing;
            }
        }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        internal override bool vertical { get { return true; } }
    }
}
