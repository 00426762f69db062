using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The room item panel: tabs by RoomItemGroupType (gift, horn, entertain, action card) over a
/// wrap list of cards. A click on a tab raises Action_TypeChanged, a row that comes into view
/// Action_ShowCardItem(data index, row index) and is filled back with SetCard, a click on a card
/// Action_TriggerCard with its data index, on its download mark Action_HintDownLoad with {"id"}, on
/// exit Action_Exit. RoomItemProxy handles the events.
/// </summary>
public class ActionCardPanel : BaseDialogPanel
{
    public static event Action Action_Exit;
    public static event Action<int, int> Action_ShowCardItem;
    public static event Action<int> Action_TriggerCard;
    public static event Action<Hashtable> Action_HintDownLoad;
    public static event Action<RoomItemGroupType> Action_TypeChanged;

    /// <summary>One tab per RoomItemGroupType, in its order; each may hold a "select" child.</summary>
    public GameObject[] m_TopTypes = new GameObject[0];
    public GameObject m_Exit;
    public int m_PoolsCount;
    public GameObject m_CardPrefab;
    public UIWrapContentEx m_CardList;

    /// <summary>A card row: looked up by child names in the row.</summary>
    public class Card
    {
        public GameObject root;
        public UITexture icon;
        public UISprite rarity;
        public UILabel name;
        public UILabel count;
        public GameObject downLoad;
        public GameObject select;
        public List<UISprite> descs = new List<UISprite>();
        public int index = -1;
    }

    private Dictionary<GameObject, Card> m_Cards = new Dictionary<GameObject, Card>();

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    public void InitWidgets()
    {
        if (m_Inited)
            return;
        if (m_Exit != null)
            UIEventListener.Get(m_Exit).onClick = delegate { if (Action_Exit != null) Action_Exit(); };
        for (int i = 0; i < m_TopTypes.Length; ++i)
        {
            if (m_TopTypes[i] == null) continue;
            RoomItemGroupType type = (RoomItemGroupType)i;
            UIEventListener.Get(m_TopTypes[i]).onClick = delegate
            {
                SelectTopType(type);
                if (Action_TypeChanged != null) Action_TypeChanged(type);
            };
        }
        if (m_CardList != null)
        {
            for (int i = 0; i < m_PoolsCount; ++i)
                CreateCard(i);
            m_CardList.onInitializeItem = OnInitializeCard;
            m_CardList.SortBasedOnScrollMovement();
        }
        m_Inited = true;
    }

    void CreateCard(int i)
    {
        GameObject go = m_CardPrefab != null ? NGUITools.AddChild(m_CardList.gameObject, m_CardPrefab) : NGUITools.AddChild(m_CardList.gameObject);
        go.name = i.ToString();
        Card card = new Card();
        card.root = go;
        card.icon = Find<UITexture>(go, "icon");
        card.rarity = Find<UISprite>(go, "rarity");
        card.name = Find<UILabel>(go, "name");
        card.count = Find<UILabel>(go, "count");
        Transform t = go.transform.Find("download");
        if (t != null) card.downLoad = t.gameObject;
        t = go.transform.Find("select");
        if (t != null) card.select = t.gameObject;
        // Price slots desc1, desc2...: the key is the sprite, the value its label.
        for (int n = 1; (t = go.transform.Find("desc" + n)) != null; ++n)
            card.descs.Add(t.GetComponent<UISprite>());
        UIEventListener.Get(go).onClick = delegate { if (Action_TriggerCard != null) Action_TriggerCard(card.index); };
        if (card.downLoad != null)
            UIEventListener.Get(card.downLoad).onClick = delegate(GameObject dl)
            {
                if (Action_HintDownLoad != null) Action_HintDownLoad(UserData.Get(dl).datas);
            };
        m_Cards[go] = card;
    }

    static T Find<T>(GameObject go, string path) where T : Component
    {
        Transform t = go.transform.Find(path);
        return t != null ? t.GetComponent<T>() : null;
    }

    void OnInitializeCard(GameObject go, int realIndex, int rowIndex)
    {
        Card card;
        if (!m_Cards.TryGetValue(go, out card)) return;
        card.index = realIndex;
        if (Action_ShowCardItem != null) Action_ShowCardItem(realIndex, rowIndex);
    }

    public void SetTopTypeActive(RoomItemGroupType type, bool active)
    {
        int i = (int)type;
        if (i >= 0 && i < m_TopTypes.Length && m_TopTypes[i] != null) m_TopTypes[i].SetActive(active);
    }

    /// <summary>Marks the tab of type as selected; raises nothing.</summary>
    public void SelectTopType(RoomItemGroupType type)
    {
        for (int i = 0; i < m_TopTypes.Length; ++i)
        {
            if (m_TopTypes[i] == null) continue;
            Transform select = m_TopTypes[i].transform.Find("select");
            if (select != null) select.gameObject.SetActive(i == (int)type);
        }
    }

    /// <summary>count cards; rePos false keeps the scroll place and only redraws the cards in view.</summary>
    public void ResetCards(int count, bool rePos)
    {
        if (m_CardList != null) m_CardList.ResetContent(count, rePos);
    }

    /// <summary>
    /// Fills the row showing data place index. descs maps a money sprite to its text; hasLocal false
    /// shows the download mark.
    /// </summary>
    public void SetCard(int index, uint itemId, ulong insId, string name, Dictionary<string, string> descs, int count, string icon, string rarity, bool hasLocal, bool selected)
    {
        Card card = null;
        foreach (Card c in m_Cards.Values)
            if (c.index == index && c.root.activeSelf) card = c;
        if (card == null)
            return;
        NGUIUtil.SetUITexturePath(card.icon, icon);
        if (card.rarity != null) card.rarity.spriteName = rarity;
        if (card.name != null) card.name.text = name;
        if (card.count != null) card.count.text = count.ToString();
        if (card.downLoad != null)
        {
            card.downLoad.SetActive(!hasLocal);
            UserData.Get(card.downLoad).datas["id"] = itemId;
        }
        if (card.select != null) card.select.SetActive(selected);
        int n = 0;
        if (descs != null)
        {
            foreach (var pair in descs)
            {
                if (n >= card.descs.Count) break;
                UISprite sprite = card.descs[n++];
                if (sprite == null) continue;
                sprite.gameObject.SetActive(true);
                sprite.spriteName = pair.Key;
                UILabel label = sprite.GetComponentInChildren<UILabel>();
                if (label != null) label.text = pair.Value;
            }
        }
        for (; n < card.descs.Count; ++n)
            if (card.descs[n] != null) card.descs[n].gameObject.SetActive(false);
    }
}
