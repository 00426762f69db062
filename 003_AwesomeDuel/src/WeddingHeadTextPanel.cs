/*
 * Head-label panel for the wedding scene. The state label shows Groom, Bride, Groomsman or
 * Bridesmaid, based on GamePlayManager's wedding game info, and the name colour marks the local
 * player. Drawing still waits on WaitingRoomManager's room info. A "mask" child is found before
 * the base setup, and FadeIn/FadeOut tween its alpha.
 */
using UnityEngine;

public class WeddingHeadTextPanel : HeadTextPanel
{
    GameObject mask;
    protected override void Start()
    {
        // Looked up before base.Start so the mask is known before any label is created.
        mask = GameUtils.FindGameObjectInChildrenByName(gameObject, "mask");
        base.Start();
    }

    /// <summary>
    /// Groom and bride are matched by id first, so they get colors[0] whatever their gender; others
    /// go by gender, with MALE → Groomsman and any other → Bridesmaid, using colors[1]. Returns
    /// early if the game info isn't WeddingCgGameInfo or the role isn't in it.
    /// </summary>
    void SetRoleState(long roleId)
    {
        WeddingCgGameInfo roomInfo = SingletonMonoBehaviour<GamePlayManager>.instance.baseGameInfo as WeddingCgGameInfo;
        if (roomInfo == null)
            return;

        PlayerPublicInfo info = roomInfo.FindPlayerInfo(roleId);
        if (info == null)
            return;

        RoleKey key = new RoleKey();
        key.roleId = roleId;
        Player player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(key);
        GameObject go = GetHeadText(key);
        if (go != null)
        {
            UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "StateLabel");
            ColorStorage colors = label.GetComponent<ColorStorage>();
            if (label != null)
            {
                if (roomInfo.GroomRoleId == roleId)
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("Groom");
                    label.color = colors.colors[0];
                }
                else if (roomInfo.BrideRoleId == roleId)
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("Bride");
                    label.color = colors.colors[0];
                }
                else if (info.Gender == GenderPolicy.MALE)
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("Groomsman");
                    label.color = colors.colors[1];
                }
                else
                {
                    label.text = Singleton<StringTableReader>.instance.GetItem("Bridesmaid");
                    label.color = colors.colors[1];
                }
            }
            RepositionTable(go);
        }
    }
    protected override void SetHeatTextData(GameObject go, PlayerPublicInfo role)
    {
        // Gated on WaitingRoomManager's room info, not on the wedding game info that SetRoleState
        // reads.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
            return;

        UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "PlayNameLabel");
        ColorStorage colors = label.GetComponent<ColorStorage>();
        if (colors != null)
        {
            if (role.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                label.color = colors.colors[0];
            }
            else
            {
                label.color = colors.colors[1];
            }
        }

        SetRoleState(role.RoleID);
        base.SetHeatTextData(go, role);
    }
    /// <summary>
    /// Activates the mask and tweens its alpha to 0 with ease-out; FadeOut tweens it to 1 with
    /// ease-in, and both leave the mask active.
    /// </summary>
    void FadeIn(float time)
    {
        if(mask != null)
        {
            NGUITools.SetActive(mask, true);
            TweenAlpha.Begin(mask, time, 0f).method = UITweener.Method.EaseOut;
        }
    }
    void FadeOut(float time)
    {
        if(mask != null)
        {
            NGUITools.SetActive(mask, true);
            TweenAlpha.Begin(mask, time, 1f).method = UITweener.Method.EaseIn;
        }
    }
}
