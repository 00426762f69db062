/*
 * Opens the add-friend record panel only when FriendManager holds at least one record, then sets
 * ShowAddFreindApply.
 */
using UnityEngine;

public class AddFriendRecoredHint : HintBase
{

    public AddFriendRecoredHint()
    {
    }

    public override void Show()
    {
        base.Show();
        if (SingletonMonoBehaviour<FriendManager>.instance.AddFriendRecords.Length > 0)
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.AddFriendRecordPanel);
        }
        // Set even when the record list is empty and no panel opened.
        SingletonMonoBehaviour<FriendManager>.instance.ShowAddFreindApply = true;
    }
}
