/*
 * Drives a seven-day activity dialog. On wake it clones a gift page under the panel and gives each
 * day child of the list, named "1" to "7", an effect copy and a click listener. A click forwards
 * the day number to ActiveHappy7DayProxy and then disables only the button whose number matches
 * the proxy's keyType. SetDay shows or hides each day's sign sprite and effect from the current
 * day and a per-day list. initview and SetActInfo pass their data straight to the gift page's own
 * methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActiveHappy7DayPanel : BaseDialogPanel
{
    public UIWrapContentEx m_ActivityList;
    public GameObject m_Effect;
    public GameObject GiftGameObj;
    public GameObject m_lightEffectRange_LeftTop;
    public GameObject m_lightEffectRange_RightBottom;
    private LevelGift GiftPage;
    private GameObject GiftGamePage;

    protected override void Awake()
    {
        base.Awake();
        if (GiftGameObj != null)
        {
            // Instantiate makes a separate copy, so the prefab reference in GiftGameObj is left as
            // it is and only the clone is shown.
            GiftGamePage = Instantiate(GiftGameObj) as GameObject;
        }
        if (GiftGamePage != null)
        {
            GiftGamePage.SetActive(true);
            Transform t = GiftGamePage.transform;
            // After parenting, the clone is placed at the panel's origin but takes its rotation,
            // scale and layer from the prefab.
            t.parent = transform;
            t.localPosition = Vector3.zero;
            t.localRotation = GiftGameObj.transform.localRotation;
            t.localScale = GiftGameObj.transform.localScale;
            GiftGamePage.layer = GiftGameObj.layer;
        }
        GiftPage = GiftGamePage.GetComponent<LevelGift>();
        if (m_Effect != null){
            RenderQueueControl qid = m_Effect.transform.GetComponent<RenderQueueControl>();
            // The render queue is set on the template before the loop, so every effect clone made
            // below is created with this value.
            qid.renderQueue = 3036;
        }
        // Day children are found by the names "1" to "7", so the list must hold children with
        // exactly those names.
        for (int i = 1; i <= 7; i++)
        {
            #region 显示特效

            if (m_Effect != null)
            {
                GameObject go = GameObject.Instantiate(m_Effect) as GameObject;
                if (go != null)
                {
                    go.SetActive(true);
                    // The fixed name lets SetDay find the effect by the path "i/eff" and toggle it
                    // per day.
                    go.name = "eff";

                    Transform t = go.transform;
                    t.parent = m_ActivityList.transform.Find(i.ToString());
                    t.localPosition = Vector3.zero;
                    t.localRotation = m_Effect.transform.localRotation;
                    t.localScale = m_Effect.transform.localScale;
                    go.layer = m_Effect.layer;
                    // Each clone gets its own LimitParticleRange, which is given the panel's two
                    // corner objects.
                    LimitParticleRange LimitRange = go.AddComponent<LimitParticleRange>();
                    LimitRange.m_LeftTop = m_lightEffectRange_LeftTop;
                    LimitRange.m_RightBottom = m_lightEffectRange_RightBottom;
                }
            }


            #endregion
            // Assigning onClick replaces any handler already on that listener instead of adding
            // one.
            UIEventListener.Get(m_ActivityList.transform.Find(i.ToString()).gameObject).onClick = OnClick;

        }

    }

    private void OnClick(GameObject go)
    {
        // The day number comes from the clicked object's name, so a name that is not an integer
        // makes Convert.ToInt32 throw.
        Singleton<ActiveHappy7DayProxy>.instance.selectType(Convert.ToInt32(go.name), true);
        //撒这次新的数据过来，判断哪个按钮是不可点击状态
        for (int i = 1; i <= 7; i++)
        {
            // keyType is read after selectType has run. For example, if keyType is 3, button 3 is
            // disabled and the other six are enabled.
            if (Convert.ToInt32(m_ActivityList.transform.Find(i.ToString()).gameObject.name) == Singleton<ActiveHappy7DayProxy>.instance.keyType)
            {
                (m_ActivityList.transform.Find(i.ToString()).GetComponent<UIButton>()).isEnabled = false;
            }
            else
            {
                (m_ActivityList.transform.Find(i.ToString()).GetComponent<UIButton>()).isEnabled = true;
            }
        }
    }

    private void Start()
    {
        if (Singleton<ActiveHappy7DayProxy>.instance.m_LoginDay > 3)
        {
            // The list is dragged by three item spacings along negative Y.
            m_ActivityList.Drag(new Vector3(0, (-3) * m_ActivityList.itemYSpace), 8);
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    public override void Close()
    {
        base.Close();
        // After the dialog closes, HintProxy is asked to show its next hint.
        Singleton<HintProxy>.instance.ShowNext(true);
    }

    public void initview(List<RALSAVO.ActivityInfo> info, RALSAVO.ActivityFrameInfo frameinfo, List<ActVo> list, bool isreset)
    {
        GiftPage.initview(info, frameinfo, list, isreset);
    }


    /// <summary>
    /// days is read at indexes 0 to 6, so it needs at least seven entries. For example, with day 3
    /// and days {1,0,1,...}: day 1 shows "sign_bu", day 2 is hidden, day 3 shows "sign_rv", days 4
    /// to 7 are hidden, and only day 3's effect is active.
    /// </summary>
    public void SetDay(int day, List<int> days)
    {

        for (int i = 1; i <= 7; i++)
        {
           
            if (days[i - 1] > 0 && day >= i)
            {
                if (day == i)
                {
                    m_ActivityList.transform.Find(i.ToString() + "/" + "sign_bu").GetComponent<UISprite>().spriteName = "sign_rv";
                }
                else
                {
                    m_ActivityList.transform.Find(i.ToString() + "/" + "sign_bu").GetComponent<UISprite>().spriteName = "sign_bu";
                }
                m_ActivityList.transform.Find(i.ToString() + "/" + "sign_bu").gameObject.SetActive(true);
            }
            else
            {
                m_ActivityList.transform.Find(i.ToString() + "/" + "sign_bu").gameObject.SetActive(false);
            }
            if (day == i)
            {
                m_ActivityList.transform.Find(i.ToString() + "/" + "eff").gameObject.SetActive(true);
            }
            else
            {
                m_ActivityList.transform.Find(i.ToString() + "/" + "eff").gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Selecting a day by code uses the same path as a click, so the proxy and the button states
    /// update in the same way.
    /// </summary>
    public void SetIndex(int index)
    {
        GameObject go = null;
        if (m_ActivityList != null)
        {
            go = m_ActivityList.transform.Find(index.ToString()).gameObject;
        }
        if (go != null)
        {
            OnClick(go);
        }
    }

    public void SetActInfo(int endTime, int GetTime, string ttl, string concent)
    {
        GiftPage.SetActInfo(endTime, GetTime, ttl, concent);
    }
}
