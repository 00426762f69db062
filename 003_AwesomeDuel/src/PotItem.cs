/*
 * Shows one garden pot. SetFlower and SetUnPlanted draw its state, and a coroutine counts down to
 * the ripe time against server seconds. Water, seed, gather and clear each run a timed animation
 * by toggling effect objects. Clicks report the pot id stored on m_Root by GardenPanel, together
 * with the pot's world position. A finished gather calls the static Action_SuccessGather, which
 * GardenPanel uses to play the bag tween.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PotItem : MonoBehaviour
{

    public static Action<uint, Vector3> Action_ClickPot;
    public GameObject m_Root;
    public UISprite m_Pot;
    public UISprite m_Flower;
    public UISprite m_Water;
    public UISprite m_Gather;
    public UILabel label;
    public GameObject bozhong;
    public GameObject grow;
    public GameObject jiaoshui;
    public GameObject shouhuo;
    public GameObject chanchu;
    public GameObject icon;
    public UISprite growPic;
    public UISprite gatherPic;
    public UISprite Seed;
    public UILabel potInfo;
    public GameObject m_TreasureEffect;

    /// <summary>
    /// The server-second time at which the plant ripens, copied from PotItemVo.reapTime.
    /// </summary>
    private int ripeTimestamp;
    /// <summary>
    /// This handle is non-null only while the countdown runs, which also stops a second countdown
    /// being started.
    /// </summary>
    private Coroutine reapTimeCoroutine;

    public UITexture m_gainTex;
    public TweenPosition m_gainPosTween;
    public UIPlayTween m_gainTween;
    public UITexture m_gainEffectTex;
    public Animation m_WaterAnim;

    private Coroutine m_seedCoroutine;
    private Coroutine m_waterCoroutine;

    public static Action Action_SuccessGather;
    // Use this for initialization
    void Start()
    {

        UIEventListener.Get(m_Root).onClick = delegate (GameObject go)
        {
            // The index cast here must already be on m_Root, where GardenPanel.InitFlower writes
            // it when building the pots.
            int potId = (int)UserData.Get(m_Root).obj;
            if (Action_ClickPot != null)
            {
                Action_ClickPot((uint)potId, m_Root.transform.position);
            }
        };
    }

    public void SetUnPlanted(int index, bool flag)
    {
        m_Root.gameObject.SetActive(true);
        m_Flower.gameObject.SetActive(false);
        m_Gather.gameObject.SetActive(false);
        m_Water.gameObject.SetActive(false);
        label.gameObject.SetActive(flag);
        m_Pot.spriteName = "flowerpot_2";

        // A result of -1 means the slot has no VIP level, which leaves the info text empty.
        int result = Singleton<GardenReader>.instance.GetPotVipLevel(index);
        if (result != -1)
        {
            potInfo.text = "VIP" + result;
        }
        else
        {
            potInfo.text = string.Empty;
        }
    }

    public void SetFlower(PotItemVo vo)
    {
        m_Pot.spriteName = vo.pot;
        m_Flower.spriteName = vo.spritename;
        m_Root.SetActive(true);
        m_Flower.gameObject.SetActive(vo.planted);
        // While the seeding animation runs, the flower stays hidden, since SeedingAndGrowing
        // reveals it at the end.
        if (m_seedCoroutine != null)
        {
            m_Flower.gameObject.SetActive(false);
        }
        // The gather marker needs a ripe, planted pot that does not need water; a pot that needs
        // water shows the water marker instead.
        if (vo.ripe && !vo.towater && vo.planted)
        {
            m_Gather.gameObject.SetActive(true);
        }
        else
        {
            m_Gather.gameObject.SetActive(false);
        }
        if (vo.towater && vo.planted)
        {
            m_Water.gameObject.SetActive(true);
        }
        else
        {
            m_Water.gameObject.SetActive(false);
        }
        m_TreasureEffect.SetActive(vo.isTreasure);
        ripeTimestamp = vo.reapTime;

        // Emptying the pot stops any countdown; a planted pot with a positive timestamp starts one
        // only if none is running.
        if (!vo.planted)
        {
            if (reapTimeCoroutine != null)
            {
                StopCoroutine(reapTimeCoroutine);
                reapTimeCoroutine = null;
            }
            potInfo.text = string.Empty;
        }
        else if (ripeTimestamp > 0 && reapTimeCoroutine == null)
        {
            reapTimeCoroutine = StartCoroutine(ReapTimeRefresh());
        }
    }

    private IEnumerator ReapTimeRefresh()
    {
        while (true)
        {
            int iServerTick = Singleton<TimeManager>.instance.GetServerSeconds();
            // This is polled once a second. While the ripe time is ahead, the text stays empty.
            // Once server time reaches it, the "ripe" string is shown and the handle is cleared,
            // so a later SetFlower can start a new countdown.
            if (ripeTimestamp > iServerTick)
            {
                string time = DateTimeUtils.TimeFormat3(ripeTimestamp - iServerTick);
                potInfo.text = string.Empty;
            }
            else
            {
                potInfo.text = StringTableReader.instance.GetItem("ripe");
                reapTimeCoroutine = null;
                yield break;
            }
            yield return new WaitForSeconds(1.0f);
        }
    }

    public void water()
    {
        // Watering again restarts the animation instead of running two at once.
        if (m_waterCoroutine != null)
        {
            m_WaterAnim.Stop();
            StopCoroutine(m_waterCoroutine);
        }
        m_waterCoroutine = StartCoroutine(watered());
    }

    public void seed(uint seedid)
    {
        // Sprite names come from the seed id, so seed 1003 uses "1003" and "1003_1".
        Seed.spriteName = seedid.ToString();
        growPic.spriteName = seedid + "_" + 1;
        m_seedCoroutine = StartCoroutine(SeedingAndGrowing());
    }
    /// <summary>
    /// 收获动画
    /// </summary>
    /// <param name="fileName">物品图片</param>
    /// <param name="pos">动画位置</param>
    public void gather(string fileName, Vector3 pos)
    {
        StartCoroutine(gatheringing(fileName, pos));
    }

    public void clear()
    {
        StartCoroutine(clearing());
    }

    #region animation

    private IEnumerator watered()
    {
        jiaoshui.SetActive(true);
        m_WaterAnim.Play();
        yield return new WaitForSeconds(1.8f);
        jiaoshui.SetActive(false);
        m_waterCoroutine = null;
    }

    /// <summary>
    /// Seeding takes 1.65 s and growing 1.15 s, so the flower appears after 2.8 s.
    /// </summary>
    private IEnumerator SeedingAndGrowing()
    {
        bozhong.SetActive(true);
        yield return new WaitForSeconds(1.65f);
        bozhong.SetActive(false);
        grow.SetActive(true);
        yield return new WaitForSeconds(1.15f);
        grow.SetActive(false);
        m_Flower.gameObject.SetActive(true);
        m_seedCoroutine = null;
    }

    /// <summary>
    /// The item icon appears after 0.9 s, and the success hook fires 1.9 s later.
    /// </summary>
    private IEnumerator gatheringing(string fileName, Vector3 pos)
    {
        shouhuo.SetActive(true);
        gatherPic.spriteName = m_Flower.spriteName;
        yield return new WaitForSeconds(0.9f);
        shouhuo.SetActive(false);
        NGUIUtil.SetUITexturePath(m_gainEffectTex, fileName);
        PlayGainAnimation(fileName, pos);
        yield return new WaitForSeconds(1.9f);
        if (Action_SuccessGather != null)
        {
            Action_SuccessGather();
        }
    }

    private IEnumerator clearing()
    {
        chanchu.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        chanchu.SetActive(false);
    }

    private void PlayGainAnimation(string itemPath, Vector3 position)
    {
        NGUIUtil.SetUITexturePath(m_gainTex, itemPath);
        m_gainTex.gameObject.transform.position = position;
        // The texture is placed at the given world position, and its resulting local position
        // becomes the tween's end point.
        m_gainPosTween.to = m_gainTex.gameObject.transform.localPosition;

        m_gainTween.resetOnPlay = true;

        m_gainTween.Play(true);
        m_gainTex.gameObject.transform.localScale = Vector3.one;
    }
    #endregion
}
