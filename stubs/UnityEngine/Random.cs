// Stand-in for the Unity engine: Random, the engine's shared random numbers.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_random = new System.Random();

        public static int seed { set { s_random = new System.Random(value); } }

        public static float value { get { return (float)s_random.NextDouble(); } }

        // Float ranges include max; int ranges exclude it (and give min when max <= min).
        public static float Range(float min, float max) { return min + (max - min) * (float)s_random.NextDouble(); }

        public static int Range(int min, int max) { return max <= min ? min : s_random.Next(min, max); }

    }
}
