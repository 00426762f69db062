using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// The fate panel that FateProxy opens (the social building): the others' lots the server deals,
/// one a row of lotList ("0", "1"...), each read on a click (its text shown in readLabel; a read
/// reloads the list) and dealt anew by refresh; the button to send one's own lot (the lot kinds'
/// panel) and the one to the messenger bottles.
/// </summary>
public class FatePanel : BaseDialogPanel
{
    public GameObject lotList;
    public UILabel readLabel;

    FateProxy fateProxy;
    List<TLInfo> lots = new List<TLInfo>();

    void Start()
    {
        fateProxy = gameObject.AddComponent<FateProxy>();
        SingletonMonoBehaviour<FateManager>.instance.getLabsInfoHandler = GetLots;
        foreach (Transform row in lotList.transform)
            UIEventListener.Get(row.gameObject).onClick = ReadLot;
        GetLots();
    }

    void GetLots()
    {
        StartCoroutine(fateProxy.getLabelListHandler(resp => ShowLots(resp.infos)));
    }

    public void OnRefreshClick()
    {
        StartCoroutine(fateProxy.refreshLabelHandler(resp => ShowLots(resp.infos)));
    }

    void ShowLots(List<TLInfo> infos)
    {
        lots = infos;
        foreach (Transform row in lotList.transform)
            row.gameObject.SetActive(int.Parse(row.name) < lots.Count);
    }

    void ReadLot(GameObject row)
    {
        StartCoroutine(fateProxy.readLabelHandler(lots[int.Parse(row.name)].id, resp => readLabel.text = resp.info.content));
    }

    public void OnSendClick()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.RequestLabelPanel);
    }

    public void OnBottleClick()
    {
        Singleton<MessengerBottleProxy>.instance.Start();
    }
}
