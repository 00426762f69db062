using Key9;

/// <summary>A two-pad tap of the old note mode: its key, hit time (ms) and whether its notes were shown.</summary>
public class DoubleKey
{
    public KeyValue key;
    public float hitTime;
    public bool start;
}
