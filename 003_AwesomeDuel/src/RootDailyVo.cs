/*
 * Holds the display strings and the show, completed and no-task flags for one daily entry, with no
 * behavior of its own.
 */
using RALSAVO;
using UnityEngine;

public class RootDailyVo
{
   	public bool bShow;
	public string titleTxt;
	public string descTxt;
	public string titleTxtdesc;

	public string completeNum;
	public string refreshNum;

	public string completeTx;
	public string refreshTx;
	public string getbtnlbl;
	public bool bCompleted;
	public bool bNoneTask;
}
