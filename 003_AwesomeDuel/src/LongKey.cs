using System.Collections;
using Key9;

/// <summary>A held note of the old note mode: its key, check times (ms) and the score of each check.</summary>
public class LongKey
{
    public KeyValue key;
    public ArrayList checkTimes = new ArrayList();
    public ArrayList scores = new ArrayList();
}
