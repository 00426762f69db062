using UnityEngine;

/// <summary>
/// Puts a question chat's answer box into the rich text. The chat's code is an "ex" tag whose key
/// carries the chat id; the box is made from answerBoxTemp and filled by QuestChainProxy.
/// </summary>
public class QuestionRichTextSymbolData : BaseTextRichSymbolData
{
    const string KeyPrefix = "question_";

    public GameObject answerBoxTemp;

    /// <summary>The code the full-screen chat shows: the answer box itself.</summary>
    public static string GetChatCode(QuestionChatVO chat)
    {
        return "[ex=" + KeyPrefix + chat.ChatId + "][/ex]";
    }

    /// <summary>
    /// The small chat box has no room for the answer box, so it shows the question as text.
    /// </summary>
    public static string GetChatURLCode(QuestionChatVO chat)
    {
        AnswerVo vo = chat.data as AnswerVo;
        string ask = vo != null ? vo.question.szAsk : string.Empty;
        return Singleton<StringTableReader>.instance.GetItem("help_answer_question") + ask;
    }

    public override bool HasSymbol(string key)
    {
        return key.StartsWith(KeyPrefix);
    }

    public override Vector2 GetSize(string key)
    {
        return NGUIMath.CalculateRelativeWidgetBounds(answerBoxTemp.transform).size;
    }

    public override GameObject GetSymbolInstance(string key, Transform parent)
    {
        int chatId = int.Parse(key.Substring(KeyPrefix.Length));
        GameObject go = NGUITools.AddChild(parent.gameObject, answerBoxTemp);
        AnswerBox box = go.GetComponent<AnswerBox>();
        QuestionChatVO chat = SingletonMonoBehaviour<ChatManager>.instance.GetChatVO(chatId) as QuestionChatVO;
        if (chat != null)
        {
            // The answer's result comes back later and is shown in the box kept here.
            AnswerVo vo = chat.data as AnswerVo;
            if (vo != null)
            {
                vo.box = box;
            }
            Singleton<QuestChainProxy>.instance.UpdateAnswerBox(box, chatId, chat.data);
        }
        return go;
    }

    public override void RecoverySymbolInstance(string key, GameObject go)
    {
        NGUITools.Destroy(go);
    }
}
