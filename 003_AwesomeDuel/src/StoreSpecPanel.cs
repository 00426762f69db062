/*
 * Drives a variant of the store screen that reuses the same pooled goods list: 12 recycled rows, a
 * row-to-item map, an index-to-row map, and static events raised on click with the clicked
 * object's UserData Hashtable. Its toolbar has item type sort, store type, reset and search
 * buttons. A settle button starts hidden, and a refresh area shows titles, a cost and a times
 * text. InitWidgets runs once from Start. Callers then drive the view through SetTitleinfo,
 * SetRefreshInfo, SetCartCount and the row setters. Rows here have no add-to-cart handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoreSpecPanel : ItemListPanel{
	
	public static event System.Action Action_GotoCart;
	public static event System.Action Action_Exit;
	public static event System.Action Action_Destroy;
	public static event System.Action Action_AvatarSort;
	public static event System.Action Action_StoreType;
	public static event System.Action Action_Restore;
	public static event System.Action Action_Search;
	public static event System.Action Action_Refresh;
	public static event System.Action<Hashtable> Action_Buy;
	public static event System.Action<Hashtable> Action_ClickedGoods;
	public static event System.Action<Hashtable> Action_HintDownLoad;
	public static event System.Action< int, int > Action_ShowGoodsItem;
	
	private int ms_PoolsCount = 12;
	public UIShow3D m_Show3D;
	
	public GameObject m_GoodsPrefab;
	public UIWrapContentEx m_GoodsList;
	private Dictionary< GameObject , GoodsItem > m_Goods = new Dictionary<GameObject, GoodsItem>();
	private Dictionary< int , GameObject > m_GoodsIndexs = new Dictionary<int, GameObject>();

	public TopMenuTigger m_TopMenu;

	public GameObject m_TitleRoot;
	public UILabel m_Title1;
	public UILabel m_Title2;
	// 刷新
	public GameObject m_RefreshRoot;
	public UIGrayWidget m_RefreshGray;
	public GameObject m_MoneyRoot;
	public UILabel m_MoneyValue;
	public UILabel m_TimesValue;

	
	#region UI_Container
	public class CartInfo
	{
		public GameObject root;
		public UILabel cartCount;
	}
	
	private CartInfo m_CartInfo = new CartInfo();
	
	public class AvatarSortInfo
	{
		public UISprite avatarSort;
		public UILabel sortString;
	}
	
	private AvatarSortInfo m_AvatarSortInfo = new AvatarSortInfo();
	
	public class StoreType
	{
		public UISprite store;
		public UILabel typeString;
	}
	private StoreType m_StoreType = new StoreType();
	#endregion
	
	public void InitWidgets()
	{
		if( m_Inited == true )
			return;
		
		InitGoods();
		InitCart();
		InitFunction();

		// This handler raises Action_Refresh without checking m_RefreshGray.Gray.
		UIEventListener.Get( m_RefreshGray.gameObject ).onClick += (GameObject go) => {
			Action_Refresh();
		};

		// The title and refresh areas stay hidden until SetTitleinfo or SetRefreshRootActive shows
		// them.
		m_TitleRoot.SetActive( false );
		m_RefreshRoot.SetActive( false );

		m_Inited = true;
		
	}

	public override void Close ()
	{
		// Exit listeners run first, then the base close.
		if( Action_Exit != null)
			Action_Exit();
		
		base.Close ();
	}

	public void SetAvatarSort( string strSpriteName , string strType )
	{
		// These widgets are assigned in InitFunction, so this method needs InitWidgets to have
		// run.
		m_AvatarSortInfo.avatarSort.spriteName = strSpriteName;
		m_AvatarSortInfo.sortString.text = strType;
	}
	
	public void SetStoreType( string strSpriteName , string strType )
	{
		m_StoreType.store.spriteName = strSpriteName;
		m_StoreType.typeString.text = strType;
	}
	
	private void InitFunction()
	{
		Transform bgTrans = null;
		
		// Each sort and type button provides a "Sprite" and a "Label" child, which are cached for
		// SetAvatarSort and SetStoreType.
		bgTrans = transform.FindChild( "store/function/itemtype" );
		UIEventListener.Get( bgTrans.gameObject ).onClick = AvatarSort;
		m_AvatarSortInfo.avatarSort	= bgTrans.FindChild( "Sprite" ).GetComponent<UISprite>();
		m_AvatarSortInfo.sortString = bgTrans.FindChild( "Label" ).GetComponent<UILabel>();

		bgTrans = transform.FindChild( "store/function/storetype" );
		UIEventListener.Get( bgTrans.gameObject ).onClick = DoStoreType;
		m_StoreType.store			= bgTrans.FindChild( "Sprite" ).GetComponent<UISprite>();
		m_StoreType.typeString		= bgTrans.FindChild( "Label" ).GetComponent<UILabel>();

		bgTrans = transform.FindChild( "store/function/reset" );
		UIEventListener.Get( bgTrans.gameObject ).onClick = Restore;

		bgTrans = transform.FindChild( "store/function/search" );
		UIEventListener.Get( bgTrans.gameObject ).onClick = Search;
	}

	private void AvatarSort( GameObject go ){
		Action_AvatarSort();
	}
	
	private void DoStoreType( GameObject go ){
		Action_StoreType();
	}
	
	private void Search( GameObject go ){
		Action_Search();
	}
	
	private void Restore( GameObject go ){
		Action_Restore();
	}

	private void InitCart()
	{
		Transform bgTrans = null;
		
		bgTrans = transform.FindChild( "store/settle" );
		UIEventListener.Get( bgTrans.gameObject ).onClick = GotoCart;
		
		m_CartInfo.root = transform.FindChild( "store/settle/count" ).gameObject;
		m_CartInfo.cartCount = transform.FindChild( "store/settle/count" ).GetComponent<UILabel>();

		// The settle button is wired but then deactivated, and the count badge is hidden with an
		// empty string.
		bgTrans.gameObject.SetActive( false );

		SetCartCount( string.Empty );
	} 
	
	public void SetCartCount( string strCount )
	{
		m_CartInfo.cartCount.text = strCount;
		// An empty string hides the count object. Any other value, including null, shows it.
		m_CartInfo.root.SetActive( strCount != string.Empty );
	}

	private void GotoCart( GameObject go ){
		Action_GotoCart();
	}
	
	
	//////////////////////////////////// 商品 begin ///////////
	private void InitGoods(){

		for(int i = 0; i < ms_PoolsCount; ++i){
			GoodsItem item = CreateGoods();
			// NGUITools.AddChild already parented the row under the list. Addchild then resets its
			// local transform and copies the list's layer.
			Addchild(item.root, m_GoodsList.gameObject);
			m_Goods.Add( item.root , item );
		}
		
		m_GoodsList.SortBasedOnScrollMovement();
		m_GoodsList.ResetContent( ms_PoolsCount , true );
		m_GoodsList.onInitializeItem = OnGoodsItem;
	}
	
	// 在重新刷新列表调用的回调
	private void OnGoodsItem( GameObject go , int realIndex ,int rowIndex )
	{
		if( go == null )
			return;
		
		int lastIndex = -1;
		if( !m_Goods.ContainsKey( go ) )
			Debug.LogError( "OnGoodsItem error!!" );
		else
			lastIndex = m_Goods[go].index;
		
		// The previous index entry is removed whenever it still points to this row, even if it
		// equals realIndex. The next line then re-adds that index, so the end result is the same.
		if( m_GoodsIndexs.ContainsKey( lastIndex ) && m_GoodsIndexs[ lastIndex ] == go )
			m_GoodsIndexs.Remove( lastIndex );
		m_GoodsIndexs[ realIndex ] = go ; 
		m_Goods[go].index = realIndex;
		Action_ShowGoodsItem( realIndex , lastIndex );
	}
	
	public override void SetGoods( GoodsItemVO vo )
	{
		if( !m_GoodsIndexs.ContainsKey( vo.index ) )
			return ; 
		
		if( !m_Goods.ContainsKey( m_GoodsIndexs[ vo.index ]) )
			return ;
		
		GoodsItem item = m_Goods[ m_GoodsIndexs[ vo.index ] ];
		
		item.SetItem( vo );
	}
	
	/// <summary>
	/// rePos defaults to true, so a call with only a count also repositions the list.
	/// </summary>
	public override void ResetGoods( int iCount , bool rePos = true )
	{
		m_GoodsList.ResetContent( iCount , rePos );
	}
	
	private GoodsItem CreateGoods()
	{
		// Unlike the main store panel, rows are not renamed and the download icon gets no
		// UserData, so HintDownLoad ignores clicks on it.
		GameObject go = NGUITools.AddChild( m_GoodsList.gameObject , m_GoodsPrefab );
		GoodsItem item = go.GetComponent<GoodsItem>();
		
		item.root.AddComponent<UserData>();
		UIEventListener.Get( item.root ).onClick = ClickPart;
		
		UIEventListener.Get( item.downLoadIcon ).onClick = HintDownLoad;
		
		item.buy.gameObject.AddComponent<UserData>();
		UIEventListener.Get( item.buy.gameObject ).onClick = BuyGoods;

		return item;
	}

	public void HintDownLoad( GameObject go )
	{
		UserData ud = go.GetComponent<UserData>();
		if( ud == null )
			return;
		Action_HintDownLoad( ud.datas );
	}
	
	public override void SetSelectGoods( int index, bool select , bool addAble )
	{
		if( !m_GoodsIndexs.ContainsKey( index ) )
			return;		
		if( !m_Goods.ContainsKey( m_GoodsIndexs[ index ]) )
			return ;
		
		GoodsItem item = m_Goods[ m_GoodsIndexs[ index ]];
		item.Select( select , addAble );
	}

	public void BuyGoods( GameObject go )
	{
		UserData ud = go.GetComponent<UserData>();
		if( ud == null )
			return;
		Action_Buy( ud.datas );
	}
	
	public void ClickPart( GameObject go )
	{
		UserData ud = go.GetComponent<UserData>();
		if( ud == null )
			return;
		Action_ClickedGoods( ud.datas );
	}

	private void Addchild( GameObject child , GameObject parent )
	{
		Transform tran = child.transform;
		tran.parent = parent.transform;
		tran.localPosition = Vector3.zero;
		tran.localRotation = Quaternion.identity;
		tran.localScale = Vector3.one;
		
		child.layer = parent.layer;
	}
	
	public override void SetTryOnGoods( int index , bool tryOn)
	{
		if( !m_GoodsIndexs.ContainsKey( index ) )
			return ; 
		
		if( !m_Goods.ContainsKey( m_GoodsIndexs[ index ]) )
			return ;
		
		GoodsItem item = m_Goods[ m_GoodsIndexs[ index ]];
		item.TryOn( tryOn );
	}

	//////////////////////////////////// 商品 end ///////////
	
	/////////////////// 加工前置商品筛选 /////////////////////
	/////////////////////// begin ////////////////////////////

	public void SetTitleinfo( string title1, string title2 , Vector3 localPos ){
		// Sets both title texts, shows the title root and moves it to localPos within its parent.
		m_Title1.text = title1;
		m_Title2.text = title2;
		m_TitleRoot.SetActive(true);
		m_TitleRoot.transform.localPosition = localPos;
	}

	public void SetRefreshRootActive( bool active ){
		m_RefreshRoot.gameObject.SetActive( active );
	}

	public void SetRefreshInfo( string times , string costValue ,bool enableRefresh ){
		// The cost row is shown only when times is an empty string. A non-empty times hides the
		// cost row but still writes its text. The refresh button turns gray when enableRefresh is
		// false.
		m_MoneyRoot.SetActive( times == string.Empty );
		m_TimesValue.text = times;
		m_MoneyValue.text = costValue;

		m_RefreshGray.Gray = !enableRefresh;
	}



	/////////////////////// end //////////////////////////
	/////////////////// 加工前置商品筛选 /////////////////////



	protected override void Awake(){
		base.Awake();
	}
	
	void OnDestroy(){
		// Notifies listeners that the panel has been destroyed.
		if(Action_Destroy != null )
			Action_Destroy();
	}
	
	void Start ()
	{
		InitWidgets();
	}
}
