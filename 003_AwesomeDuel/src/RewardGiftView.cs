/*
 * Shows a dialog listing reward items. InitView sets the title, rebuilds the Grid under the scroll
 * view with one clone of the hidden template row per entry, and fills each clone through
 * SetGoodsInfo, which leaves it inactive. The ShowGift coroutine then switches the clones on one
 * at a time, with a sound and a table reposition each time. ShowFx fades in an optional effect
 * that Awake copied from ExEffect and placed under btnlist. Closing, whether by clicking the
 * background sprite or by calling Close, fades that effect out, runs closeAction and asks
 * HintProxy to show its next hint.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RewardGiftView : BaseDialogPanel
{
    public GameObject ExEffect;
    /// <summary>
    /// Template row that Awake finds and hides; InitView clones it once per reward into the Grid.
    /// </summary>
    GameObject item;
    GameObject btnlist;
    GameObject scrollview;
    GameObject close;
    /// <summary>
    /// Reward list assigned by InitView before any clone is filled; SetGoodsInfo indexes it with
    /// the number parsed from the clone's name.
    /// </summary>
    List<RALSAVO.ItemBase> CurPlayerListInfo;
    /// <summary>
    /// Optional callback invoked every time Close runs, after the base close.
    /// </summary>
    public System.Action closeAction;

    /// <summary>
    /// Runtime copy of ExEffect parented under btnlist; it stays null when ExEffect is unassigned,
    /// and ShowFx and HideFx then skip their tweens.
    /// </summary>
    GameObject ExEffect2;
    public UILabel m_Title;

    protected override void Awake()
    {
        base.Awake();
        // The template is hidden so that only the clones made by InitView appear in the list.
        item = transform.Find("root/Scroll View/item").gameObject;
        item.SetActive(false);
        scrollview = transform.Find("root/Scroll View").gameObject;
        btnlist = transform.Find("btnlist").gameObject;
        close = transform.Find("root/bg/Sprite").gameObject;
        UIEventListener.Get(close).onClick = OnClick;
        if (ExEffect != null)
        {
            ExEffect2 = (GameObject)GameObject.Instantiate(ExEffect);
        }
        if (ExEffect2 != null)
        {
            ExEffect2.SetActive(true);
            Transform trans = ExEffect2.transform;
            // Setting parent keeps the world transform, so local position, rotation and scale are
            // then set from the prefab, and the layer is matched to btnlist so the effect renders
            // with the buttons.
            trans.parent = btnlist.transform;
            trans.localPosition = Vector3.zero;
            trans.localRotation = ExEffect.transform.localRotation;
            trans.localScale = ExEffect.transform.localScale;
            ExEffect2.layer = btnlist.layer;

        }

    }
    void OnClick(GameObject go)
    {
        Close();

    }


    public override void Close()
    {
        // Starts the fade-out of the button effect, then closes the panel, fires closeAction if
        // set, and lets HintProxy move on to its next hint.
        StartCoroutine(HideFx());
        base.Close();
        if (closeAction != null)
        {
            closeAction();//一次
            alvatro.DebugerLog.Log("11111111");
        }

        Singleton<HintProxy>.instance.ShowNext();

    }


    public void InitView(List<RALSAVO.ItemBase> info, string title = "")
    {
        // A null or empty title falls back to the string table entry get_reward.
        if (string.IsNullOrEmpty(title))
        {
            m_Title.text = Singleton<StringTableReader>.instance.GetItem("get_reward");
        }
        else
        {
            m_Title.text = title;
        }
        SingletonBehaviour<AudioManager>.instance.PlayEffectSound("getitem");
        // Stops any ShowGift still revealing an earlier list; StopCoroutine with a string can only
        // stop it because it is started by name further down.
        StopCoroutine("ShowGift");
        CurPlayerListInfo = info;
        // Deletes every existing Grid child: DestroyImmediate removes each one at once, so
        // GetChild(0) reaches the next child on each of the len passes.
        int len = scrollview.transform.Find("Grid").childCount;
        for (int i = 0; i < len; i++)
        {
            GameObject.DestroyImmediate(scrollview.transform.Find("Grid").GetChild(0).gameObject);
        }
        for (int i = 0; i < CurPlayerListInfo.Count; i++)
        {
            GameObject temp = NGUITools.AddChild(scrollview.transform.Find("Grid").gameObject, item); //复制pad的Child
            temp.SetActive(true);
            // The clone's name carries its list index, for example the third reward's clone is
            // named 2, and SetGoodsInfo parses that name back.
            temp.name = i.ToString();
            // SetGoodsInfo deactivates the clone at its end, so the clone waits for ShowGift; if
            // the item id has no ItemData it returns early and the clone stays visible with the
            // template text.
            SetGoodsInfo(temp);
        }
        // Started by name so that the StopCoroutine call above can cancel it on the next InitView.
        StartCoroutine("ShowGift");
        StartCoroutine(ShowFx());
    }

    /// <summary>
    /// Fades the effect and its child named 1 to full alpha, then after 0.2 seconds replays both
    /// tweens toward 0.5, so the effect settles half visible.
    /// </summary>
    IEnumerator ShowFx()
    {
        if (ExEffect2 != null)
        {
            TweenAlpha tmpA1 = ExEffect2.transform.GetComponent<TweenAlpha>();
            TweenAlpha tmpA2 = ExEffect2.transform.Find("1").GetComponent<TweenAlpha>();
            tmpA1.to = 1f;
            tmpA1.ResetToBeginning();
            tmpA1.PlayForward();
            tmpA2.to = 1f;
            tmpA2.ResetToBeginning();
            tmpA2.PlayForward();
            yield return new WaitForSeconds(0.2f);
            tmpA1.to = 0.5f;
            tmpA1.ResetToBeginning();
            tmpA1.PlayForward();
            tmpA2.to = 0.5f;
            tmpA2.ResetToBeginning();
            tmpA2.PlayForward();
        }
    }

    /// <summary>
    /// Fades both tweens from 0.5 to 0 over 0.4 seconds; these from and duration values stay on the
    /// tween components, so a later ShowFx runs with them.
    /// </summary>
    IEnumerator HideFx()
    {
        if (ExEffect2 != null)
        {
            TweenAlpha tmpA1 = ExEffect2.transform.GetComponent<TweenAlpha>();
            TweenAlpha tmpA2 = ExEffect2.transform.Find("1").GetComponent<TweenAlpha>();
            tmpA1.duration = 0.4f;
            tmpA2.duration = 0.4f;
            tmpA1.from = 0.5f;
            tmpA1.to = 0;
            tmpA1.ResetToBeginning();
            tmpA1.PlayForward();
            tmpA2.from = 0.5f;
            tmpA2.to = 0;
            tmpA2.ResetToBeginning();
            tmpA2.PlayForward();
        }
        yield return new WaitForSeconds(0.0f);
    }


    /// <summary>
    /// Reveals the Grid children in order, 0.05 seconds apart, so with 4 rewards the last row
    /// appears after about 0.2 seconds; each reveal plays a sound after a further 0.05 seconds and
    /// asks the UITable to reposition so the layout includes the newly active row.
    /// </summary>
    IEnumerator ShowGift()
    {
        int len = scrollview.transform.Find("Grid").childCount;
        for (int i = 0; i < len; i++)
        {
            yield return new WaitForSeconds(0.05f);
            GameObject go = scrollview.transform.Find("Grid").GetChild(i).gameObject;
            go.SetActive(true);            
            StartCoroutine(PlaySound("effect/draw3", 0.05f));
            scrollview.transform.Find("Grid").GetComponent<UITable>().repositionNow = true;

        }
        yield return new WaitForSeconds(1f);
    }
    /// <summary>
    /// Plays the named sound after wait seconds; callers start it as a separate coroutine, so their
    /// own timing is not held up.
    /// </summary>
    IEnumerator PlaySound(string name, float wait)
    {

        yield return new WaitForSeconds(wait);
        SingletonBehaviour<AudioManager>.instance.Play(name);

    }
    public void SetGoodsInfo(GameObject go)
    {
        int index = Convert.ToInt32(go.name); //复制是按顺序复制的，所以项目着这1样排序

        //设置道具 name为dir 通过它得到索引

        ItemData item = Singleton<ItemReader>.instance.GetItem(Convert.ToUInt32(CurPlayerListInfo[index].nItemID));

        if (item == null)
            return;

        // Count-based, trigger and day, week or month time items show an x before the quantity
        // description, and all other kinds show the description alone.
        if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
            || item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps || item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
            || item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
        {
            go.transform.Find("num").GetComponent<UILabel>().text = "x" + ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(CurPlayerListInfo[index].nItemID),
                    Convert.ToInt32(CurPlayerListInfo[index].nQuantity));
        }
        else
        {
            go.transform.Find("num").GetComponent<UILabel>().text = ItemProxy.GetItemQuantityDesc(Convert.ToUInt32(CurPlayerListInfo[index].nItemID),
                Convert.ToInt32(CurPlayerListInfo[index].nQuantity));
        }
        go.transform.Find("name").GetComponent<UILabel>().text = StoreProxy.GetItemName(item);

        string BGPath = StoreProxy.GetItemIconPath(item);

        // Tip support is added only once per Texture: a BoxCollider sized to the texture's width
        // and height so it can receive clicks, and an ItemTipsBridge that refers back to the
        // Texture object.
        if (go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>() == null)
        {
            go.transform.Find("Texture").gameObject.AddComponent<BoxCollider>().size = new Vector3(
                (float)go.transform.Find("Texture").GetComponent<UITexture>().width,
                 (float)go.transform.Find("Texture").GetComponent<UITexture>().height, 1);
            ItemTipsBridge itemTr = go.transform.Find("Texture").gameObject.AddComponent<ItemTipsBridge>();
            itemTr.m_AvatarView = true;

            go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = go.transform.Find("Texture").gameObject;

        }
        // Lets drags that start on the icon scroll the list instead of being swallowed by the new
        // collider.
        if (go.transform.Find("Texture").gameObject.GetComponent<UIDragScrollView>() == null)
        {
            UIDragScrollView UIDrag = go.transform.Find("Texture").gameObject.AddComponent<UIDragScrollView>();
        }
        // Stores the reward's item id on the Texture object's UserData.
        UserData.Get(go.transform.Find("Texture").gameObject.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(CurPlayerListInfo[index].nItemID);
        NGUIUtil.SetUITexturePath(go.transform.Find("Texture").GetComponent<UITexture>(), BGPath);
        var tabItemAttr = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey(CurPlayerListInfo[index].nItemID));
        if (tabItemAttr != null)
        {
            go.GetComponent<UISprite>().spriteName = StoreProxy.GetItemRaritySprite(Convert.ToUInt32(CurPlayerListInfo[index].nItemID));
        }
        else
        {
            go.GetComponent<UISprite>().spriteName = StoreProxy.GetItemRaritySprite(Convert.ToUInt32(CurPlayerListInfo[index].nItemID));
        }
        // Leaves the row inactive so that ShowGift can reveal it later.
        go.gameObject.SetActive(false);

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
