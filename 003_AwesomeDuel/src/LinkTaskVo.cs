/*
 * Data holder for a chain-task view: display strings, plus flags for visibility, all chain tasks
 * finished, and no current chain task.
 */
using UnityEngine;
#pragma warning disable

public class LinkTaskVo
{
    /// <summary>
    /// 显示
    /// </summary>
    public bool bShow = false;//显示
	public string titleTxt;
    public string descTxt;

    public string titleTxtdesc;

    public string completeNum;
    /// <summary>
    /// 刷新次数
    /// </summary>
    public string refreshNum;

    public string completeTx;

    public string refreshTx;

    public string getbtnlbl;

    public bool bCompleted=false;//已经完成所有链式任务
    public bool bNoneTask = false;//当前没有链式任务
    
}
