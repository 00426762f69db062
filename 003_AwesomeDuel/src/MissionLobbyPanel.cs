/*
 * Runs the mission lobby dialog, whose stage list slides in on open. Awake builds the list through
 * InitWidgets and clears the global UIScrollView.ms_bDragable flag. PlayTween starts MoveStage,
 * which shows the list and tweens its first items in from the right. ReleaseDragEvent then
 * re-enables dragging once the last tween should be done.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class MissionLobbyPanel : BaseDialogPanel
{
    public GameObject m_StageRoot = null;
    public GameObject m_StagePrefab = null;

    public UITexture m_BG = null;

    public int m_StageItemPoolCount = 0;
    public GameObject m_StageItemPrefab = null;
    public UIWrapContentEx m_StageList = null;
    public WrapContentImpl<StageItem> m_Stages = new WrapContentImpl<StageItem>();

    public void InitWidgets()
    {
        if (m_Inited)
            return;

        InitStage();

        m_Inited = true;
    }

    public void InitStage()
    {
        NGUIUtil.SetUITexturePath(this.m_BG, "Icon/mission/mission_lobby_bg");

        this.m_Stages.Init(m_StageItemPoolCount, m_StageItemPrefab, m_StageList);
        // The list stays hidden until MoveStage shows it.
        m_StageList.gameObject.SetActive(false);
    }

    public void SetStageInfo(int iIndex, string iconPath, string name, bool locked)
    {
    }

    public void PlayTween()
    {
        StartCoroutine(MoveStage());
    }

    IEnumerator MoveStage()
    {
        yield return new WaitForSeconds(0.1f);
        UIScrollView.ms_bDragable = false;
        m_StageList.gameObject.SetActive(true);

        float fWaitTime = 0f;
        int index = 0;
        StageItem item = m_Stages.GetItem(index);
        // At most eight items are animated, indices 0 to 7, each sliding in from one screen width
        // to the right. With eight items the last delay is 0.8s, so fWaitTime ends at 0.8 + 0.2 =
        // 1.0s.
        while (item != null && index <= 7)
        {
            item.tweenPos.to = item.root.transform.localPosition;
            item.tweenPos.from = item.root.transform.localPosition + new Vector3(Screen.width, 0);
            item.tweenPos.delay = (index + 1) * 0.1f;
            item.tweenPos.duration = 0.2f;
            fWaitTime = item.tweenPos.duration + item.tweenPos.delay;
            item.tweenPlay.resetOnPlay = true;
            item.tweenPlay.Play(true);

            index++;
            item = m_Stages.GetItem(index);
        }
        
        // Stopping every coroutine first cancels any earlier pending release timer, so only one
        // timer restores dragging.
        StopAllCoroutines();
        StartCoroutine(ReleaseDragEvent(fWaitTime));
    }

    public override void Close()
    {
        base.Close();
        // The list is hidden on close so the next PlayTween can reveal it again.
        m_StageList.gameObject.SetActive(false);
    }

    public override void OnDisable()
    {
        // Dragging is restored when the lobby goes, as after its tween.
        UIScrollView.ms_bDragable = true;
    }

    IEnumerator ReleaseDragEvent(float delay)
    {
        yield return new WaitForSeconds(delay);

        UIScrollView.ms_bDragable = true;
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();

        UIScrollView.ms_bDragable = false;
    }

    private void OnDestroy()
    {

    }

    private void Start()
    {
    }

    private void Update()
    {

    }
}
