// Stand-in for the Unity engine: random numbers, the log, the screen and immediate-mode GUI.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        // The upper bound is exclusive.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class GUI
    {
        // What the last frame drew, for the host to show.
        public static readonly List<(Rect position, string text)> boxes = new List<(Rect position, string text)>();

        public static void Box(Rect position, string text)
        {
            boxes.Add((position, text));
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }
}
