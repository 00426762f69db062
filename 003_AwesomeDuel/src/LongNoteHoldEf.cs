/*
 * Shows the effect played while a hold note is held. One coroutine pulses the scale in time with
 * the beat, and another feeds the material's _Range with the fraction of the hold that has
 * elapsed. Play expects the beat length and the hold length in milliseconds.
 */
using UnityEngine;
using System.Collections;
using alvatro;

public class LongNoteHoldEf : MonoBehaviour {

    public GameObject HoldEffect;
    public Material HoldEffectMat;
    Vector3 mScale;

    float mfTime;
    float mfBeatTime;
    float mfTotalTime;

	void Awake () 
    {
        // The authored scale is captured once, so every pulse returns to it.
        mScale = transform.localScale;
        HoldEffectMat = HoldEffect.GetComponent<Renderer>().material;
	}

    void Start()
    {

    }

    public void Play(float fBeatTime, float fTotalTime)
    {
        mfTime = Time.time * 1000;
        mfBeatTime = fBeatTime;
        mfTotalTime = fTotalTime;
        Utility.Show(gameObject);

        StartCoroutine(MatAnim());
        StartCoroutine(Scaling());
    }
   
    public void Stop()
    {
        StopCoroutine(MatAnim());
        StopCoroutine(Scaling());
        Utility.Hide(gameObject);
    }

    IEnumerator Scaling()
    {
        while (true)
        {
            transform.localScale = new Vector3(mScale.x * 1.1f, mScale.y * 1.1f, mScale.z);
            // Half a beat enlarged, then half a beat at rest: BeatTime 500 gives 0.25 s each.
            yield return new WaitForSeconds(mfBeatTime / 2 / 1000);
            
            transform.localScale = mScale;
            yield return new WaitForSeconds(mfBeatTime / 2 / 1000);
        }
    }

	
	void Update () {
	    
	}

    public void PlayMatAnim()
    {
        float fTime = Time.time * 1000;
        // The fraction of the hold elapsed: 531.25 ms into a 1062.5 ms hold gives 0.5. It is not
        // clamped and keeps rising past 1.
        float fOffsetPro = (fTime - mfTime) / mfTotalTime;

        HoldEffectMat.SetFloat("_Range", fOffsetPro);
    }

    IEnumerator MatAnim()
    {
        while (true)
        {
            yield return null;
            PlayMatAnim();
        }
    }

    public void SetPos(Vector3 pos)
    {
        CSTransform.SetXY(transform, pos.x, pos.y);
    }
}
