using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// Queued by ItemProxy when items were decomposed automatically: opens the decomposition panel with
/// the destroyed items in its source list and the gained items in its destination list; the panel
/// resumes the hint queue when it closes.
/// </summary>
public class AutoDecompostionHint : HintBase
{
    private List<ItemBase> m_Srcs;
    private List<ItemBase> m_Dests;

    public AutoDecompostionHint(List<ItemBase> srcs, List<ItemBase> dests)
    {
        m_Srcs = srcs;
        m_Dests = dests;
    }

    public override void Show()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<AutoDecompositePanel>(UIPath.AutoDecompositePanel, (AutoDecompositePanel panel) =>
        {
            if (panel == null) return;
            panel.InitWidgets();
            panel.m_Srcs.Action_ShowItems = (impl, index, row) => ShowItem(m_Srcs, impl, index);
            panel.m_Dests.Action_ShowItems = (impl, index, row) => ShowItem(m_Dests, impl, index);
            panel.m_Srcs.ResetContent(m_Srcs.Count, true);
            panel.m_Dests.ResetContent(m_Dests.Count, true);
        });
    }

    static void ShowItem(List<ItemBase> items, WrapContentImpl<BoxItem> impl, int index)
    {
        if (index < 0 || index >= items.Count) return;
        uint itemId = (uint)items[index].nItemID;
        ItemData data = Singleton<ItemReader>.instance.GetItem(itemId);
        if (data == null) return;
        BoxItemVo vo = new BoxItemVo();
        vo.id = itemId;
        vo.chip = false;
        vo.namex = StoreProxy.GetItemName(data);
        vo.icon = StoreProxy.GetItemIconPath(data);
        vo.rarity = StoreProxy.GetItemRaritySprite(itemId);
        vo.count = ItemProxy.GetItemQuantityDesc(itemId, (int)items[index].nQuantity);
        impl.SetItem(index, vo);
    }
}
