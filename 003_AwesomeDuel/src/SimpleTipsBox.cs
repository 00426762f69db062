/*
 * Shows an item name and description as a tooltip: SetItem fills the labels, and Show makes it
 * visible, fades it in and lays out the table again before refitting the background.
 */
using UnityEngine;

public class SimpleTipsBox : UIBaseTooltips
{
    public UILabel m_NameX;
    public UILabel m_ItemDesc;

    public UITable m_Table;
    // Use this for initialization
    void Awake()
    {

    }

    public override void Show(string text)
    {
        gameObject.SetActive(true);
        mTarget = 1f;
        background.ResetAnchors();
        if (m_Table != null)
        {
            m_Table.Reposition();
        }
        background.UpdateAnchors();
    }

    public override void Hide()
    {
        gameObject.SetActive(false);
    }

    public void SetItem(string namex,string desc)
    {
        if (m_NameX != null)
        {
            // An empty name hides its label.
            m_NameX.gameObject.SetActive(namex != string.Empty);
            m_NameX.text = namex;
        }
        if (m_ItemDesc != null) 
        {
            m_ItemDesc.text = desc;
        }

    }



}
