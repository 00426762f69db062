/*
 * Simple dialog with a title and a progress bar showing cur out of all, where both the ok and exit
 * buttons close it.
 */
using UnityEngine;

public class GuildFacilitiesUp : BaseDialogPanel
{
    public UISlider bar;
    public GameObject ok;
    public GameObject exit;
    public UILabel   ttl;
    public UILabel barlbl;


    // Use this for initialization
    void Start () {
		
	}

    public void SetBar(int cur,int all)
    {
        
        // The float casts avoid integer division, so 3 and 4 give a bar value of 0.75 and the
        // label "3/4".
        bar.value = (float)cur / (float)all;
        barlbl.text = cur+"/"+ all;
    }

    public  void SetInfo(string val)
    {
        ttl.text = val;
    }


    protected override void Awake()
    {
        base.Awake();

        // The handlers are added with += so that any handlers already on these buttons are kept.
        UIEventListener.Get(ok).onClick += delegate (GameObject go)
        {

            Close();
        };
        UIEventListener.Get(exit).onClick += delegate (GameObject go)
        {

            Close();
        };

  



    }

    public override void Close()
    {
        base.Close();
    }



    // Update is called once per frame
    void Update () {
		
	}
}
