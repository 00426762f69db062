/*
 * Tweener that animates a float shader property, "_Power" by default, on this object's renderer
 * material between from and to. It is driven by the UITweener base class.
 */
using System;
using UnityEngine;

public class TweenMaterialPower : UITweener
{
    Material mMaterial;	// Cached for speed
    [Range(0.0f, 2.0f)] public float from = 1f;
    [Range(0.0f, 2.0f)] public float to = 1f;
    public string mPropertyName = "_Power";
    
    /// <summary>
    /// Reading Renderer.material gives this renderer its own material instance, so the tween does
    /// not change other objects that share the material.
    /// </summary>
    public Material cachedMaterial
    {
        get
        {
            if (mMaterial == null)
            {
                var ren = GetComponent<Renderer>();
                if (ren != null)
                    mMaterial = ren.material;
            }
            return mMaterial;
        }
    }

    /// <summary>
    /// Tweened value.
    /// </summary>
    
    public float value { get { return cachedMaterial.GetFloat(mPropertyName); }
    // OnUpdate writes from*(1-factor)+to*factor through this setter. For example, with from 1, to
    // 0.5 and factor 0.5, the property becomes 0.75.
    set { cachedMaterial.SetFloat(mPropertyName, value); } } [Obsolete("Use 'value' instead")] public float power
        { get { return value; } set { this.value = value; } }

    /// <summary>
    /// Tween's current value.
    /// </summary>

    override protected void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

    /// <summary>
    /// Tween the value.
    /// </summary>

    static public TweenMaterialPower Begin(GameObject go, float duration, float power)
    {
        // Starts from the property's current value. A duration of 0 or less applies the target at
        // once and disables the tween.
        TweenMaterialPower comp = UITweener.Begin<TweenMaterialPower>(go, duration);
        comp.from = comp.value;
        comp.to = power;

        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    [ContextMenu("Set 'From' to current value")]
    override public void SetStartToCurrentValue() { from = value; }

    [ContextMenu("Set 'To' to current value")]
    override public void SetEndToCurrentValue() { to = value; }

    [ContextMenu("Assume value of 'From'")]
    void SetCurrentValueToStart() { value = from; }

    [ContextMenu("Assume value of 'To'")]
    void SetCurrentValueToEnd() { value = to; }
}
