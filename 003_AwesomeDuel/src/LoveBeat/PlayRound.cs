namespace LoveBeat
{
    /// <summary>
    /// One round of a beat chart: what kind it is, when it starts (ms of music) and its keys.
    /// </summary>
    public class PlayRound
    {
        public enum RoundType
        {
            Normal,
            Long,
            ReadyGo,
            ShowTime,
            FeverDone,
            MoveCamera
        }

        /// <summary>A key of the round: its value, hit time (ms of music) and its grade.</summary>
        public class RoundKeyInfo
        {
            public MoveC.KeyValue keyVlaue;
            public float HitTime;
            public CheckType result = CheckType.None;
        }

        public RoundType Type;
        public float StartTime;
        public RoundKeyInfo[] Keys;
        public bool start;
    }
}
