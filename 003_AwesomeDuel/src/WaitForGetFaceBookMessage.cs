using System.Collections.Generic;
using LitJson;

/// <summary>
/// Asks the platform SDK for the player's Facebook friends; friends holds them once ErrorCode is
/// 0 (each with id, name and picture).
/// </summary>
public class WaitForGetFaceBookMessage : WaitForSDKMessage
{
    public List<FaceBookFriendVO> friends = new List<FaceBookFriendVO>();

    public WaitForGetFaceBookMessage()
        : base("getFaceBookFriends")
    {
        SendMessage();
    }

    internal override void Complete(int code, JsonData respData)
    {
        if (code == 0 && respData != null && respData.Keys.Contains("friends"))
        {
            JsonData list = respData["friends"];
            for (int i = 0; i < list.Count; i++)
            {
                FaceBookFriendVO vo = new FaceBookFriendVO();
                vo.id = list[i]["id"].ToString();
                vo.name = list[i]["name"].ToString();
                vo.picture = list[i]["picture"].ToString();
                friends.Add(vo);
            }
        }
        base.Complete(code, respData);
    }
}
