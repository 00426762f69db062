using UnityEngine;

/// <summary>
/// Guild list dialog whose only action sends the show-my-guild event.
/// </summary>
public class GuildListPanel : BaseDialogPanel
{
    #region UI Methods
    public void ShowMyGuild()
    {
        DispatchEvent(Singleton<EventManager>.instance.showMyGuild);
    }
    #endregion

    // Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
