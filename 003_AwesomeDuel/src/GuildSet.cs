/*
 * Sets a guild joining level from 1 to 100 with add and subtract buttons, under a UIToggle that
 * turns the condition on or off. On exit, Action_Exit gets the level if the toggle is checked or
 * -1 if it is not, and then the dialog closes.
 */
using System;
using UnityEngine;

public class GuildSet : BaseDialogPanel
{

    public static event Action<int> Action_Exit;
    public GameObject m_Exit;
    public GameObject Add;
    public GameObject Sub;
    public UIToggle  cb; //加入条件
    public UILabel m_DeclTag;
    /// <summary>
    /// Kept between 1 and 100 by AddNum and SubNum.
    /// </summary>
    private int level = 1;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        UIEventListener.Get(Add).onClick += (GameObject go) =>
        {
            AddNum();
        };

        UIEventListener.Get(m_Exit).onClick += (GameObject go) =>
        {
            if (cb.value)
            {
                 // Action_Exit gets the chosen level when the condition toggle is on and -1 when
                 // it is off.
                 Action_Exit(level);
            }
            else
            {
                 Action_Exit(-1);
            }
            Close();
        };

        UIEventListener.Get(Sub).onClick += (GameObject go) =>
        {
            SubNum();
        };

        m_Inited = true;
    }
    //CLOSE
    public override void Close()
    {
        base.Close();
    }
    /// <summary>
    /// An off state resets the level to 1, so a stored number is used only when the condition is
    /// on.
    /// </summary>
    public void Init(bool state, int num)
    {
        if (state)
        {
            level = num;
        }
        else {
            level = 1;
        }
        cb.value = state;
        SetDeclTag(level.ToString());
    }
    private void AddNum()
    {
        // Clicks at 100 keep the level at 100 but still refresh the label.
        if (level < 100)
        {
            level++;
        }
        SetDeclTag(level.ToString());
    }
    private void SubNum()
    {
        if (level > 1)
        {
            level--;
        }
        SetDeclTag(level.ToString());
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

}
