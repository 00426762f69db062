/// <summary>Which tips an item shows: the normal item tips, the avatar view, or both.</summary>
public class TipsConfigView
{
    public bool normalView = true;
    public bool avatarView = false;
}
