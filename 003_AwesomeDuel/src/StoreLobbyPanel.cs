/*
 * Store lobby dialog whose entry buttons are found by name under m_StoreRoot and mapped to
 * StoreType values. Clicking an entry raises the static Action_SelectStore event with that type.
 * Play shows the root and restarts its tween, and Close hides the root again.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreLobbyPanel : BaseDialogPanel
{
    public static System.Action<StoreType> Action_SelectStore;
    
    public GameObject m_StoreRoot;
    public UIPlayTween m_PlayTween;

    Dictionary<StoreType, GameObject> m_Lobbys = new Dictionary<StoreType, GameObject>();

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        // Children named "1", "2", … map to StoreType 0, 1, …; the scan stops at the first missing
        // number. With children "1", "2" and "4", only types 0 and 1 are registered.
        for (int i = 0; i < 10000; ++i)
        {
            Transform tf = m_StoreRoot.transform.Find((i+1).ToString());
            if (tf == null)
            {
                break;
            }

            m_Lobbys.Add((StoreType)i, tf.gameObject);
            // The type is stored on the object so the shared click delegate can recover it from
            // whichever entry was clicked.
            UserData.Get(tf.gameObject).obj = (StoreType)i;

            UIEventListener.Get(tf.gameObject).onClick += delegate(GameObject go)
            {
                StoreType eType = (StoreType)UserData.Get(go).obj;

                if (Action_SelectStore != null)
                {
                    Action_SelectStore(eType);
                }
            };
        }

        // Marking initialisation done stops a second call from adding duplicate keys and click
        // handlers.
        m_Inited = true;
    }

    public void SetStoreActive(StoreType eType, bool active)
    {
        if (!m_Lobbys.ContainsKey(eType))
        {
            return;
        }

        m_Lobbys[eType].SetActive(active);
    }

    protected override void Awake()
    {
        base.Awake();

        InitWidgets();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    public override void Close()
    {
        base.Close();
        m_StoreRoot.SetActive(false);
    }

    public void Play()
    {
        m_StoreRoot.SetActive(true);
        // resetOnPlay makes the tween restart from its beginning each time the lobby is shown.
        m_PlayTween.resetOnPlay = true;
        m_PlayTween.Play(true); 
    }
}
