/*
 * Shows system chat messages one at a time. The handler subscribed in Start queues chats flagged
 * showInSystem and starts ShowBigSpeaker unless one is already running, which the showChat flag
 * tracks. The coroutine drains the queue: it loads a skin prefab per message, caches it by path,
 * adds it under root and waits for that instance to be destroyed before taking the next message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using alvatro;
using RALSAVO;

//系统消息
public class SystemMessagePanel : BasePanel {

	public GameObject root;

	bool showChat;

    private Dictionary<string, GameObject> tempCache = new Dictionary<string, GameObject>();
	List<ChatVO> chats = new List<ChatVO>();
	void Start() {
		root.Hide();
        WeakAction.Add<ChatVO>(ChatManager.instance.OnGotNewMessageAction, GetNewActionHandler);
	}

	void GetNewActionHandler(ChatVO chat) {
		if(chat.showInSystem) {
			chats.Add(chat);
		}
		// Runs even when the chat was not queued; ShowBigSpeaker then exits at once on an empty
		// queue without touching showChat.
		if(!showChat) {
			StartCoroutine(ShowBigSpeaker());
		}
	}
	IEnumerator ShowBigSpeaker() {
        if (chats.Count <= 0)
        {
            yield break;
        }
        showChat = true;
		// Messages that arrive while this loop waits are appended and handled by the same loop.
		while(chats.Count > 0) {
			ChatVO chat = chats[0];
			chats.RemoveAt(0);
			root.Show ();
			string hornSkinName = GetSkinName(chat);
			string path = "UI/hornskin/" + hornSkinName;
			root.transform.ClearChild();

            GameObject temp = null;
            if (tempCache.ContainsKey(path))
            {
                temp = tempCache[path];
            }
            else {
                RefData<GameObject> getData = new RefData<GameObject>();
                // A failed load leaves temp null: that message is skipped and nothing is cached,
                // so the next use of the path loads again.
                yield return StartCoroutine(ResourceManager.instance.LoadGameObject(path, hornSkinName, getData));
                if (getData.data != null)
                {
                    temp = getData.data;
                    tempCache.TryAddValue(path, temp);
                }
            }
            if (temp != null)
            {
                var hornBoxGo = NGUITools.AddChild(root, temp);
                var hornBox = hornBoxGo.GetComponent<HornBoxSkin>();
                hornBox.SetChat(chat);
                // The loop only moves on once the box GameObject is destroyed; until then, later
                // messages stay queued.
                while (hornBoxGo != null)
                {
                    yield return null;
                }
            }
        }

		showChat = false;
	}
	string GetSkinName(ChatVO chat) {
        string skinName = "SystemMessageSkin";
		// Uses the default skin unless the chat is flagged for the system channel and carries a
		// horn card item.
		if(chat.showInSystem && chat.hornCardItemId != 0) {
			skinName = ChatManager.GetChatMessageSkinName(chat.hornCardItemId, chat.SkinId);
		}
		return skinName;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
