/*
 * Draws one stage entry in a wrapped list from a StageItemVO and reports clicks on its icon as a
 * stage id through the static Action_ClickStage. SetItem writes the texts and the lock, select and
 * mask states, loads the icon texture, and stores the stage id in the icon's UserData. The click
 * handler set in Start reads that id back, so it always reports the stage last shown.
 */
using System;
using UnityEngine;

public class StageItemVO : WrapVo
{
    public string icon;
    public string name;
    public string nameIndex;
    public string lockCondition;
    public string starValue;
    public bool locked = false;
    public bool selected = false;
    public int stageId;
}
public class StageItem : WrapItem
{
    /// <summary>
    /// 点击
    /// </summary>
    public static System.Action<int> Action_ClickStage;
    public GameObject go;
    public UITexture icon;
    public UILabel namex;
    public UILabel nameIndex;
    public UILabel starValue;
    public UILabel lockCondition;
    public UISprite locked;
    public UISprite selected;
    public UISprite mask;
    public TweenPosition tweenPos;
    public UIPlayTween tweenPlay;

    void Start()
    {
        UIEventListener.Get(icon.gameObject).onClick =
            delegate(GameObject go1)
            {
                ItemFilterType type = (ItemFilterType)(int)UserData.Get(icon.gameObject).obj;
                if (Action_ClickStage != null)
                {
                    int stageId = (int)UserData.Get(icon.gameObject).obj;
                    Action_ClickStage(stageId);
                }
            };
    }


    public override void SetItem(WrapVo vo_)
    {
        // A null item hides the root object go and leaves the other widgets as they were.
        go.SetActive(vo_ != null);
        if (vo_ == null)
        {
            return;
        }
        StageItemVO vo = vo_ as StageItemVO;

        namex.text = vo.name;
        nameIndex.text = vo.nameIndex;
        starValue.text = vo.starValue;
        locked.gameObject.SetActive(vo.locked);
        selected.gameObject.SetActive(vo.selected);
        mask.gameObject.SetActive(vo.locked);
        lockCondition.text = vo.lockCondition;
        NGUIUtil.SetUITexturePath(icon, vo.icon);
        UserData.Get(icon.gameObject).obj = vo.stageId;
    }
}
