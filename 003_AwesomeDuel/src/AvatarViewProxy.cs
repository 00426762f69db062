/*
 * Previews an item on a 3D player model inside the avatar tooltip. ShowAvatarView dresses one
 * model in an ordinary clothing or beauty item. Items listed as wedding avatars go instead to
 * ShowAvatarViewEx, which dresses a female and a male model side by side and links them with an
 * effect. SetGender creates models lazily, one per gender, inside the tooltip's UIShow3D, and
 * caches them in m_Players until the tooltip reports its destruction. Because SetGender builds
 * models from m_Show3D, each show path reads m_Show3D from the tooltip before calling it.
 */
using System.Collections.Generic;
using UnityEngine;

public class AvatarViewProxy : Singleton<AvatarViewProxy>
{
    private UIShow3D m_Show3D;
    /// <summary>
    /// Cached preview model per gender value; it is emptied when the tooltip is destroyed, so the
    /// next show builds fresh models in the new tooltip.
    /// </summary>
    private Dictionary<uint, Player> m_Players = new Dictionary<uint, Player>();
    private uint m_eGender = GenderPolicy.FEMALE;
    /// <summary>
    /// Handle of the wedding effect last played, or 0 if none; it is kept so the next wedding
    /// preview stops it before starting another.
    /// </summary>
    private int m_weddingEffectIndex;

    public AvatarViewProxy()
    {
        RegisterEvent();
    }

    public void RegisterEvent()
    {
        // Plain assignment, not +=, so registering again replaces the handler instead of adding a
        // second one.
        AvatarViewTip.Action_Destroy = OnDestroyViewPanel;
    }

    private void OnDestroyViewPanel()
    {
        m_Players.Clear();
    }

    public void ShowAvatarView(Transform target, Transform candidateTarget, uint itemid, bool state, UIWidget.Pivot iPivot)
    {
        if (Singleton<WeddingItemReader>.instance.weddingAvatars.Contains(itemid))
        {
            ShowAvatarViewEx(target, candidateTarget, itemid, state, iPivot);
            return;
        }

        if (state)
        {
            var itemData = Singleton<ItemReader>.instance.GetItem(itemid);
            if (null == itemData) return;
            // Only cloth or beauty items can be previewed; any other item leaves the tooltip as it
            // is.
            if (!itemData.isCloth && !itemData.isBeauty) return;

            var avatarTip = SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.AvatarView) as AvatarViewTip;
            if (null == avatarTip) return;

            avatarTip.ResetPos();
            m_Show3D = avatarTip.m_Show3D;

            var gender = itemData.Gender;
            // A COMMON item fits either gender, so the preview uses the local player's own gender.
            if (gender == GenderPolicy.COMMON)
            {
                gender = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender;
            }
            var player = SetGender(gender);
            // The cached model may still wear a previous preview, so it is stripped back to its
            // defaults before the item goes on.
            player.TakeOffAllDecoration();
            player.ResetAllAvatars(player.defaultAvatars);
            player.Wear(itemid);
            StoreProxy.PlayTryonAnimation(player, itemid);
            avatarTip.Show();
            SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(avatarTip, target, candidateTarget, iPivot);
        }
        else
        {
            var avatarTip = SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.AvatarView) as AvatarViewTip;
            avatarTip.Hide();
        }
    }

    public void ShowAvatarViewEx(Transform target, Transform candidateTarget, uint itemid, bool state, UIWidget.Pivot iPivot)
    {
        if (state)
        {
            var itemData = Singleton<ItemReader>.instance.GetItem(itemid);
            if (null == itemData) return;

            var maleAvatars = new List<uint>();
            var femaleAvatars = new List<uint>();
            foreach (var param in itemData.paramss)
            {
                var subItemData = Singleton<ItemReader>.instance.GetItem(param.Key);
                if (null == subItemData) continue;

                // Sub-items with the female bit go on the female model; every other sub-item,
                // whatever its gender value, goes on the male one.
                if ((subItemData.Gender & GenderPolicy.FEMALE) != 0)
                {
                    femaleAvatars.Add(subItemData.Id);
                }
                else
                {
                    maleAvatars.Add(subItemData.Id);
                }
            }

            var avatarTip = SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.AvatarView) as AvatarViewTip;
            if (null == avatarTip) return;
            avatarTip.ResetPos();

            m_Show3D = avatarTip.m_Show3D;
            // switchActive is false so that fetching one gender does not hide the other; both
            // models are then activated explicitly.
            var female = SetGender(GenderPolicy.FEMALE, false);
            female.gameObject.SetActive(true);
            female.ResetAllAvatars(femaleAvatars);
            var male = SetGender(GenderPolicy.MALE, false);
            male.gameObject.SetActive(true);
            male.ResetAllAvatars(maleAvatars);

            if (m_weddingEffectIndex != 0)
            {
                SingletonMonoBehaviour<EffectManager>.instance.StopEffect(m_weddingEffectIndex);
            }
            // The effect ties the male and female models together on the UI3d layer; its index is
            // stored so the next wedding preview can stop it.
            m_weddingEffectIndex = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(102, male.gameObject, female.gameObject, LayerMask.NameToLayer("UI3d"));

            avatarTip.Show();
            SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(avatarTip, target, candidateTarget, iPivot);
        }
        else
        {
            var avatarTip = SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.AvatarView) as AvatarViewTip;
            avatarTip.Hide();
        }
    }

    /// <summary>
    /// Records the gender and creates its model on first request. When switchActive is true, only
    /// that gender's model is left active, and entries whose model or GameObject is gone are
    /// skipped. For example, SetGender(MALE) after a female preview creates a male model and hides
    /// the female one.
    /// </summary>
    public Player SetGender(uint gender, bool switchActive = true)
    {
        m_eGender = gender;
        if (!m_Players.ContainsKey(m_eGender))
        {
            var player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(m_eGender, m_Show3D.layer, m_Show3D.target);
            m_Players.Add(gender, player);
        }

        if (switchActive)
        {
            foreach (var pair in m_Players)
            {
                if (null == pair.Value || null == pair.Value.gameObject)
                {
                    continue;
                }

                pair.Value.gameObject.SetActive(m_eGender == pair.Key);
            }
        }

        return m_Players[m_eGender];
    }
}
