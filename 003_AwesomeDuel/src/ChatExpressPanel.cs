/*
 * Shows emoticon sprites from a RichTextCustomData in pages of preCount and raises OnMessage with
 * the key of a clicked sprite. Start adds one list item per page, and the list's render callback
 * fills each page's grid with sprite copies. OnEnable and Close run matching scale and fade
 * tweens.
 */
using UnityEngine;
public class ChatExpressPanel : MonoBehaviour
{
	public RichTextCustomData data;
	public event System.Action<string> OnMessage;
	public SelectList expressList;
	public int preCount = 18;
	// Use this for initialization
	void Start ()
	{
		expressList.OnItemRender += OnRenderHandler;
		// Example: 40 names with preCount 18 gives 3 pages; page 2 covers indices 36 to 53 but
		// creates only 36 to 39.
		int count = Mathf.CeilToInt((float)data.AllCustomNames.Length / preCount);
		
		for(int i = 0; i < count; ++i)
		{
			expressList.AddItem(i);
		}
		expressList.SelectedIndex = 0;
	}
	
	void OnRenderHandler(GameObject go, object arg2)
	{
		int pageIndex = (int)arg2;
		UIGrid grid = GameUtils.GetComponentInChildrenByName<UIGrid>(go, "Grid");
		for(int i = pageIndex * preCount; i < pageIndex * preCount + preCount; ++i)
		{
			if(i < data.AllCustomNames.Length)
			{
				string key = data.AllCustomNames[i];
				var temp = NGUITools.AddChild(grid.gameObject, data.GetCustomSprite(key));
				temp.AddComponent<UIDragScrollView>();
				// The key is stored as the object name because ExpressClick sends go.name as the
				// inserted text.
				temp.name = key;
				UIEventListener.Get(temp).onClick = ExpressClick;
			}
			grid.Reposition ();
		}
	}
	
	void OnEnable()
	{
		transform.localScale = Vector3.zero;
		TweenScale.Begin(gameObject, 0.2f, Vector3.one).SetOnFinished(delegate(){
			
		});
		TweenAlpha.Begin(gameObject, 0.2f, 1);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void ExpressClick(GameObject go) {
		
		string chatString = go.name;
		if(OnMessage != null)
			OnMessage(chatString);
	}
	
	public void Close()
	{
		TweenAlpha.Begin(gameObject, 0.2f, 0);
		// The panel is hidden only when the shrink tween finishes, so it stays visible during the
		// 0.2 second animation.
		TweenScale.Begin(gameObject, 0.2f, Vector3.zero).SetOnFinished(delegate(){
			Utility.Hide(gameObject);
		});
	}
}
