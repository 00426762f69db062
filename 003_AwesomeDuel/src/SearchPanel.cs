/*
 * Dialog with a title label, a text input and exit, cancel and confirm buttons; the buttons raise
 * static events and close nothing themselves. InitWidgets finds the children by path once, guarded
 * by m_Inited. Awake calls it so content and SetTitle work right after creation.
 */
using UnityEngine;

public class SearchPanel : BaseDialogPanel {

    private UILabel m_Title;
    private UIInput m_Content;

    /// <summary>
    /// Because these are static, subscribers hear clicks from every SearchPanel instance; exit and
    /// cancel both raise Action_Cancel.
    /// </summary>
    public static event System.Action Action_Cancel;
    public static event System.Action Action_Conform;


    public void InitWidgets()
    {
        if (m_Inited)
            return;

        Transform exitTran = transform.FindChild("root/exit");

        UIEventListener.Get(exitTran.gameObject).onClick = Exit;

        exitTran = transform.FindChild("root/cancel");

        UIEventListener.Get(exitTran.gameObject).onClick = Exit;

        exitTran = transform.FindChild("root/conform");

        UIEventListener.Get(exitTran.gameObject).onClick = Conform;

        m_Title = transform.FindChild("root/Title").GetComponent<UILabel>();

        m_Content = transform.FindChild("root/content").GetComponent<UIInput>();

        m_Inited = true;
    }

    public string content
    {
        get { return m_Content.value; }
        set { m_Content.value = value; }
    }

    public void SetTitle(string strTitle)
    {
        m_Title.text = strTitle;
    }

    void Conform(GameObject go) {
        Action_Conform();
    }

    void Exit(GameObject go) {
        Action_Cancel();
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }
    
	void Start () {
	}
	
	void Update () {
	
	}
}
