// Stand-in of the Unity engine, written from what the scripts in src/ call: random numbers,
// the few maths helpers and the log. Not Unity itself.
using System;

namespace UnityEngine
{
    public static class Random
    {
        private const int steps = 1 << 24;
        private static readonly System.Random generator = new System.Random();

        /// <summary>A float from 0 to 1, both ends included.</summary>
        public static float value => generator.Next(steps + 1) / (float)steps;

        /// <summary>A float from min to max, both ends included.</summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * value;

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static float Round(float f) => (float)Math.Round(f);
        public static int Abs(int value) => Math.Abs(value);
        public static float Min(float a, float b) => Math.Min(a, b);
        public static float Max(float a, float b) => Math.Max(a, b);
    }

    /// <summary>The log goes to standard error; standard output is the screen.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}
