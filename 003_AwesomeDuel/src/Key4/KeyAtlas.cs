using UnityEngine;

namespace Key4
{
    /// <summary>
    /// Where the note pictures sit in their atlas textures: the track atlas holds four rows
    /// (single, double, long, missed), the hint atlas three (single, double, long).
    /// </summary>
    public static class KeyAtlas
    {
        public const string MainTex_Property = "_MainTex";

        public static readonly Vector2 TrackTiling = new Vector2(1f, 0.25f);
        public static readonly Vector2 TrackOffset_Single = new Vector2(0f, 0.75f);
        public static readonly Vector2 TrackOffset_Double = new Vector2(0f, 0.5f);
        public static readonly Vector2 TrackOffset_Long = new Vector2(0f, 0.25f);
        public static readonly Vector2 TrackOffset_Miss = new Vector2(0f, 0f);

        public static readonly Vector2 HintTiling = new Vector2(1f, 1f / 3f);
        public static readonly Vector2 HintOffset_Single = new Vector2(0f, 2f / 3f);
        public static readonly Vector2 HintOffset_Double = new Vector2(0f, 1f / 3f);
        public static readonly Vector2 HintOffset_Long = new Vector2(0f, 0f);
    }
}
