using Key9;

/// <summary>A single tap of the old note mode: its key, hit time (ms) and whether its note was shown.</summary>
public class NormalKey
{
    public KeyValue key;
    public float hitTime;
    public bool start;
}
