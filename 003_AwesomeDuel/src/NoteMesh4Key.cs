/*
 * Chooses which region of the key atlas the note's track object shows: one region per key group,
 * or the miss region.
 */
using UnityEngine;
using alvatro;

public class NoteMesh4Key : MonoBehaviourBase {

    public GameObject trackGo;
    Material trackMaterial;

	void Awake () 
    {
        // trackMaterial stays null when trackGo is unset, and both SetMesh and Miss rely on it.
        if(trackGo != null)
        {
            trackMaterial = trackGo.GetComponent<Renderer>().material;
        }
	}

    void Start()
    {

    }
	
	void Update () 
    {
	}

    public void SetMesh(Key4.KeyValue key)
    {
        // L, L1, R and R1 use the single region, D the double region, and every other key value
        // the long region.
        if(key == Key4.KeyValue.enmKeyValue_L
            || key == Key4.KeyValue.enmKeyValue_L1
            || key == Key4.KeyValue.enmKeyValue_R
            || key == Key4.KeyValue.enmKeyValue_R1)
        {
            trackMaterial.SetTextureOffset(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.TrackOffset_Single);
            trackMaterial.SetTextureScale(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.TrackTiling);
        }
        else if (key == Key4.KeyValue.enmKeyValue_D)
        {
            trackMaterial.SetTextureOffset(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.TrackOffset_Double);
            trackMaterial.SetTextureScale(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.TrackTiling);
        }
        else
        {
            trackMaterial.SetTextureOffset(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.TrackOffset_Long);
            trackMaterial.SetTextureScale(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.TrackTiling);
        }
    }

    public void Miss()
    {
        // Only the offset and tiling change, so a later SetMesh switches back to a key region.
        trackMaterial.SetTextureOffset(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.TrackOffset_Miss);
        trackMaterial.SetTextureScale(Key4.KeyAtlas.MainTex_Property, Key4.KeyAtlas.TrackTiling);
    }
}
