/*
 * Shows the static hint marker for a key, points its material at the hint region of the key atlas
 * for the key's group, and can pulse it briefly on demand.
 */
using UnityEngine;
using System.Collections;
using alvatro;

public class NoteHint4Key : MonoBehaviourBase {

    Material hintMaterial;
    Vector3 s;

    void Awake()
    {
        // Renderer.material gives this object its own material instance, so offsets set here don't
        // change other hints.
        hintMaterial = GetComponent<Renderer>().material;
        s = transform.localScale;
    }

    public void SetMesh(Key4.KeyValue key)
    {
        // L, L1, R and R1 share the single region, D uses the double region, and every other value
        // falls through to the long region.
        if (key == Key4.KeyValue.enmKeyValue_L
            || key == Key4.KeyValue.enmKeyValue_L1
            || key == Key4.KeyValue.enmKeyValue_R
            || key == Key4.KeyValue.enmKeyValue_R1)
        {
            hintMaterial.SetTextureOffset(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.HintOffset_Single);
            hintMaterial.SetTextureScale(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.HintTiling);
        }
        else if (key == Key4.KeyValue.enmKeyValue_D)
        {
            hintMaterial.SetTextureOffset(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.HintOffset_Double);
            hintMaterial.SetTextureScale(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.HintTiling);
        }
        else
        {
            hintMaterial.SetTextureOffset(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.HintOffset_Long);
            hintMaterial.SetTextureScale(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.HintTiling);
        }
    }

    public void Play()
    {
        Utility.Show(gameObject);
    }

    public void Stop()
    {
        Utility.Hide(gameObject);
    }

    public void SetPos(Vector3 pos)
    {
        CSTransform.SetXY(transform, pos.x, pos.y);
    }

    public void PlayAnimation()
    {
        StartCoroutine(Ani());
    }

    IEnumerator Ani()
    {
        // s is captured in Awake, so even overlapping pulses end at the original scale after 0.2
        // s.
        transform.localScale = s * 1.1f;
        yield return new WaitForSeconds(0.2f);
        transform.localScale = s;
    }
}
