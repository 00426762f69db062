using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// 查找好友 (UI/Friend/SearchFriend): the view of SearchRoleProxy. The players recommended to the
/// player are listed when it opens; the search button keeps those whose id is the input or whose
/// name holds it, the around button lists them all again. A row shows the player's name, level
/// and photo; its add button asks the player to be a friend.
/// </summary>
public class SearchFriend : BaseDialogPanel, ISearchRoleProxy
{
    public UIInput searchInput;
    public UIButton searchBtn;
    public UIButton aroundBtn;
    public UIWrapContentEx wrap;

    private SearchRoleProxy proxy;
    private List<PlayerPublicInfo> results = new List<PlayerPublicInfo>();

    protected override void Awake()
    {
        base.Awake();
        proxy = gameObject.AddComponent<SearchRoleProxy>();
        wrap.onInitializeItem = ResultItemRender;
        EventDelegate.Add(searchBtn.onClick, () => proxy.SearchRole(searchInput.value));
        EventDelegate.Add(aroundBtn.onClick, proxy.AroundRole);
    }

    void Start()
    {
        proxy.AroundRole();
    }

    public void AddResult(PlayerPublicInfo[] found)
    {
        results.Clear();
        results.AddRange(found);
        wrap.ResetContent(results.Count, true);
    }

    void ResultItemRender(GameObject go, int realIndex, int rowIndex)
    {
        if (realIndex < 0 || realIndex >= results.Count)
        {
            Utility.Hide(go);
            return;
        }
        PlayerPublicInfo player = results[realIndex];
        GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleName").text = player.Nick;
        GameUtils.GetComponentInChildrenByName<UILabel>(go, "Level").text = player.LevelString;
        NGUIUtil.SetRolePhotoIcon(GameUtils.GetComponentInChildrenByName<UITexture>(go, "Photo"), player.RoleID);
        // Set replaces the row's earlier handler, so a reused row adds only the player it shows.
        UIButton addBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "AddBtn");
        EventDelegate.Set(addBtn.onClick, () => SingletonMonoBehaviour<FriendManager>.instance.AddFriend(player.RoleID, SourceChannel.enmSourceChannel_None));
    }
}
