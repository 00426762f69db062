using System.Collections;

namespace Key4
{
    /// <summary>A held note of the 4-key mode: its key and the times (ms, floats) it is checked at.</summary>
    public class LongKey
    {
        public KeyValue key;
        public ArrayList checkTimes = new ArrayList();
    }
}
