/*
 * Plays a named clip on the Animation component attached to the same GameObject.
 */
using UnityEngine;

public class testAnimation : MonoBehaviour {

    public void PlayAnim(string name)
    {
        Animation _ani = GetComponent<Animation>();
        _ani.Play(name);
    }
}
