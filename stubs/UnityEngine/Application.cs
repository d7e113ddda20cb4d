// Stand-in for the engine's Time, WaitForSeconds, Debug, PlayerPrefs, Application and Input: the
// engine cannot be had here. No browser is rebuilt: OpenURL records the address and prints it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        /// <summary>The host steps even frames, so the smoothed frame time is the frame's own.</summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float timeScale = 1;
    }

    /// <summary>Ends on scaled Time.time, so nothing resumes while timeScale is 0.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>Kept in memory for the process.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) { EngineHost.pendingLevel = name; }

        public static void LoadLevel(int index) { LoadLevel(EngineHost.levels[index].Key); }

        public static void OpenURL(string url)
        {
            EngineHost.openedURL = url;
            Debug.Log("OpenURL " + url);
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>The touches that the host gives for the frame.</summary>
    public static class Input
    {
        internal static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index) { return touches[index]; }
    }
}
