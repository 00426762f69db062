/*
 * Calibration panel for a timing offset between a visual hint and a hit sound. Holding the add or
 * minus button changes the offset in steady steps, kept within ±1 s. Update also runs a repeating
 * loop: it plays a circle tween, plays the hit sound the offset later, and fires an effect when
 * the tween period ends. Close passes the final offset to the static Action_Exit callback.
 */
using UnityEngine;

public class SetKeyPointPanel : BaseDialogPanel
{
    #region Const Value

    #endregion
    #region Properties
    /// <summary>
    /// Receives the offset when the panel closes; it is null-checked before the call.
    /// </summary>
    public static System.Action<float> Action_Exit;

    // Delay Offset
    public GameObject m_Exit;
	public GameObject m_Minus;
    public GameObject m_Add;
    public UILabel m_DelayLabel;

    // Hint
    public UISprite m_HintCircle;
    public UIPlayTween m_CircleTween;
    public AudioClip m_HitSound;
    public GameObject m_HitEffectPrefab;
    private AudioSource m_SoundKeyeffectAc;


    /// <summary>
    /// Length of one hint cycle in seconds. m_LoopTimeUI starts equal to it, so the very first
    /// Update starts a cycle at once.
    /// </summary>
    private float m_TotalTime = 1.9f;
    private float m_LoopTimeUI = 1.9f;
    private float m_LoopTimeSound = 0f;
    /// <summary>
    /// Begins true so the first cycle can start; it is false while a cycle's sound is still due.
    /// </summary>
    private bool m_PlayedSound = true;
    private bool m_PlayedEffect = true;

    private float m_DelayOff = 0;
    #endregion

    public void InitWidgets()
    {
        // Guard so that repeated calls don't stack listeners or add a second AudioSource.
        if (m_Inited)
        {
            return;
        }

        UIEventListener.Get(m_Exit).onPress  = (go, state) =>
        {
            Close();
        };

        // While pressed, sets a per-step change that Update applies. Releasing sets it to zero,
        // which stops the change.
        UIEventListener.Get(m_Minus).onPress  = (go, state) =>
        {
            if (state)
            {
                m_DelayChanged = -0.01f;
            }
            else
            {
                m_DelayChanged = 0f;
            }
        };

        UIEventListener.Get(m_Add).onPress = (go, state) =>
        {
            if (state)
            {
                m_DelayChanged = 0.01f;
            }
            else
            {
                m_DelayChanged = 0f;
            }
        };

        RefreshDelay(0);

        m_SoundKeyeffectAc = gameObject.AddComponent<AudioSource>();

        m_Inited = true;
    }

    public void SetDelayOff(float off)
    {
        m_DelayOff = off;
        RefreshDelay(0);
    }

    private float m_LastDelayChanged = 0f;
    private float m_DelayChanged = 0f;
    /// <summary>
    /// Adds the change and clamps the result to [-1, 1], then formats it with a sign and two
    /// decimals, for example 0.25 becomes "+0.25" followed by a unit string from the string table.
    /// </summary>
    private void RefreshDelay(float changed)
    {
        m_DelayOff += changed;
        m_DelayOff = Mathf.Clamp(m_DelayOff, -1f, 1f);
        m_DelayLabel.text = string.Format("{0}{1:F2}{2}", m_DelayOff >= 0 ? "+" : string.Empty, m_DelayOff, Singleton<StringTableReader>.instance.GetItem("Second"));
    }

    public void Update()
    {
        if (m_DelayChanged != 0f)
        {
            m_LastDelayChanged += Time.deltaTime;
            // Applies one 0.01 step each time more than 0.05 s has built up, so holding a button
            // moves the offset by about 0.2 per second.
            if (m_LastDelayChanged > 0.05f)
            {
                RefreshDelay(m_DelayChanged);
                m_LastDelayChanged = 0f;
            }
        }

        if (!m_PlayedSound)
        {
            m_LoopTimeSound += Time.deltaTime;
            // The sound plays 1.9 s plus the offset after the tween starts. With +0.2 it plays at
            // 2.1 s; with -0.3 it plays at 1.6 s.
            if (m_LoopTimeSound - m_DelayOff >= m_TotalTime)
            {
                m_SoundKeyeffectAc.clip = m_HitSound;
                m_SoundKeyeffectAc.volume = 1f;
                m_SoundKeyeffectAc.Play();
                m_PlayedSound = true;
                m_LoopTimeSound = 0f;
            }
        }
        m_LoopTimeUI += Time.deltaTime;
        if (m_LoopTimeUI >= m_TotalTime)
        {
            // The effect fires once, when the UI timer next reaches the cycle length. Toggling it
            // off and then on restarts it.
            if (!m_PlayedEffect)
            {
                m_HitEffectPrefab.SetActive(false);
                m_HitEffectPrefab.SetActive(true);
                m_PlayedEffect = true;
            }
            
            // A new cycle starts only after this cycle's sound has played, so with a positive
            // offset the tween restart waits for the sound.
            if (m_PlayedSound)
            {
                m_CircleTween.enabled = true;
                m_CircleTween.resetOnPlay = true;        // This sets the tween back to the beginning when we play it
                m_CircleTween.Play(true);           // This plays the animation on this widget
                m_LoopTimeUI = 0f;
                m_PlayedSound = false;
                m_PlayedEffect = false;
            }
        }

    }

    #region Life Cycle Functions

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    public override void Close()
    {
		
        // Passes the current offset to the listener before the base close runs.
        if (Action_Exit != null)
		{
			Action_Exit(m_DelayOff);			
		}
		
        base.Close();
    }

    public void start()
    {
    }

    #endregion
}
