// Stand-in for the Unity engine: input, time, logging, random numbers, coroutine waits, the application,
// and the components the scripts in src/ hold (colliders, Animator, AudioSource).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        A,
        C,
        D,
        E,
        I,
        Q,
        S,
        Z,
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow,
    }

    /// <summary>
    /// The host presses and releases keys between frames; GetKeyDown and GetKeyUp hold for the one
    /// frame after the change, GetKey while the key is held.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static void Press(KeyCode key)
        {
            if (held.Add(key))
            {
                pressed.Add(key);
            }
        }

        public static void Release(KeyCode key)
        {
            if (held.Remove(key))
            {
                released.Add(key);
            }
        }

        internal static void NextFrame()
        {
            down = new HashSet<KeyCode>(pressed);
            up = new HashSet<KeyCode>(released);
            pressed.Clear();
            released.Clear();
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool anyKeyDown => down.Count > 0;

        /// <summary>
        /// "Horizontal" from Q/D and the side arrows, "Vertical" from S/Z and the up and down arrows.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? Axis(KeyCode.Q, KeyCode.LeftArrow, KeyCode.D, KeyCode.RightArrow)
            : Axis(KeyCode.S, KeyCode.DownArrow, KeyCode.Z, KeyCode.UpArrow);

        static float Axis(KeyCode back, KeyCode backArrow, KeyCode ahead, KeyCode aheadArrow)
            => (GetKey(ahead) || GetKey(aheadArrow) ? 1 : 0) - (GetKey(back) || GetKey(backArrow) ? 1 : 0);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds) => Seconds = seconds;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public class Collider : Behaviour
    {
        public float radius = 0.5f;
    }

    public class Collider2D : Behaviour
    {
        public float radius = 0.5f;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.GetValueOrDefault(name);
    }

    public class AudioSource : Behaviour
    {
    }
}
