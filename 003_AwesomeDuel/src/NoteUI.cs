/*
 * Drives the in-game rhythm overlay. Start finds the child widgets and subscribes to game-play
 * events. The ready signal starts a countdown timed to the song's beat, and each judgement from
 * the note manager spawns a sprite over the hit position. The combo counter is drawn from digit
 * sprites, and the auto-hit toggle writes straight back into the note manager. OnDestroy removes
 * the three event subscriptions made in Start, so the handlers are not called once the panel is
 * gone.
 */
using UnityEngine;
using System.Collections.Generic;

public class NoteUI : BasePanel{

    GameObject CountDownObj;
    GameObject ComboObj;
    GameObject ComboNum;
    public GameObject ResultTemp;
    GameObject AutoButton;
    /// <summary>
    /// Camera that renders the note lanes; it projects the hit position to screen space before that
    /// point is mapped into this panel's camera.
    /// </summary>
    Camera noteCamera;
    /// <summary>
    /// Tick counter for change4321, which ReadyGoHandler resets to 0 before each countdown.
    /// </summary>
    int CountDown = 0;

	/// <summary>
	/// Highest combo value that setComboNum has received.
	/// </summary>
	int maxCombo = 0;
	// Use this for initialization
	void Start () {
        CountDownObj = gameObject.transform.FindChild("CountDown").gameObject;
        CountDownObj.SetActive(false);

        ComboObj = gameObject.transform.FindChild ("ComboBox/Combo").gameObject;
		ComboObj.SetActive (false);
		ComboNum = gameObject.transform.FindChild ("ComboBox/ComboNum").gameObject;
		ComboNum.SetActive (false);

        AutoButton = gameObject.transform.FindChild("AutoButton").gameObject;
        UIEventListener.Get(AutoButton).onClick += autoClick;

        noteCamera = GameObject.Find("NotesRoot").GetComponentInChildren<Camera>();

		GamePlayManager.instance.ReayGo += ReadyGoHandler;

		Note4KeyManager.instance.ComboChange += showComble;

        Note4KeyManager.instance.PlayerResult += ResultHandler;
	}


    void autoClick(GameObject btn)
    {
        UILabel label = AutoButton.transform.FindChild("Label").gameObject.GetComponent<UILabel>();

        // Flips the shared autoHit flag and writes the new state into the button label.
        if(Note4KeyManager.instance.autoHit)
        {
            Note4KeyManager.instance.autoHit = false;
            label.text = "auto false";
        }
        else
        {
            Note4KeyManager.instance.autoHit = true;
            label.text = "auto true";
        }

    }

    void ResultHandler(CheckType type,int score)
    {

        // A new judgement object is spawned from the ResultTemp prefab on every call, before the
        // sprite or the type is checked.
        GameObject resultobj= NGUITools.AddChild(gameObject, ResultTemp);

        UISprite resultSprite = resultobj.GetComponentInChildren <UISprite>();

        Camera BackCamera = GetComponentInChildren<Camera>();

        // Maps the world hit position through the note camera to screen coordinates, then back
        // into world space through this panel's camera, so the sprite lands over the note lane
        // even though two cameras are involved.
        Vector3 pos = BackCamera.ScreenToWorldPoint(noteCamera.WorldToScreenPoint(Note4KeyManager.instance.currentHitPos));

        resultobj.transform.position =  pos;

        if(resultSprite == null)
        {
            return;
        }

        // CheckType.None returns before the tween plays, so the spawned object keeps its prefab
        // sprite and no animation runs.
        switch (type)
        {
            case CheckType.Miss:
                resultSprite.spriteName = "miss";
                break;
            case CheckType.Good:
                resultSprite.spriteName = "good";
                break;
            case CheckType.Great:
                resultSprite.spriteName = "great";
                break;
            case CheckType.Perfect:
                resultSprite.spriteName = "perfect";
                break;
            case CheckType.None:
                return;
        }

        resultSprite.MakePixelPerfect();
 

        resultobj.GetComponent<UIPlayTween>().Play(true);
    }

	void ReadyGoHandler()
    {
        CountDown = 0;

        // Seconds per beat: bpm 120 gives 0.5 s, so the first countdown tick fires after 2 s (four
        // beats) and then every 0.5 s.
        float dely = 60f / GamePlayManager.instance.currentSong.bpm;
        InvokeRepeating("change4321", 4 * dely, dely);
    }

	void OnDestroy()
	{
		GamePlayManager.instance.ReayGo -= ReadyGoHandler;
		Note4KeyManager.instance.ComboChange -= showComble;
		Note4KeyManager.instance.PlayerResult -= ResultHandler;
	}


    // Update is called once per frame
    void Update ()
    {

    }

    public void change4321()
    {
        CountDownObj.SetActive(true);
        UISprite countdownSprite = CountDownObj.GetComponent<UISprite>();
        // Counter values 0 to 4 pick number4 down to number0.
        countdownSprite.spriteName = "number" + (4 - CountDown);


        playCountDown();

        // The counter goes up by one per tick until it reaches 5; that tick hides the countdown
        // and stops the repeating invoke.
        if(CountDown==0)
        {
            CountDown++;
        }
        else if(CountDown>=5)
        {
            CountDownObj.SetActive(false);
            CancelInvoke("change4321");
        }
        else
        {
            CountDown++;
        }
    }

    void playCountDown()
    {
        UIPlayTween tweener = CountDownObj.GetComponent<UIPlayTween>();
        tweener.resetOnPlay = true;
        tweener.Play(true);
    }

    public void showComble(int a)
    {
        // A combo below 2, including a reset to 0, hides both the label and the number.
        if (a < 2)
        {
            ComboObj.SetActive (false);
            ComboNum.SetActive (false);
        }
        else
        {
			
            setComboNum (a);

            ComboObj.SetActive (true);
            ComboNum.SetActive(true);

            // resetOnPlay restarts the pop tween from its beginning on every combo change.
            UIPlayTween tweenerObj = ComboObj.GetComponent<UIPlayTween> ();
            tweenerObj.resetOnPlay = true;
			tweenerObj.Play (true);

            UIPlayTween tweenerNum = ComboNum.GetComponent<UIPlayTween> ();
                tweenerNum.resetOnPlay = true;
            tweenerNum.Play (true);
            
        }
    }

    void setComboNum(int a)
    {
		if(a > maxCombo)
        {
			maxCombo = a;
		}

        List<int> list = new List<int>();
        // Half the gap between digit centres in local units, so adjacent digits sit 54 apart.
        int gaoopsition = 27;

        // Digits are collected least significant first: 123 gives [3,2,1]. A value of 0 leaves the
        // list empty, so every slot is hidden.
        while (a > 0)
        {
            int numtemp = a % 10;
            list.Add(numtemp);
            a /= 10;
        }

        // Centres the row on x = 0. For 123 the start is -54, so the digits 1, 2 and 3 land at
        // -54, 0 and 54.
        int startpositionX =  -gaoopsition * (list.Count - 1);


        // Only the slots Number0 to Number3 are filled. Number0 takes the most significant digit,
        // and slots past the digit count are hidden.
        for (int i = 0; i < 4; ++i)
        {
            GameObject numtemp = ComboNum.transform.FindChild("Number" + i).gameObject;
            int ii = list.Count - 1 - i;
            if (ii >= 0){ 
                
                numtemp.SetActive(true);
                numtemp.GetComponent<UISprite>().spriteName = "combo" + list[ii];

                Vector3 pos = numtemp.transform.localPosition  ;
                pos.x = startpositionX+2*gaoopsition*i;
                numtemp.transform.localPosition = pos; 

            }
            else
            {
                numtemp.SetActive(false);
            }
        }




    }


}
