/*
 * Shows a countdown on two labels, ticking once per second, and then runs a completion callback.
 * InitData copies the start value and both callbacks from the message-box data. Start launches the
 * CountDown coroutine, which reads those fields, so InitData must run before Start for its values
 * to apply.
 */
using UnityEngine;
using System.Collections;

public class CountDownPanel : BasePanel
{
    int time = 5;
	
    System.Action callBack;
    public System.Action<int> countCoundDownAction;

    void Start()
    {
        StartCoroutine(CountDown());
    }

    void InitData(UIData<MessageBoxManager.CountDownData> data)
    {
        time = data.data.time;
        callBack = data.data.callBack;
        countCoundDownAction = data.data.countCoundDownAction;
    }

	IEnumerator CountDown()
	{
		UILabel CountDownLabel = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "CountDownLabel");
		UILabel CountDownLabel1 = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "CountDownLabel1");
		UIPlayTween tweener = CountDownLabel.GetComponent<UIPlayTween>();
		UIPlayTween tweener1 = CountDownLabel1.GetComponent<UIPlayTween>();
        // Worked example with time 3: both labels show 3, then 2, then 1, and countCoundDownAction
        // receives the same values. callBack fires one second after the last tick. A time of 0 or
        // less skips the loop and calls callBack at once.
        int countDonw = time;
        while (countDonw > 0)
        {
            if (countCoundDownAction != null)
            {
                countCoundDownAction(countDonw);  
            }
			CountDownLabel.text = countDonw.ToString();
			CountDownLabel1.text = CountDownLabel.text;
			tweener.Play(true);
			tweener1.Play(true);
            countDonw -- ;
            yield return new WaitForSeconds(1);
        }
        if (callBack != null)
            callBack();
    }


}
