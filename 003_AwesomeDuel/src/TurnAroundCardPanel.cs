/*
 * Card-flip reward panel shown at the end of a match. It holds the end-of-match notice received
 * through InitData. Start finds the card buttons under the grid, adds a click handler to each and
 * starts a five-second countdown, after which a random card is chosen automatically. Choosing a
 * card, by click or by countdown, places the notice's first flop item on that card, flips it, and
 * after a pause flips the others one by one. Close waits for a selection before it opens the
 * result panel with the same notice.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class TurnAroundCardPanel : BasePanel
{
	public UILabel countLabel;

	public GameObject grid = null;

    public UIButton OKButton = null;

    public UIButton[] cards = null;

    /// <summary>
    /// Has one flag per card button and is created in Start; Close reads it, so Close before Start
    /// would find it null.
    /// </summary>
    public bool[] selected = null;

	/// <summary>
	/// Cleared after the first selection, so only one card can be taken until Reset sets it again.
	/// </summary>
	bool canSelect = true;

	bool dataChanged = true;

    private RALSAVO.GASMatchEndNoti endNoti = null;

    /// <summary>
    /// Stores the notice whose flop items fill the cards; RenderItems and the countdown's range
    /// both read it.
    /// </summary>
    private void InitData(UIData<RALSAVO.GASMatchEndNoti> data) 
    {
        endNoti = data.data;
		dataChanged = true;
    }

    void Start()
    {
        Utility.Hide(OKButton.gameObject);
        Utility.Hide(countLabel.gameObject);

        cards = grid.GetComponentsInChildren<UIButton>();
        if (cards != null)
        {
            selected = new bool[cards.Length];
            foreach (var card in cards)
            {   
                EventDelegate.Add(card.onClick, CardClickHandler);
            }
        }


		StartCoroutine(CountDownClose());
    }

	protected override void ForwardAnimation ()
	{
		base.ForwardAnimation ();
		dataChanged = true;
	}

    void CardClickHandler() 
    {
        int pressIndex = Array.IndexOf(cards,UIButton.current);
		StartCoroutine(SelectCard(pressIndex));
    }

    /// <summary>
    /// Moves the first flop item to selectIndex and keeps the others in order, so the chosen card
    /// always gets item 0: with items A, B, C and selectIndex 2 the cards show B, C, A.
    /// </summary>
    void RenderItems(int selectIndex) 
    {
        List<RALSAVO.ItemBase> arrFlopItem = new List<RALSAVO.ItemBase>();
        arrFlopItem.AddRange(endNoti.arrFlopItem);
        arrFlopItem.Remove(endNoti.arrFlopItem[0]);
        arrFlopItem.Insert(selectIndex,endNoti.arrFlopItem[0]);

        int i = 0;
        foreach (var itembase in arrFlopItem)
        {
            // Extra items beyond the number of cards are skipped, while the counter still
            // advances.
            if(cards.Length > i)
            {
                UIButton cardButton = cards[i];
                UserData.Get(cardButton.gameObject).obj = itembase;
                if(cardButton != null)
                {
                    // The item ID is looked up in the item table, and the card's icon, quantity
                    // and name are filled only when an entry is found.
                    ItemData itemData = Singleton<ItemReader>.instance.GetItem((uint)itembase.nItemID);
                    if(itemData != null)
                    {
                        UITexture icon = GameUtils.GetComponentInChildrenByName<UITexture>(cardButton.gameObject,"Icon");
                        if(icon != null)
                        {
                            NGUIUtil.SetUITexturePath(icon,StoreProxy.GetItemIconPath(itemData));
                        }
                        UserData.Get(icon.gameObject).obj = itemData.Id;
                       

                        UILabel label_count = GameUtils.GetComponentInChildrenByName<UILabel>(cardButton.gameObject,"CountLabel");
                        if(label_count != null)
                        {
                            label_count.text = StoreProxy.GetItemQuantityString(itemData,itembase.nQuantity);
                        }

                        UILabel label_name = GameUtils.GetComponentInChildrenByName<UILabel>(cardButton.gameObject,"ItemNameLabel");
                        if(label_name != null)
                        {
                            label_name.text = itemData.Name;
                        }
                    }
                }
            }
            i += 1;
        }


    }

	void dataChange()
	{
		if(endNoti == null) return;

		int i = 0;
		List<RALSAVO.ItemBase> arrFlopItem = new List<RALSAVO.ItemBase>();
		arrFlopItem.AddRange(endNoti.arrFlopItem);
		arrFlopItem.Sort((a,b)=>{
			return new System.Random().Next(-1,1);
		});
		
		foreach (var itembase in arrFlopItem)
		{
			if(cards.Length > i)
			{
				UIButton cardButton = cards[i];
				UserData.Get(cardButton.gameObject).obj = itembase;
				if(cardButton != null)
				{
					ItemData itemData = Singleton<ItemReader>.instance.GetItem((uint)itembase.nItemID);
					if(itemData != null)
					{
						UITexture icon = GameUtils.GetComponentInChildrenByName<UITexture>(cardButton.gameObject,"Icon");
						if(icon != null)
						{
							NGUIUtil.SetUITexturePath(icon,StoreProxy.GetItemIconPath(itemData));
						}
						UserData.Get(icon.gameObject).obj = itemData.Id;

						UILabel label_count = GameUtils.GetComponentInChildrenByName<UILabel>(cardButton.gameObject,"CountLabel");
						if(label_count != null)
						{
							label_count.text = StoreProxy.GetItemQuantityString(itemData,itembase.nQuantity);
						}

						UILabel label_name = GameUtils.GetComponentInChildrenByName<UILabel>(cardButton.gameObject,"ItemNameLabel");
						if(label_name != null)
						{
							label_name.text = itemData.Name;
						}
					}
				}
			}
			i += 1;
		}
		
		
	}

    /// <summary>
    /// Select the card.
    /// </summary>
    /// <param name="index">Index.</param>
    IEnumerator SelectCard(int index) 
    {
		// Returns at once while the panel is animating, so a click during the opening animation is
		// ignored rather than queued.
		while (inAnimation) {
			yield break;
		}

        if(!canSelect) yield break;
        // A card already marked selected is never processed twice.
        if(selected[index]) yield break;

		//开牌声音
		SingletonBehaviour<AudioManager>.instance.Play("effect/fanpai",0.4f);

		int cardIndex = index;

        // Faces are filled before the flip tween, and the single-frame yield lets that update land
        // before the flip starts.
        RenderItems(cardIndex);
        yield return null;

        // Locking happens after the yield, so during that frame a second click could still pass
        // the canSelect check.
        canSelect = false;
        selected[cardIndex] = true;

        cards[cardIndex].GetComponent<UIPlayTween>().Play(true);

        GameObject effect = GameUtils.FindGameObjectInChildrenByName(cards[cardIndex].gameObject,"effect");
        Utility.Show(effect);

        Utility.Hide(countLabel.gameObject);
        Utility.Show(OKButton.gameObject);

		// The button object found by the name Btn grows from zero to full size over 0.3 s,
		// starting 0.5 s after this point.
		GameObject Btn = GameUtils.FindGameObjectInChildrenByName (gameObject, "Btn");
		Btn.transform.localScale = Vector3.zero;
		TweenScale ts = TweenScale.Begin (Btn.gameObject, 0.3f, Vector3.one);
		ts.delay = 0.5f;

        // After 0.8 s the cards that were not chosen flip in array order, 0.3 s apart, to show
        // what the other cards held.
        yield return new WaitForSeconds(0.8f);

        int btnIndex = 0;
        foreach (var btn in cards)
        {
            if(!selected[btnIndex]) 
            {
                 btn.GetComponent<UIPlayTween>().Play(true);                

                yield return new WaitForSeconds(0.3f);
            }
            btnIndex += 1;
        }
    }

    /// <summary>
    /// Count down, then pick a card automatically.
    /// </summary>
    IEnumerator CountDownClose() 
    {
        Utility.Show(countLabel.gameObject);

        // The label counts 5, 4, 3, 2, 1 at one-second intervals.
        for (int i = 0; i < 5; i++)
        {
            countLabel.text = (5-i).ToString();
            yield return new WaitForSeconds(1f);
        }

        Utility.Hide(countLabel.gameObject);

        // With a notice the random card is limited to both the item count and the card count, so 4
        // items and 3 cards give indices 0 to 2; without a notice the range is 0 to 2.
        int maxLen = 3;
        if(endNoti != null)
        {
            maxLen = Mathf.Min(endNoti.arrFlopItem.Count, cards.Length);
        }

        // If a card was already clicked, canSelect is false and this automatic choice changes
        // nothing.
        int randomIndex = UnityEngine.Random.Range(0,maxLen);        

        yield return StartCoroutine(AutoSelect(randomIndex));
    }

    IEnumerator AutoSelect(int selecteIndex)
    {
        yield return StartCoroutine(SelectCard(selecteIndex));
    }

    /// <summary>
    /// Only canSelect is cleared; the selected flags stay as they are.
    /// </summary>
    public void Reset()
    {
        canSelect = true;
    }


    /// <summary>
    /// With no card chosen yet, closing picks a random card among the first three instead of
    /// closing; only a later Close, once a card is selected, really closes.
    /// </summary>
    public override void Close ()
	{
        bool anySelect = false;
        foreach (var item in selected)
        {
            if(item == true)
            {
                anySelect = true;
            }
        }

        if(!anySelect)
        {
            int randomIndex = UnityEngine.Random.Range(0,3);        
            StartCoroutine(AutoSelect(randomIndex));
        }
        else
        {
            CloseRightNow();

			// 接收下一次的弹出新界面请求。
			if (SingletonBehaviour<UIManager>.instance != null &&
				SingletonMonoBehaviour<GamePlayManager>.instance.modeControl != null) {
				// The result panel named by the current mode control gets the same end notice this
				// panel showed.
				SingletonBehaviour<UIManager>.instance.AddPanelAsync<RALSAVO.GASMatchEndNoti> (
					SingletonMonoBehaviour<GamePlayManager>.instance.modeControl.ResultUIName, new UIData<RALSAVO.GASMatchEndNoti> (endNoti));
			}
        }
	}


	void Update ()
	{
		if (dataChanged) {
			dataChanged = false;
		}
	}
}
