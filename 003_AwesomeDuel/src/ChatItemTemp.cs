/*
 * Hands out chat row GameObjects from six pools, one per template prefab assigned in the
 * inspector. GetTemp picks by content: question chats first, then system chats, then sent versus
 * received. Sent and received rows are each split into voice and text. The pools are built in
 * Awake, so GetTemp must not run before it.
 */
using UnityEngine;

public class ChatItemTemp : MonoBehaviour
{
    public GameObject OtherTemp;
	public GameObject OtherRecordTemp;
	
	public GameObject SelfTemp;
	public GameObject SelfRecordTemp;
	
	public GameObject SystemTemp;
	public GameObject QuestionTemp;
	
	GameObjectPool OtherTempPool;
	GameObjectPool OtherRecordTempPool;
	
	GameObjectPool SelfTempPool;
	GameObjectPool SelfRecordTempPool;
	 
	GameObjectPool SystemTempPool;
	GameObjectPool QuestionTempPool;
	
	void Awake()
	{
		OtherTempPool = new GameObjectPool( OtherTemp );
		OtherRecordTempPool = new GameObjectPool( OtherRecordTemp );
		
		SelfTempPool = new GameObjectPool( SelfTemp );
		SelfRecordTempPool = new GameObjectPool( SelfRecordTemp );
		
		SystemTempPool = new GameObjectPool( SystemTemp );
		QuestionTempPool = new GameObjectPool( QuestionTemp );
	}
	
	public void StoreTemp( GameObject item)	
	{
		OtherTempPool.Store( item );
		OtherRecordTempPool.Store ( item );
		
		SelfTempPool.Store( item );
		SelfRecordTempPool.Store ( item );
		
		SystemTempPool.Store( item );
		QuestionTempPool.Store( item );
	}
	
	public GameObject GetTemp (ChatVO chat )
	{
		GameObject item;
		
		if(  chat is QuestionChatVO )
		{
			// Question chats use the dedicated question row.
			item =  QuestionTempPool.New( );
		}
		else if(chat.type == ChatType.System)
		{
			item =  SystemTempPool.New(  );
		}
		else if (chat.isSelf)
		{
			// For both senders, a RecordChatVO gets the voice row and any other chat the text row.
			if(chat is RecordChatVO)
			{
				item =  SelfRecordTempPool.New(  );
			}
			else
			{
				item =  SelfTempPool.New(  );
			}
		}
		else
		{
			if(chat is RecordChatVO)
			{
				item =  OtherRecordTempPool.New(  );
			}
			else
			{
				item =  OtherTempPool.New(  );
			}
		}
		
		return item;
	}
	
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	
}
