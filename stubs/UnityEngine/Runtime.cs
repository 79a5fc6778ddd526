// Stand-in for the Unity engine: Time, Input, PlayerPrefs, Application, WaitForSeconds and Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;

        /// <summary>The frame's step times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { B, C, J, N, O, P, Space, Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.held.Contains(key) && !Engine.heldBefore.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !Engine.held.Contains(key) && Engine.heldBefore.Contains(key);
    }

    /// <summary>Keeps the ints for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static void DeleteAll() => ints.Clear();
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isEditor => false;

        /// <summary>The host loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.pendingScene = name;

        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public class YieldInstruction
    {
    }

    /// <summary>Waits scaled time, so at timeScale 0 it does not end.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Writes to standard output; a line repeated at once is counted, as the console's collapse does.</summary>
    public static class Debug
    {
        static string last;
        static int repeats;

        public static void Log(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            if (line == last)
            {
                repeats++;
                return;
            }
            if (repeats > 0)
                Console.WriteLine("(" + last + " again " + repeats + " times)");
            Console.WriteLine(line);
            last = line;
            repeats = 0;
        }
    }
}
