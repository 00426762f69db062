using UnityEngine;

/// <summary>
/// While enabled, puts a copy of controllerTemplate on the ground each time the foot comes down
/// (its height falls to the shoe height).
/// </summary>
public class TrampleEffectController : MonoBehaviour
{
    public Transform foot;
    public float fShoeHeight;
    public GameObject controllerTemplate;
    private bool mDown = true;

    void Update()
    {
        if (foot == null || controllerTemplate == null)
        {
            return;
        }
        bool down = foot.position.y <= fShoeHeight;
        if (down && !mDown)
        {
            Vector3 pos = foot.position;
            Instantiate(controllerTemplate, new Vector3(pos.x, 0f, pos.z), Quaternion.identity);
        }
        mDown = down;
    }
}
