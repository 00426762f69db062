using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A chart of the note modes as read from a DJ####.xml: rounds of BEAT_NUM_PERROUND beats, each
/// beat with BUTTON_NUM_PERBEAT button slots (one byte each of a beat's hex "rule"), a beat being
/// BEAT_DIVISION_COUNT divisions long.
/// </summary>
public class NotesInfo
{
    public const int BEAT_NUM_PERROUND = 8;
    public const int BUTTON_NUM_PERBEAT = 8;
    public const int BEAT_DIVISION_COUNT = 8;
    public const float DEFAULT_BPM = 120f;

    /// <summary>
    /// One beat: keys/keyPoss are its buttons and their divisions (NoteManager); key is one slot
    /// when the round's slots are stored one per entry (MoveCManager).
    /// </summary>
    public class BeatData
    {
        public MoveC.KeyValue key;
        public Key9.KeyValue[] keys = new Key9.KeyValue[BUTTON_NUM_PERBEAT];
        public int[] keyPoss = new int[BUTTON_NUM_PERBEAT];
    }

    /// <summary>
    /// A round's beats. Readers store them one per beat (NoteManager) or one per button slot
    /// (MoveCManager), so the list takes any index it is given and walks the entries set.
    /// </summary>
    public class RoundData
    {
        public BeatList beats = new BeatList();
    }

    public class BeatList : IEnumerable<BeatData>
    {
        private List<BeatData> items = new List<BeatData>();

        public BeatData this[int index]
        {
            get { return index < items.Count ? items[index] : null; }
            set
            {
                while (items.Count <= index)
                {
                    items.Add(null);
                }
                items[index] = value;
            }
        }

        public IEnumerator<BeatData> GetEnumerator()
        {
            foreach (BeatData beat in items)
            {
                if (beat != null)
                {
                    yield return beat;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
