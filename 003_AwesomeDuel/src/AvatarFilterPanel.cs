/*
 * Dialog that lets the player filter avatars either by picking labels from a scrolling list or by
 * typing a search string, with a toggle that switches between the two pages. It does no filtering
 * itself: button presses, page switches and label clicks go out through static Action fields.
 * Listeners push content back through SetLabelItem, ResetLabels and SetSearchContent. m_curPage,
 * set by SetFilterToggle, decides whether OK raises Action_OK or Action_DoSearch with the input
 * text. Label rows are recycled by the wrap list, so OnLabelItem keeps two maps between rows and
 * data indices, and SetLabelItem reads them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AvatarFilterPanel : BaseDialogPanel
{
    public static Action Action_Exit;

    public static Action Action_OK;

    public static Action<int> Action_LabelClicked;

    public static Action<int, int> Action_ShowLabelItem;

    public static Action<FilterPage> Action_FilterPage;

    public static Action<string> Action_DoSearch;

    public GameObject m_Exit;

    public GameObject m_OK;

    public UIWrapContentEx m_LabelsList;

    public UIInput m_Input;

    public GameObject m_ContentRoot;

    public SimpleToggle m_FilterToggle;

    /// <summary>
    /// Maps a row object to its cached widgets. A row is added the first time the wrap list hands
    /// it to OnLabelItem.
    /// </summary>
    private Dictionary<GameObject, LabelItem> m_LabelItems = new Dictionary<GameObject, LabelItem>();

    /// <summary>
    /// Maps a data index to the row now showing it. SetLabelItem ignores any index that has no
    /// entry here.
    /// </summary>
    private Dictionary<int, GameObject> m_LabelsIndexs = new Dictionary<int, GameObject>();

    /// <summary>
    /// Maps each filter page to its content object. SetFilterToggle activates only the object of
    /// the current page.
    /// </summary>
    private Dictionary<FilterPage, GameObject> m_Pages = new Dictionary<FilterPage, GameObject>();

    private FilterPage m_curPage;

    /// <summary>
    /// Runs once, from Start, guarded by m_Inited, so later calls return at once. It wires the
    /// buttons, the wrap list callback and the page toggle.
    /// </summary>
    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        UIEventListener.Get(m_Exit).onClick += delegate(GameObject go2)
        {
            if (null != Action_Exit)
            {
                Action_Exit();
            }
            Close();
        };
        UIEventListener.Get(m_OK).onClick += delegate(GameObject go2)
        {
            // On the label page, OK confirms the chosen labels. On any other page it runs a search
            // with the current input text.
            if (m_curPage == FilterPage.Label)
            {
                if (null != Action_OK)
                {
                    Action_OK();
                }
            }
            else if (null != Action_DoSearch)
            {
                Action_DoSearch(m_Input.value);
            }
        };
        m_LabelsList.onInitializeItem = OnLabelItem;
        InitFilterToggle();
        m_Inited = true;
    }

    private void InitFilterToggle()
    {
        m_FilterToggle.Init(delegate (GameObject go)
        {
            FilterPage fp = (FilterPage)UserData.Get(go).obj;
            SetFilterToggle(fp);
            if (null != Action_FilterPage)
            {
                Action_FilterPage(fp);
            }
        });
        // Pages are matched by child name: toggle button "1" and content object "1" become page 0,
        // "2" becomes page 1, and so on. The loop stops at the first number missing under either
        // parent. A button whose content object is missing still gets its index but no page entry.
        for (int i = 0; i < 100; i++)
        {
            Transform transformT = m_FilterToggle.gameObject.transform.Find($"{i + 1}");
            if (null == transformT)
                break;
            UserData.Get(transformT.gameObject).obj = i;
            Transform transform = m_ContentRoot.gameObject.transform.Find($"{i + 1}");
            if (null == transform)
                break;
            m_Pages.Add((FilterPage)i, transform.gameObject);
        }
        // Opens on the search page, which also hides every other page object.
        SetFilterToggle(FilterPage.Search);
    }

    public void SetFilterToggle(FilterPage tab)
    {
        m_curPage = tab;
        // The enum value is used directly as the toggle button index, matching the child numbering
        // above.
        m_FilterToggle.ToggleButton((int)tab);
        foreach (var go in m_Pages)
            go.Value.SetActive(tab == go.Key);
    }

    private void InitLabelItem(GameObject go)
    {
        LabelItem ai = new LabelItem();
        ai.root = go;
        ai.arrow = go.transform.FindChild("check/arrow").gameObject;
        ai.title = go.transform.FindChild("Label").GetComponent<UILabel>();
        m_LabelItems.Add(go, ai);
        UIEventListener.Get(go).onClick += delegate(GameObject go2)
        {
            // A row clicked before SetLabelItem has written an index into it carries null and the
            // click is ignored.
            if (UserData.Get(go2).obj == null)
            {
                return;
            }
            int index = (int)UserData.Get(go2).obj;
            if (null != Action_LabelClicked)
            {
                Action_LabelClicked(index);
            }
        };
    }

    private void OnLabelItem(GameObject go, int realIndex, int rowIndex)
    {
        if (null == go)
        {
            return;
        }
        // Nothing in this method changes preIndex, so listeners receive -1 as the second argument.
        int preIndex = -1;
        if (!m_LabelItems.ContainsKey(go))
        {
            InitLabelItem(go);
        }
        else
        {
            int oldIndex = m_LabelItems[go].index;
            if (oldIndex != realIndex && m_LabelsIndexs.ContainsKey(oldIndex) && m_LabelsIndexs[oldIndex] == go)
            {
                m_LabelsIndexs.Remove(oldIndex);
            }
        }
        // A recycled row drops its old index from this map, so calls for that index no longer
        // reach the row.
        m_LabelsIndexs[realIndex] = go;
        m_LabelItems[go].index = realIndex;
        if (null != Action_ShowLabelItem)
        {
            Action_ShowLabelItem(realIndex, preIndex);
        }
    }

    /// <summary>
    /// Finds the row showing iIndex and does nothing if that index is not bound to a row. Writing
    /// iIndex into the row's UserData is what the click handler later reports through
    /// Action_LabelClicked.
    /// </summary>
    public void SetLabelItem(int iIndex, string title, bool bSelected)
    {
        if (!m_LabelsIndexs.ContainsKey(iIndex))
        {
            return;
        }
        if (!m_LabelItems.ContainsKey(m_LabelsIndexs[iIndex]))
        {
            return;
        }
        LabelItem ai = m_LabelItems[m_LabelsIndexs[iIndex]];
        ai.title.text = title;
        ai.arrow.SetActive(bSelected);
        UserData.Get(ai.root).obj = iIndex;
    }

    public void ResetLabels(int iCount, bool rePos = true)
    {
        m_LabelsList.ResetContent(iCount, rePos);
    }

    public void SetSearchContent(string text)
    {
        m_Input.value = text;
    }

    protected override void Awake()
    {
        base.Awake();
    }

    private void Start()
    {
        InitWidgets();
    }

    private void Update()
    {
    }

    /// <summary>
    /// Cached widgets of one recycled label row. index is the data index the row last showed.
    /// </summary>
    public class LabelItem
    {
        public GameObject root;

        public UILabel title;

        public GameObject arrow;

        public int index;
    }
}
