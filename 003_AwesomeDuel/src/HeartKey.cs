/*
 * Shows a single heart-shaped key that moves vertically with the BPM timer started in config. Each
 * press plays its tween, increments hitCount, marks the note COMBO and dispatches ON_KEY_DONE.
 */
using UnityEngine;

public class HeartKey : BaseKey  
{
    #region implemented abstract members of BaseKey

    GameObject key1;

    int hitCount;

    public override void config()
    {
        key1=this.addChild (resList[0]);
        key1.GetComponent<UISprite>().spriteName="heart";

        key1.GetComponent<UISprite>().width=170;
        key1.GetComponent<UISprite>().height=350;
		startBPMTime (_data.bpm4X4_Time);
		UIEventListener.Get(key1).onPress=onHoverHandler;
		isStart=true;
    }

    /// <summary>
    /// NGUI onPress fires on both press and release; only the press counts a hit and dispatches.
    /// </summary>
    void onHoverHandler(GameObject go,bool state)
    {
		if(!state) return;
		UIPlayTween playTween=key1.GetComponent<UIPlayTween>();
		playTween.resetOnPlay=true;
		playTween.Play(true);
        hitCount++;

        osuData.state = OSUKeyState.COMBO;
        WeldeNix.EditorEvent evt = new WeldeNix.EditorEvent();
        evt.type = WeldeNix.EditorEventType.ON_KEY_DONE;
        evt.data = this;
        dispatch(evt);
    }

	public override void destroy()
    {
		host._pool.Despawn (key1.transform);
    }
  
    public override void update()
    {
		// The y position is 320 - 640 × percent: 320 at percent 0, 0 at 0.5 and -320 at 1; x is
		// left unchanged.
		float value=640f-640f*this.getBPMTimePercent ()-320;
		this.key1.transform.localPosition = new Vector3 (key1.transform.localPosition.x,value,0);
		
    }
    #endregion
}
