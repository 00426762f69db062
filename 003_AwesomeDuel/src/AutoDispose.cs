using UnityEngine;

public class AutoDispose : MonoBehaviour
{
    public float delay = 1;
    // Use this for initialization
    void Start()
    {
        // The object destroys itself delay seconds after Start. Dispose can also be called
        // earlier.
        Invoke("Dispose", delay);
    }

    public void Dispose()
    {
        Destroy(this.gameObject);
    }
    // Update is called once per frame
    void Update()
    {
    }
}
