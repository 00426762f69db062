using UnityEngine;

/// <summary>On an avatar item's prefab: the extra objects (addons) the item puts on the actor.</summary>
public class AvatarAddon : MonoBehaviour
{
    public AvatarAddonInfo[] addons = new AvatarAddonInfo[0];
}
