/*
 * Fills one friend list row from a PlayerPublicInfo with the nickname, level text, photo and
 * gender sprite, and wires the row's control button to open that player's simple info with the
 * Friend source.
 */
using UnityEngine;

public static class SimpleRoleInfoRenderer  {

	
    public static void FriendItemRenderHandler(GameObject go, object obj) {
        PlayerPublicInfo roleIfo = obj as PlayerPublicInfo;

        UILabel RoleName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleName");
        RoleName.text = roleIfo.Nick;

        UIButton ControlBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "ControlBtn");

        UILabel desc = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Desc");
        // Rows without a Desc child skip the level text.
        if (desc != null)
        {
            desc.text = roleIfo.LevelString;
        }

        UITexture Photo = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Photo");
        NGUIUtil.SetRolePhotoIcon(Photo, roleIfo.RoleID);

        UnityEngine.GameObject toolTipGo = GameUtils.FindGameObjectInChildrenByName(go, "tipsPos");

        UISprite sex = GameUtils.GetComponentInChildrenByName<UISprite>(go, "Gender");
        // Any other gender value leaves the sprite as it was from the row's previous use.
        if (roleIfo.Gender == GenderPolicy.FEMALE) {
            sex.spriteName = "girl";

        } else if (roleIfo.Gender == GenderPolicy.MALE) {
            sex.spriteName = "boy";
        }
        // Set replaces any earlier handler, so a reused row opens only the player it now shows.
        EventDelegate.Set(ControlBtn.onClick, delegate ()
        {
            SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(roleIfo.RoleID, RALSAVO.SourceChannel.Friend);
        });
    }
}
