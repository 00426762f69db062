/*
 * A dialog for entering text tied to an index. Init stores the index, and OK passes that index
 * with the input to the static Action_Conform event and then closes. Exit and Cancel only close.
 * Each edit refreshes the tag label with the current character count over 4.
 */
using System;
using UnityEngine;

public class Customjob : BaseDialogPanel
{
    public static event System.Action<int, string> Action_Conform;

    public GameObject m_Exit;
    public GameObject m_Cancel;
    public GameObject m_OK;
    public UIInput m_Declaration;
    public UILabel m_DeclTag;

    int index;

    public void InitWidgets()
    {
        if (m_Inited)
            return;


        UIEventListener.Get(m_OK).onClick += (GameObject go) =>
        {
            // Empty input leaves the dialog open and raises nothing.
            if (m_Declaration.value.Length == 0)
                return;

            Action_Conform(index, m_Declaration.value);
            Close();
        };

        UIEventListener.Get(m_Exit).onClick += (GameObject go) =>
        {
            Close();
        };

        UIEventListener.Get(m_Cancel).onClick += (GameObject go) =>
        {
            Close();
        };

        m_Declaration.onChange.Add(new EventDelegate(() =>
        {
            // Counts characters through Length, so typing "abc" shows 3/4.
            m_DeclTag.text = m_Declaration.value.Length + "/4";
        }));


        m_Inited = true;
    }

    /// <summary>
    /// Call this before the user confirms; until then, index holds its default of 0.
    /// </summary>
    public void Init(int powerindex)
    {
        index = powerindex;
    }

    public void SetDeclText(string text)
    {
        m_Declaration.value = text;
    }

    public override void Close()
    {
        base.Close();
    }

    public void SetDeclTag(string tag)
    {
        m_DeclTag.text = tag;
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
