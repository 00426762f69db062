/*
 * Numeric keypad popup. InitWidgets binds the OK button and the mask background to Action_OK, the
 * back button to Action_Back, and each digit button 0 to 9 to Action_Number with its digit.
 * SetBkPosition places the keypad background either exactly at a given position or beside it. In
 * the beside case it flips and clamps the keypad so it stays inside the UI root's manual
 * resolution.
 */
using UnityEngine;
using System;
using RALSAVO;

public class NumberBoardPanel : BaseDialogPanel
{
    static public event System.Action<int> Action_Number;
    static public event System.Action Action_Back;
    static public event System.Action Action_OK;

    private Transform m_Bk;
    private UISprite m_BkSprite;
    private UIRoot m_UIRoot;

    //Real init
    public void InitWidgets()
    {
        if (m_Inited)
            return;

        Transform trans = transform.FindChild("bk/grid/ok");
        UIEventListener.Get(trans.gameObject).onClick += delegate(GameObject go) { Action_OK(); };

        trans = transform.FindChild("maskbk");
        UIEventListener.Get(trans.gameObject).onClick += delegate(GameObject go) { Action_OK(); };

        trans = transform.FindChild("bk/grid/back");
        UIEventListener.Get(trans.gameObject).onClick +=delegate(GameObject go) { Action_Back(); };

        // Each digit is stored on its own button through UserData, and the handler reads it back
        // from the clicked object. Digit children that are not found are skipped.
        for (int i = 0; i <= 9;i++)
        {
            trans = transform.FindChild("bk/grid/" + i);
            if (trans == null)
                continue;
            UserData.Get(trans.gameObject).obj = i;

            UIEventListener.Get(trans.gameObject).onClick += delegate(GameObject go)
            {
                int useId = (int)UserData.Get(go).obj;
                if (Action_Number != null)
                    Action_Number(useId);
            };
        }

        m_Bk = transform.FindChild("bk");
        m_BkSprite = m_Bk.GetComponent<UISprite>();

        m_Inited = true;
    }

    public void SetBkPosition(Vector3 pos, Vector3 space, bool bAuto)
    {
        if (!bAuto)
        {
            m_Bk.localPosition = pos;
        }
        else
        {
            //自动计算
            Vector2 bkSize = GetBkSize();

            if (m_UIRoot == null)
                m_UIRoot = transform.GetComponentInParent<UIRoot>();

            int iUIWitdh = m_UIRoot.manualWidth;
            int iUIHeight = m_UIRoot.manualHeight;

            Vector2 halfbkSize = bkSize / 2;
            // Converts the centred position into coordinates measured from the bottom-left of the
            // UI area. Example: manual size 1280x720, background 400x300 and pos (500,100) give
            // parentPos (1140,460).
            Vector2 parentPos = new Vector2(pos.x + iUIWitdh / 2, pos.y + iUIHeight / 2);
            Vector2 screenRight = new Vector2(iUIWitdh / 2, iUIHeight / 2);

            //0)　高度计算
            // 1.先判断会不会超出屏幕上线
            float posX;
            float posY;
            // Puts the keypad above pos when its full height fits under the top edge, otherwise
            // below. In the example 460+300 exceeds 720, so posY = 100 - 150 - space.y.
            if (parentPos.y + bkSize.y <= iUIHeight)
            {
                posY = pos.y + halfbkSize.y + space.y;
            }
            else
            {
                posY = pos.y - halfbkSize.y - space.y;
            }


            //1) 宽度计算
            // 1.先判断上边界
            if (parentPos.x + halfbkSize.x > iUIWitdh)
            {
                // Clamps to the right or left edge when half the width would overflow. In the
                // example 1140+200 exceeds 1280, so posX = 640 - 200 = 440, and pos.x is kept only
                // when both edges fit.
                posX = screenRight.x - halfbkSize.x;
            }
            else if (parentPos.x - halfbkSize.x < 0)
            {
                posX = -screenRight.x + halfbkSize.x;
            }
            else
            {
                posX = pos.x;
            }

            m_Bk.localPosition = new Vector3(posX, posY, pos.z);
        }
    }

    public Vector2 GetBkSize()
    {
       return m_BkSprite.localSize;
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
