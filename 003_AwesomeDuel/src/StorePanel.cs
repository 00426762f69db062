/*
 * Drives the main store screen: a small pool of goods rows recycled by a wrap-content list, a
 * numbered top category toggle, a filter list, cart and pay badges, gender and price sort buttons,
 * and an optional share button. The panel makes no store decisions. Each click becomes a raise of
 * one of its static events, and where the clicked object has a UserData its Hashtable goes with
 * the event. Outside code pushes results back through the Set methods. InitWidgets runs once from
 * Start, and the Set methods that touch looked-up widgets or pooled rows depend on it having run.
 * Two dictionaries let SetGoods, SetTryOnGoods and SetSelectGoods find the row that now shows a
 * data index, and they ignore indexes that have no row.
 */
using UnityEngine;
using System.Collections;
using alvatro;
using System.Collections.Generic;

public class StorePanel : ItemListPanel{

	/// <summary>
	/// These events are static, so a handler stays attached across panel instances until it is
	/// removed. Several raise sites call them without a null check, so those events need a handler
	/// before their buttons can be clicked.
	/// </summary>
	public static event System.Action< StoreGroupType > Action_TypeChanged;
	public static event System.Action Action_Destroy;
	public static event System.Action Action_Exit;
	public static event System.Action Action_SwitchGender;
	public static event System.Action< Hashtable > Action_Cart;
	public static event System.Action< Hashtable > Action_Buy;
	public static event System.Action Action_GotoCart;
	public static event System.Action Action_GotoPay;
	public static event System.Action Action_GotoSetting;
	public static event System.Action Action_AvatarSort;
	public static event System.Action Action_StoreType;
	public static event System.Action Action_Restore;
	public static event System.Action Action_Search;
	public static event System.Action Action_PriceSort;
	public static event System.Action<Hashtable> Action_ClickedGoods;
	public static event System.Action<Hashtable> Action_HintDownLoad;
	public static event System.Action< int, int > Action_ShowGoodsItem;
	public static event System.Action Action_AnimationTest;
	public static event System.Action<ItemFilterType> Action_Filter;
	public static event System.Action Action_AvatarExpOver;

	/// <summary>
	/// Number of row objects created. Any number of data items is shown by reusing these rows as
	/// the list scrolls.
	/// </summary>
	private int ms_PoolsCount = 12;

	public UIShow3D m_Show3D;

	public SimpleToggle m_TopTypeToggle;
	public UITable m_Grouptable;
	
	public GameObject m_GoodsPrefab;
	public UIWrapContentEx m_GoodsList;
	private UIScrollBar m_GoodsBar;
	/// <summary>
	/// Keyed by the row's root GameObject, which is the object the wrap list passes back to
	/// OnGoodsItem.
	/// </summary>
	private Dictionary< GameObject , GoodsItem > m_Goods = new Dictionary<GameObject, GoodsItem>();
	/// <summary>
	/// Maps a data index to the pooled row that currently shows it. A row's previous index is
	/// removed when the row is recycled to another index.
	/// </summary>
	private Dictionary< int , GameObject > m_GoodsIndexs = new Dictionary<int, GameObject>();

	public GameObject m_GenderBtn;
	public UISprite  m_GenderTag ; 

	/// <summary>
	/// Pool size handed to m_Filters.Init for the filter rows.
	/// </summary>
	public int m_TypeFilterPoolCount ;

	public GameObject m_FilterPrefab ; 
	public UIWrapContentEx m_FilterList ; 

	public GameObject m_FilterPageDown; // 筛选下翻页

	public UILabel m_SearchStyle;

	public GameObject m_PriceSortRoot;
	public UILabel m_PriceSort;
	public UISprite m_PriceTag;

	public GameObject m_PayRoot;

	public GameObject m_NormalViewRoot;
	public GameObject m_ActionViewRoot;
	public Camera m_ActionViewCamera;
	public GameObject m_lightEffectRange_LeftTop;
	public GameObject m_lightEffectRange_RightBottom;

	public GameObject m_ExpBuffRoot;
	public CountDownLabel m_AvatarExpCountDown;
	public UISprite m_ExpBuffSprite;

	public GameObject m_btnShare; // 分享按钮 - 生成当前形象存储成图片

	public WrapContentImpl<ItemFilterItem> m_Filters = new WrapContentImpl<ItemFilterItem>();

	#region UI_Container
	public class CartInfo
	{
		public GameObject root;
		public GameObject count;
		public UILabel cartCount;
	}
	
	private CartInfo m_PayGoodsInfo = new CartInfo();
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
		// Stops a second call from creating another goods pool and adding the click handlers
		// again.
		if( m_Inited == true )
			return;

		InitTopType();
		InitGoods();
		InitGender();
		InitCart();
		InitFunction();

		m_GoodsBar = transform.FindChild( "store/goods/bar" ).GetComponent<UIScrollBar>();

		if ( m_btnShare != null )
		{
			// The share button is shown and given a click handler only if ShareProxy reports open
			// at init time. Otherwise it is hidden with no handler.
			if ( ShareProxy.IsOpen() )
			{
				Utility.Show( m_btnShare, true );

				UIEventListener.Get( m_btnShare ).onClick = 
					( GameObject go ) => {
						OnScreenShot();
				};
			}
			else
			{
				Utility.Hide( m_btnShare );
			}
		}


		// The animation test button gets its click handler and is then deactivated, so it stays
		// hidden until something activates it.
		GameObject anim = transform.FindChild( "store/animation/" ).gameObject ;
		if(anim != null)
		{
			UIEventListener.Get( anim.gameObject ).onClick = 
					(GameObject go ) => {
					if ( Action_AnimationTest != null )
						Action_AnimationTest();
			};
			anim.SetActive( false );
		}

		// ItemFilterItemInit runs for each pooled filter row to attach its click handler.
		m_Filters.Init( m_TypeFilterPoolCount , m_FilterPrefab , m_FilterList , ItemFilterItemInit , true ) ; 
		m_FilterList.onListOnBottom = (bool b )=>{
		};

		// Starts with the normal avatar view on and the action view off.
		SetAvatarViewRootActive(true, false);

		m_Inited = true;

	}

	public void OnScreenShot(){
		// Waits for the fade view to be added, fades out, and only then starts the capture. The
		// coroutine runs on the CoroutineProvider singleton instead of on this panel.
		SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<FadeView>( UIPath.FadeView, ( FadeView go ) => {
			go.FadeOut( 1f , 0f );

			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(ScreenShotAndShare());
		} );


	}
	/// <summary>
	/// Hides the share button before capturing so it is not in the image. If the capture returns
	/// null the coroutine stops early after fading back in and showing the share button again.
	/// </summary>
	public IEnumerator ScreenShotAndShare(){

		if ( m_btnShare != null )
		{
			Utility.Hide( m_btnShare );
		}
		// Waiting for the end of the frame lets the frame render with the share button already
		// hidden before the capture reads the screen.
		yield return new WaitForEndOfFrame();

		Texture2D screen = TakeScreenShot.CaptureImage(gameObject, Screen.width, Screen.height);
		
		if(screen == null){
			FadeView failView = SingletonBehaviour<UIManager>.instance.GetPanelComp<FadeView>(UIPath.FadeView, false );
			if(failView != null)
				failView.FadeIn(1f, 0f);
			if ( m_btnShare != null )
				Utility.Show( m_btnShare, true );
			yield break;
		}

		// Waits one more frame before handing the texture to the share view.
		yield return null;

		// The share text is looked up in the string table under the key "sharecontent".
		string sharecontent = Singleton<StringTableReader>.instance.GetItem("sharecontent");
		ShareProxy.ShowScreenshotView(screen, sharecontent, null);
		
		FadeView view = SingletonBehaviour<UIManager>.instance.GetPanelComp<FadeView>(UIPath.FadeView, false );
		if(view != null)
		{
			view.FadeIn(1f, 0f);
		}
		
		if ( m_btnShare != null )
		{
			Utility.Show( m_btnShare, true );
		}
		
	}
	

	/// <summary>
	/// The itemId is written to the sprite's UserData even when hasBuff is false. The countdown and
	/// its callback are set only when there is a buff, and when it ends the callback hides the root
	/// and raises Action_AvatarExpOver.
	/// </summary>
	public void SetExpBuffInfo( bool hasBuff, int expireTime, uint itemId ){
		m_ExpBuffRoot.gameObject.SetActive(hasBuff);
		if( hasBuff ){
			m_AvatarExpCountDown.time = expireTime;
			m_AvatarExpCountDown.CountDownOver = ()=> {
				m_ExpBuffRoot.gameObject.SetActive(false);
				if(Action_AvatarExpOver != null ){
					Action_AvatarExpOver();
				}
			};
		}

		UserData ud = UserData.Get( m_ExpBuffSprite.gameObject );
		ud.obj =itemId;
	}

	public override void SetSearchStyle( string style ){
		m_SearchStyle.text = style;
	}

	// UI三维 - 状态开关
	public void SetAvatarViewRootActive( bool normal , bool action = false ){
		m_NormalViewRoot.SetActive( normal );

		m_ActionViewRoot.SetActive( action );
		
		if(action)
		{
			m_ActionViewCamera.depth = 90;
		}
	}

	// 设置物品筛选总个数
	public override void ResetStoreFilterItem(int iCount, bool bRePos){
		// Sets how many filter entries the filter list shows. bRePos is passed through to
		// ResetContent.
		m_FilterList.ResetContent( iCount , bRePos );
	}


	/// <summary>
	/// The filter type is read from the row's UserData at click time, so the click sends whatever
	/// value that row holds when it is clicked, cast to ItemFilterType.
	/// </summary>
	private void ItemFilterItemInit( ItemFilterItem item ){
		UIEventListener.Get( item.root ).onClick = (GameObject go1 )=>{
			ItemFilterType filterType = (ItemFilterType)UserData.Get( item.root ).obj;
			if( Action_Filter != null )
				Action_Filter( filterType );
		};
	}

	public override void OnDisable ()
	{
		// Stay time is reported only while the guide is at the store stage. The seconds are
		// truncated, so opening at 10.2 and disabling at 25.9 sends 15. The open time is then
		// cleared.
		if( SingletonMonoBehaviour<RoleManager>.instance!=null &&
		    SingletonMonoBehaviour<RoleManager>.instance.guidePoint == RALSAVO.GuideStage.GuideStage_Store )
		{
			SingletonMonoBehaviour<RoleManager>.instance.Req_UIStay( m_UIServerType , (int)( Time.time - m_OpenTime ) );
		}
		
		m_OpenTime = 0f ;
	}

	public override void Close ()
	{
		Action_Exit();
	}

	public void SetAvatarSort( string strSort , string strType )
	{
		// Each widget is updated only if its reference is set, so an unset sprite or label is
		// skipped.
		if( m_AvatarSortInfo.avatarSort != null )
			m_AvatarSortInfo.avatarSort.spriteName = strSort;

		if( m_AvatarSortInfo.sortString != null )
			m_AvatarSortInfo.sortString.text = strType;
	}
	
	public void SetStoreInfo( string storeSprite , string strType )
	{
		m_StoreType.store.spriteName = storeSprite;
		m_StoreType.typeString.text = strType;
	}
	
	/// <summary>
	/// Wires the reset and search buttons found by path, and the price sort root.
	/// </summary>
	private void InitFunction()
	{
		Transform bgTrans = null;

		bgTrans = transform.FindChild( "store/reset" );
		UIEventListener.Get( bgTrans.gameObject ).onClick = Restore;

		bgTrans = transform.FindChild( "store/search" );
		UIEventListener.Get( bgTrans.gameObject ).onClick = Search;

		UIEventListener.Get( m_PriceSortRoot ).onClick = (GameObject go) => {
			if ( Action_PriceSort != null )
				Action_PriceSort();
		};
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
	
	
	// 进入设置页
	private void GotoSetting( GameObject go ){
		Action_GotoSetting();
	}

	// 物品滚动条位置 
	public void BarValueChanged(){
		DebugerLog.Log( "m_GoodsBar value = " + m_GoodsBar.value);
	}

	/// <summary>
	/// Wires the cart and pay buttons and caches their count labels. Passing empty strings at the
	/// end hides both badges at start.
	/// </summary>
	private void InitCart()
	{
		Transform bgTrans = null;
		
		bgTrans = transform.FindChild( "store/shopcart" );
		UIEventListener.Get( bgTrans.gameObject ).onClick = (GameObject go) => {
			Action_GotoCart();
		};
		
		m_CartInfo.root		= transform.FindChild( "store/shopcart" ).gameObject;
		m_CartInfo.cartCount = transform.FindChild( "store/shopcart/count" ).GetComponent<UILabel>();

		UIEventListener.Get( m_PayRoot ).onClick = (GameObject go) => {
			Action_GotoPay();
		};
		
		m_PayGoodsInfo.root		= transform.FindChild( "store/pay/count" ).gameObject;
		m_PayGoodsInfo.cartCount = transform.FindChild( "store/pay/count" ).GetComponent<UILabel>();


		// 初始隐藏
		SetPayGoodsCount( string.Empty );
		SetCartCount( string.Empty );
	} 

	// 设置 购物结算按钮的物品件数
	public void SetPayGoodsCount( string strCount )
	{
		// An empty string hides the whole pay count object. Any other value, including null,
		// leaves it visible.
		m_PayGoodsInfo.cartCount.text = strCount;
		m_PayGoodsInfo.root.SetActive( strCount != string.Empty );
	}

	// 设置 购物车的  物品件数
	public void SetCartCount( string strCount )
	{
		m_CartInfo.cartCount.text = strCount;
		// Unlike the pay badge, only the count label's object is toggled, so the cart button
		// itself stays visible.
		m_CartInfo.cartCount.gameObject.SetActive( strCount != string.Empty );
	}

	private void InitGender(){
		UIEventListener.Get( m_GenderBtn ).onClick = SwitchGender;
	}
	
	private void SwitchGender( GameObject go ){
		Action_SwitchGender();
	}


	/// <summary>
	/// Tags the children named "1", "2", … with StoreGroupType values starting at 0 and stops at
	/// the first missing name. For example, children 1 to 6 get values 0 to 5, and the loop ends at
	/// i = 6. The 10000 bound only caps the search.
	/// </summary>
	private void InitTopType()
	{
		for( int i=0;i<10000;++i )
		{
			Transform bgTrans = transform.FindChild( "store/goods/bg/toptype/type/" + ( i +1 ) );
			if( bgTrans == null )
			{	
				 break;
			}
			UserData.Get( bgTrans.gameObject ).obj = (StoreGroupType)i;
		}
		
		// Buttons without a UserData are ignored. The stored value is unboxed through int before
		// the cast to StoreGroupType.
		m_TopTypeToggle.Init( ( GameObject go ) => {
			UserData ud = go.GetComponent<UserData>();
			if( ud == null )
				return;

			Action_TypeChanged( (StoreGroupType)( (int)ud.obj ));
		});

		// SelectTopType uses the enum value as the toggle index. This works because toggle order
		// follows the same child numbering as the tags above.
		SelectTopType( StoreGroupType.New );

	}

	public void SelectTopType( StoreGroupType eType )
	{
		m_TopTypeToggle.ToggleButton((int)eType);
	}
	
	public void SelectGender( string strSprite )
	{
		m_GenderTag.spriteName = strSprite;
	}

	private void SelectedType( GameObject go ){

	}

	
	//////////////////////////////////// 商品 begin ///////////
	private void InitGoods(){
		// Creates the pool, registers each row by its root, then sizes the list to the pool and
		// attaches the recycle callback.
		for(int i = 0; i < ms_PoolsCount; ++i){
			GoodsItem item = CreateGoods();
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

		if( lastIndex != realIndex && m_GoodsIndexs.ContainsKey( lastIndex ) && m_GoodsIndexs[ lastIndex ] == go )
			m_GoodsIndexs.Remove( lastIndex );
		m_GoodsIndexs[ realIndex ] = go ; 
		m_Goods[go].index = realIndex;
		Action_ShowGoodsItem( realIndex , lastIndex );
	}

	public override void SetGoods( GoodsItemVO vo )
	{
		// Does nothing when no row currently shows vo.index, for example when that item is
		// scrolled out of view.
		if( !m_GoodsIndexs.ContainsKey( vo.index ) )
			return ; 

		if( !m_Goods.ContainsKey( m_GoodsIndexs[ vo.index ]) )
			return ;

		GoodsItem item = m_Goods[ m_GoodsIndexs[ vo.index ] ];
		
		item.SetItem( vo );
	}

	public override void ResetGoods( int iCount , bool rePos )
	{
		m_GoodsList.ResetContent( iCount , rePos );
	}

	private GoodsItem CreateGoods()
	{
		GameObject go = NGUITools.AddChild( m_GoodsList.gameObject , m_GoodsPrefab );
		// Names come from the pool count before the row is added, so rows are named "0" to "11" in
		// creation order.
		go.name = m_Goods.Count.ToString();
		GoodsItem item = go.GetComponent<GoodsItem>();

		// The root, buy and add-to-cart objects get UserData so their click handlers have
		// something to read. The download icon gets none here, and HintDownLoad does nothing for
		// an object without one.
		item.root.AddComponent<UserData>();
		UIEventListener.Get( item.root ).onClick = ClickPart;

		UIEventListener.Get( item.downLoadIcon ).onClick = HintDownLoad;

		item.buy.gameObject.AddComponent<UserData>();
		UIEventListener.Get( item.buy.gameObject ).onClick = BuyGoods;

		item.addCart.gameObject.AddComponent<UserData>();
		UIEventListener.Get( item.addCart.gameObject ).onClick = AddToCart;
		
		// Every row shares the same two light-effect range objects from the panel.
		item.lightEffectRange_LeftTop = m_lightEffectRange_LeftTop;
		item.lightEffectRange_RightBottom = m_lightEffectRange_RightBottom;

		return item;
	}

	 public void AddToCart( GameObject go )
	{
		// Sends the Hashtable held on the clicked button's UserData. The next three handlers do
		// the same for buy, row click and download hint.
		UserData ud = go.GetComponent<UserData>();
		if( ud == null )
			return;
		Action_Cart( ud.datas );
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

	public void HintDownLoad( GameObject go )
	{
		UserData ud = go.GetComponent<UserData>();
		if( ud == null )
			return;
		Action_HintDownLoad( ud.datas );
	}

	private void Addchild( GameObject child , GameObject parent )
	{
		// Reparents the child and resets its local position, rotation and scale to identity, then
		// copies the parent's layer.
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

	public override void SetSelectGoods( int index, bool select , bool addAble ){
		if( !m_GoodsIndexs.ContainsKey( index ) )
			return;		
		if( !m_Goods.ContainsKey( m_GoodsIndexs[ index ]) )
			return ;
		
		GoodsItem item = m_Goods[ m_GoodsIndexs[ index ]];
		item.Select( select , addAble );
	}
	//////////////////////////////////// 商品 end ///////////

	public void SetPriceSort( string desc , bool showTag , float valueRotationZ )
	{
		m_PriceSort.text = desc;

		m_PriceTag.gameObject.SetActive( showTag );

		// The rotation is applied only when the tag is shown. A value of 180 turns the tag sprite
		// upside down.
		if( showTag )
		{
			m_PriceTag.transform.localRotation = Quaternion.Euler( 0 , 0 , valueRotationZ );
		}
		
	}

	// 新手引导相关
	public void NewbieBatchGray_OneKey(bool gray){
		// Gray hides the cart, gender and pay buttons, blocks toggle selection, hides toggle
		// buttons 0 to 4 and shows button 5 (the reverse when not gray). Then the table is
		// repositioned so the remaining buttons close up.
		m_CartInfo.root.SetActive( !gray );
		
		m_GenderBtn.SetActive( !gray );
		
		m_PayRoot.SetActive( !gray );
		
		m_TopTypeToggle.m_bSelectable = !gray;
		m_TopTypeToggle.SetButtonActive(0,!gray);
		m_TopTypeToggle.SetButtonActive(1,!gray);
		m_TopTypeToggle.SetButtonActive(2,!gray);
		m_TopTypeToggle.SetButtonActive(3,!gray);
		m_TopTypeToggle.SetButtonActive(4,!gray);
		m_TopTypeToggle.SetButtonActive(5,gray);		
		m_Grouptable.Reposition();

		TopMenuUI topui = GetComponentInChildren<TopMenuUI>() ;
		// Also hides the top menu's add buttons at indexes 0 and 2 and grays its trigger. Both
		// components are looked up among children on each call.
		topui.ShowAddBtnIndex(0,!gray);
		topui.ShowAddBtnIndex(2,!gray);

		TopMenuTigger topTigger = GetComponentInChildren<TopMenuTigger>() ;

		topTigger.SetBtnGray( gray );
	}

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

	void Update ()
	{

	}
}
