// Stand-in for the Unity engine: random numbers; the int range leaves out its maximum.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }
    }
}
