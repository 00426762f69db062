/*
 * Animates a loading sprite by stepping through numbered frames on a coroutine, optionally
 * mirroring it on alternate passes. Start turns the component off when no sprite is assigned, so
 * the loop never runs without one.
 */
using System;
using UnityEngine;
using System.Collections;

public class MissionLoadingPanel : BasePanel
{
    public UILabel label;
    public UISprite loading;                        //Loading图片
    public bool needReflect = true;                 //是否需要反射动画
    private int imageIndex;                             //当前显示的图片的索引
    private bool bReflect = false;                       //当前是否是反射图片
    [Range(0.0f, 0.2f)]
    public float updateTime = 0.1f;                 //图片动画之间的间隔时间

	void Start ()
    {
        if (loading != null)
        {
            imageIndex = 0;
            StartCoroutine(UpdateLoadingTexture());
        }
        else
            enabled = false;
	}

    IEnumerator UpdateLoadingTexture()
    {
        while (true)
        {
            if (needReflect && imageIndex == 0)
            {
                if (bReflect)
                    loading.transform.localScale = new Vector3(-1, 1, 1);
                else
                    loading.transform.localScale = new Vector3(1, 1, 1);
                bReflect = !bReflect;
            }
            // Frames are named 01 to 29; after index 28 the index wraps to 0, and with needReflect
            // the x scale flips between 1 and -1 at each wrap, so every second pass is mirrored.
            loading.spriteName = string.Format("{0:D2}", imageIndex + 1);
            imageIndex++;
            if (imageIndex >= 29)
                imageIndex = 0;
            yield return new WaitForSeconds(updateTime);
        }
    }
}
