/*
 * Shows two item reward lists in one dialog, each with its own title, plus a shared text body, and
 * animates the rows in one at a time. InitView clears both grids, clones a hidden template row per
 * item, and fills each clone through SetGoodsInfo, which hides it again. The ShowGift coroutine
 * then reveals the rows of the first grid and then the second, each with a short delay and a
 * sound. SetGoodsInfo finds its data by parsing the row's name as an index into CurPlayerListInfo,
 * so that field must point at the list being built.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

public class SeeGiftView : BaseDialogPanel
{
		/// <summary>
		/// Template row for the first grid, found and hidden in Awake; InitView clones it once per
		/// item.
		/// </summary>
		private GameObject item;

		private GameObject item2;

		private GameObject scrollview;

		private GameObject scrollview2;

		private GameObject close;

		/// <summary>
		/// List that SetGoodsInfo indexes into. InitView sets it to the first list, then to the
		/// second, before building each grid.
		/// </summary>
		private List<RALSAVO.ItemBase> CurPlayerListInfo;

		public UILabel m_Title;

		public UILabel m_Title2;

		public UILabel m_concent;

		protected override void Awake ()
		{
				base.Awake ();
				item = transform.Find ("root/Scroll View/item").gameObject;
				item.SetActive (false);
				item2 = transform.Find ("root/Scroll View2/item").gameObject;
				item2.SetActive (false);
				scrollview = transform.Find ("root/Scroll View").gameObject;
				scrollview2 = transform.Find ("root/Scroll View2").gameObject;                
				close = transform.Find ("root/bg/Sprite").gameObject;
				// The close sprite is the only click handler set here; it just closes the dialog.
				UIEventListener.Get (close).onClick = OnClick;
		}

		private void OnClick (GameObject go)
		{
				this.Close ();
		}
        
		public override void Close ()
		{
				base.Close ();
		}

		public void InitView (List<RALSAVO.ItemBase> info, List<RALSAVO.ItemBase> info2, string title = "", string title2 = "", string concent = "")
		{
				m_concent.text = concent;
				m_Title.text = title;
				m_Title2.text = title2;
				SingletonBehaviour<AudioManager>.instance.PlayEffectSound ("getitem");
				// Stops a reveal still running from an earlier call, so a second InitView restarts
				// the animation rather than running two at once.
				StopCoroutine ("ShowGift");
                
				CurPlayerListInfo = info;
		
				//销毁原先生成的Item
				int childCount = scrollview.transform.Find ("Grid").childCount;
				for (int i = 0; i < childCount; i++) {
						DestroyImmediate (scrollview.transform.Find ("Grid").GetChild (0).gameObject);
				}
		
				/// 初始化列表
				for (int i = 0, max = CurPlayerListInfo.Count; i < max; ++i) {
						GameObject go = NGUITools.AddChild (scrollview.transform.Find ("Grid").gameObject, item);
						go.SetActive (true);
						// SetGoodsInfo reads this name back as the index into CurPlayerListInfo,
						// so it must be set before that call.
						go.name = i.ToString ();
						SetGoodsInfo (go);
				}
				// info2
				CurPlayerListInfo = info2;

				childCount = scrollview2.transform.Find ("Grid").childCount;
				for (int i = 0; i < childCount; i++) {
						DestroyImmediate (scrollview2.transform.Find ("Grid").GetChild (0).gameObject);
				}
				/// 初始化列表
				for (int i = 0, max = CurPlayerListInfo.Count; i < max; ++i) {
						GameObject go = NGUITools.AddChild (scrollview2.transform.Find ("Grid").gameObject, item2);
						go.SetActive (true);
						go.name = i.ToString ();
						SetGoodsInfo (go);
				}
                
				StartCoroutine ("ShowGift");

		}

		/// <summary>
		/// Reveals rows in order, waiting 0.05 s before each one. For example, 4 rows in the first
		/// grid and 2 in the second means the last row appears after about 0.3 s. Each row also
		/// queues the hit sound 0.05 s later and marks the UITable for re-layout so the visible
		/// rows pack together.
		/// </summary>
		System.Collections.IEnumerator ShowGift ()
		{
        
		
				int len = scrollview.transform.Find ("Grid").childCount;
				for (int i = 0; i < len; ++i) {        
						yield return new WaitForSeconds (0.05f);
						GameObject go = scrollview.transform.Find ("Grid").GetChild (i).gameObject;
						go.SetActive (true);
						StartCoroutine (PlaySound ("effect/draw3", 0.05f));
						scrollview.transform.Find ("Grid").GetComponent<UITable> ().repositionNow = true;
				}

				int len2 = scrollview2.transform.Find ("Grid").childCount;
				for (int i = 0; i < len2; ++i) {        
						yield return new WaitForSeconds (0.05f);
						GameObject go = scrollview2.transform.Find ("Grid").GetChild (i).gameObject;
						go.SetActive (true);
						StartCoroutine (PlaySound ("effect/draw3", 0.05f));
						scrollview2.transform.Find ("Grid").GetComponent<UITable> ().repositionNow = true;
				}
				yield return new WaitForSeconds (1f);
        
        
		}
        
		/// <summary>
		/// Plays a named sound after the given delay. It runs as its own coroutine so the reveal
		/// loop is not held up.
		/// </summary>
		IEnumerator PlaySound (string name, float wait)
		{
				yield return new WaitForSeconds (wait);
				SingletonBehaviour<AudioManager>.instance.Play (name);
		}


        
		/// 设置Item中的控件信息
		public void SetGoodsInfo (GameObject go)
		{
				int id = System.Convert.ToInt32 (go.name);
				ItemData item = Singleton<ItemReader>.instance.GetItem (System.Convert.ToUInt32 (CurPlayerListInfo [id].nItemID));
				if (item == null) {
						return;
				}
				// Items with these use modes get an "x" before the quantity text from ItemProxy.
				// All others show that text as it is.
				if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count
					|| item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
					|| item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps
					|| item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
					|| item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps) {          
						go.transform.Find ("num").GetComponent<UILabel> ().text = "x" + ItemProxy.GetItemQuantityDesc (System.Convert.ToUInt32 (CurPlayerListInfo [id].nItemID), System.Convert.ToInt32 (CurPlayerListInfo [id].nQuantity));
				} else {
						go.transform.Find ("num").GetComponent<UILabel> ().text = ItemProxy.GetItemQuantityDesc (System.Convert.ToUInt32 (CurPlayerListInfo [id].nItemID), System.Convert.ToInt32 (CurPlayerListInfo [id].nQuantity));
				}
				string path = StoreProxy.GetItemIconPath (item);
				// Adds the collider and tip bridge only on the first fill of a row. The collider
				// is sized to the texture's width and height, so taps on the icon reach the tip
				// handler.
				if (go.transform.Find ("Texture").gameObject.GetComponent<ItemTipsBridge> () == null) {
						go.transform.Find ("Texture").gameObject.AddComponent<BoxCollider> ().size = new Vector3 (go.transform.Find ("Texture").GetComponent<UITexture> ().width, go.transform.Find ("Texture").GetComponent<UITexture> ().height, 1);
						go.transform.Find ("Texture").gameObject.AddComponent<ItemTipsBridge> ().m_AvatarView = true;
						go.transform.Find ("Texture").gameObject.GetComponent<ItemTipsBridge> ().m_RegardObject = go.transform.Find ("Texture").gameObject;
				}
				if (go.transform.Find ("Texture").gameObject.GetComponent<UIDragScrollView> () == null) {
						// Adds UIDragScrollView so that dragging on an icon still scrolls the
						// list.
						go.transform.Find ("Texture").gameObject.AddComponent<UIDragScrollView> ();
				}
				// Stores the item id on the icon object for the tip bridge to read.
				UserData.Get (go.transform.Find ("Texture").gameObject.GetComponent<ItemTipsBridge> ().gameObject).obj = System.Convert.ToUInt32 (CurPlayerListInfo [id].nItemID);
                
				/// 图标
				NGUIUtil.SetUITexturePath (go.transform.Find ("Texture").GetComponent<UITexture> (), path);
				// Leaves the row hidden; ShowGift activates it later as part of the reveal.
				go.gameObject.SetActive (false);
		}
        
		void Start ()
		{
            
        
		}
    
		void Update ()
		{
        
		}
}
