using UnityEngine;

/// <summary>The player's row on the guide's rank list: name, photo and score.</summary>
public class RoleRankGuide : MonoBehaviour
{
    public UILabel nameLabel;
    public UITexture photo;
    public UILabel scoreLabel;

    public void SetRoleInfo(string name, long roleId)
    {
        if (nameLabel != null) nameLabel.text = name;
        if (photo != null) photo.SetRolePhotoIcon(roleId);
    }

    public void SetScore(string score)
    {
        if (scoreLabel != null) scoreLabel.text = score;
    }
}
