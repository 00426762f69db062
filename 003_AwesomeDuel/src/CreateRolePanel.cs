using System;
using UnityEngine;

/// <summary>
/// The create-role screen that the Register state shows: the name field starts with the random
/// name the server gave at login, the toggle picks the gender, and the create button asks
/// RegisterManager to create the role with the name the player typed (an empty name is refused, as
/// the create-room panel refuses one).
/// </summary>
public class CreateRolePanel : BasePanel
{
    public UIInput m_NameInput;
    public UIToggle m_MaleToggle;
    public GameObject m_CreateBtn;

    protected override void Awake()
    {
        base.Awake();
        if (m_NameInput != null)
            m_NameInput.value = SingletonMonoBehaviour<RegisterManager>.instance.RandomName;
        if (m_CreateBtn != null)
            UIEventListener.Get(m_CreateBtn).onClick = OnCreateClick;
    }

    void OnCreateClick(GameObject go)
    {
        if (m_NameInput.value.Equals(string.Empty))
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox(LanguageManager.Get("PleaseEnterAName"));
            return;
        }
        RALSAVO.Gender gender = (m_MaleToggle == null || m_MaleToggle.value) ? RALSAVO.Gender.Man : RALSAVO.Gender.Female;
        SingletonMonoBehaviour<RegisterManager>.instance.CreateRole(m_NameInput.value, gender);
    }
}
