// Stand-in for the Unity engine: keys and time, set by the frame step.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Return,
        Space,
        A,
        D,
        F,
        I,
        M,
        S,
        W,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow
    }

    public static class Input
    {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        // True only in the first frame of a hold.
        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        // Lets every key go, so that a key held in the next frame is a new press.
        public static void ResetInputAxes()
        {
            held.Clear();
            pressed.Clear();
        }

        internal static void Hold(KeyCode[] keys)
        {
            pressed = new HashSet<KeyCode>(keys);
            pressed.ExceptWith(held);
            held = new HashSet<KeyCode>(keys);
        }
    }

    public static class Time
    {
        // Seconds since the game started, this frame included.
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }
}
