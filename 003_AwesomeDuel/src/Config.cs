using UnityEngine;

/// <summary>
/// Marks an avatar part that has a high and a low version (children "name_h" and "name_l", found
/// by Actor when the part is attached). Set shows the high version when the part's option (hair or
/// finger detail) is on, the low one otherwise.
/// </summary>
public class Config : MonoBehaviour
{
    public enum ConfigType
    {
        Hair,
        Glove,
    }

    public ConfigType type;

    public GameObject High;

    public GameObject Low;

    public void Set(bool enable)
    {
        if (High != null)
        {
            High.SetActive(enable);
        }
        if (Low != null)
        {
            Low.SetActive(!enable);
        }
    }
}
