/*
 * Binds one friend ranking row: name and score text, plus a rank sprite that is hidden only when
 * its name is an empty string.
 */
using UnityEngine;

public class FriendItemVo : WrapVo
{
    public string rank;
    public string name;
    public string score;
}

public class FriendItem : WrapItem
{
    public UISprite rank;
    public UILabel namex;
    public UILabel score;

    public override void SetItem(WrapVo vo)
    {

        FriendItemVo itemVo = vo as FriendItemVo;

        if (itemVo == null)
        {
            return;
        }

        rank.gameObject.SetActive(itemVo.rank != string.Empty);

        rank.spriteName = itemVo.rank;
        namex.text = itemVo.name;
        score.text = itemVo.score;
        

    }
}
