/*
 * Supplies horn (speaker card) chat: it lists the cards a player may use for each chat type, maps
 * a card to its chat type and skin name, and sends text or voice messages on a card's channel.
 * Start loads and sorts the cards once, so GetAllChatItems depends on Start having run. Each send
 * first checks the card count and opens the buy panel instead when none is held.
 */
using System;
using System.IO;
using RALSAVO;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries a horn message's title, text, source and selected item id; selectItemId starts at -1.
/// </summary>
public class ChatHornData
{
    public string title;
    public string message;
    public SpeakerSourceType source;
    public int selectItemId = -1;
}

public class ChatHornProxy : BaseProxy<IChatHornProxy>
{
    List<ItemData> allChatItemDatas;

    void Start()
    {
        allChatItemDatas = Singleton<ItemReader>.instance.GetTypeItem(ItemType.SpeakerCard);
        // Sorts in descending order of the goods table's Sort value; when either card has no goods
        // row, the pair compares equal.
        allChatItemDatas.Sort((ItemData a1, ItemData a2)=> {
            GoodsData t1 = Singleton<GoodsReader>.instance.GetItem(a1.Id);
            GoodsData t2 = Singleton<GoodsReader>.instance.GetItem(a2.Id);
            if (t1 != null && t2 != null)
            {
                return t2.Sort.CompareTo(t1.Sort); 
            }
            return 0;
        });
    }

    public static string GetChatSkinName(uint chatCardItemId)
    {
        string finalSkinName = "ChatHornBoxS_default";
        ItemData itemData = Singleton<ItemReader>.instance.GetItem(chatCardItemId);
        if (itemData != null)
        {
            // The icon's file name picks the skin, so an icon "horn_gold.png" gives
            // "ChatHornBoxS_horn_gold"; an unknown item keeps the default skin.
            finalSkinName = "ChatHornBoxS_" + Path.GetFileNameWithoutExtension(itemData.Icon);
        }
        return finalSkinName;
    }

    /// <summary>
    /// Checks the card flags in a fixed order and returns the first match; an unknown item, or one
    /// with no flag set, gives Normal.
    /// </summary>
    public ChatType GetItemChatType( uint itemId )
    {
        ItemData itemRow = Singleton<ItemReader>.instance.GetItem(itemId);
        if (itemRow != null)
        {
            if (itemRow.isSmallSpeaker)
            {
                return ChatType.Normal;
            }
            else if (itemRow.isBigSpeaker)
            {
                return ChatType.Legend;
            }
            else if (itemRow.isZoneSpeaker)
            {
                return ChatType.Zone;
            }
            else if (itemRow.isUSpeaker)
            {
                return ChatType.U;
            }
            else if (itemRow.isLBSpeaker)
            {
                return ChatType.Lb;
            }
            else if (itemRow.isLSSpeaker)
            {
                return ChatType.Ls;
            }
        }
        return ChatType.Normal;
    }

    public ChatItemVO[] GetAllChatItems(ChatType type)
    {
        List<ChatItemVO> items = new List<ChatItemVO>();
        foreach (ItemData vo in allChatItemDatas)
        {
            bool bAdd = false;

            // 商品为空， 且库存为 0 时不显示该项
            if (null == Singleton<GoodsReader>.instance.GetItem(vo.Id) && (Singleton<ItemProxy>.instance.GetItemCountByItemID((int)vo.Id) <= 0))
                continue;
            switch (type)
            {
                // Ls lists the same cards as Normal, and Lb the same cards as Legend.
                case ChatType.Ls:
                case ChatType.Normal:
                    if (vo.isSmallSpeaker || vo.isLSSpeaker)
                    {
                        bAdd = true;
                    }
                    break;
                case ChatType.Lb:
                case ChatType.Legend:
                    if (vo.isBigSpeaker || vo.isLBSpeaker)
                    {
                        bAdd = true;
                    }
                    break;
                case ChatType.Zone:
                    if (vo.isZoneSpeaker)
                    {
                        bAdd = true;
                    }
                    break;
                case ChatType.U:
                    if (vo.isUSpeaker)
                    {
                        bAdd = true;
                    }
                    break;
            }
            if (bAdd)
            {
                ChatItemVO cvo = new ChatItemVO();
                cvo.itemName = vo.Name;
                cvo.itemId = vo.Id;
                cvo.chatDesc = vo.Desc;
                cvo.iconPatn = StoreProxy.GetItemIconPath(vo);
                items.Add(cvo);
            }
        }
        return items.ToArray();
    }

    /// <summary>
    /// Buying goes through the item tips purchase panel for that item id.
    /// </summary>
    public void Buy(uint itemId)
    {
        Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(itemId);
    }

    /// <summary>
    /// Returns false for a null card, or when none is in stock, in which case the buy panel opens.
    /// Otherwise it sends the microphone clip with its recorded time and returns true.
    /// </summary>
    public bool SendChatRecord(ChatItemVO chatItem)
    {
        if (chatItem == null) return false;

        if (Singleton<ItemProxy>.instance.GetItemCountByItemID((int)chatItem.itemId) <= 0)
        {
            Buy(chatItem.itemId);
            return false;
        }
        SendHornMessage(SingletonBehaviour<MicroPhoneRecordManager>.instance.GetClipData(),chatItem,SingletonBehaviour<MicroPhoneRecordManager>.instance.GetRecordTime());
        return true;
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// In this voice variant, the channel comes from ChatManager's own GetItemChatType rather than
    /// this class's.
    /// </summary>
    public void SendHornMessage(byte[] records,ChatItemVO itemvo,int len)
    {
        if (itemvo == null) return;
        
        
        if (Singleton<ItemProxy>.instance.GetItemCountByItemID((int)(itemvo.itemId)) <= 0)
        {
            Buy(itemvo.itemId);
            return;
        }

        // The record goes out as the chat sends a voice horn: uploaded, then broadcast with its
        // file id and length on the card's channel.
        SingletonMonoBehaviour<ChatManager>.instance.SendChatMessageToServer(records, len, ChatManager.instance.GetItemChatType(itemvo.itemId));
    }

    public bool SendHornMessage(string message, ChatItemVO itemvo)
    {
        if (itemvo == null)
            return false;
        if (Singleton<ItemProxy>.instance.GetItemCountByItemID((int)(itemvo.itemId)) <= 0)
        {
            Buy(itemvo.itemId);
            return false;
        }
        // Cards of type U use the center broadcast request and all others the ordinary broadcast;
        // both carry the card id and mark the message as using a card.
        ChatType type = GetItemChatType(itemvo.itemId);
        if (type == ChatType.U)
        {
            new WaitForResp<CHSCenterBroadCastChatReq, CHSCenterBroadCastChatResp>(new CHSCenterBroadCastChatReq
            {
                broadType = ChatManager.instance.GetItemChatType(itemvo.itemId),
                content = message,
                roleID = MyRoleId,
                isUseCard = 1,
                speakerCardID = (int)itemvo.itemId
            });
        }
        else
        {
            new WaitForResp<CHSBroadCastChatReq, CHSBroadCastChatResp>(new CHSBroadCastChatReq
            {
                broadType = ChatManager.instance.GetItemChatType(itemvo.itemId),
                content = message,
                roleID = MyRoleId,
                isUseCard = 1,
                speakerCardID = (int)itemvo.itemId
            });
        }
        // Returns true as soon as the request is built, without waiting for any server reply.
        return true;
    }

    /// <summary>
    /// One selectable card row as GetAllChatItems builds it: name, id, description and the icon
    /// path from StoreProxy.
    /// </summary>
    public class ChatItemVO
    {
        public string itemName;
        public uint itemId;
        public string iconPatn;
        public string chatDesc;
    }
}
