using UnityEngine;

public class AutoPlayAnims : MonoBehaviour
{
    private UIPlayTween uip = null;
    public void Play()
    {
        // With resetOnPlay set, the tweens restart from the beginning on each Play.
        uip.resetOnPlay = true;
        uip.Play(true);
    }
    // Use this for initialization
    void Start()
    {
        uip = this.gameObject.GetComponent<UIPlayTween>();
        // Play runs in Start because uip is only assigned here. Calling Play before Start would
        // use a null uip.
        Play();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
