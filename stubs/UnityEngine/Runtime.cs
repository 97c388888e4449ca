// Stand-in for the Unity engine: time, screen, input, logging, resources, PlayerPrefs and scene loading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }

        internal static void Reset()
        {
            deltaTime = time = timeSinceLevelLoad = realtimeSinceStartup = 0;
            frameCount = 0;
            timeScale = 1;
            fixedDeltaTime = 0.02f;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 unless code sets it; in Unity these report the real screen and
        /// cannot be set.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Set by the player or a test for the next frame.</summary>
    public static class Input
    {
        static Touch[] touchList = new Touch[0];
        static bool mouseDown, mouseUp;

        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static int touchCount { get { return touchList.Length; } }
        public static Touch GetTouch(int index) { return touchList[index]; }
        public static Vector3 mousePosition { get; set; }
        /// <summary>
        /// Only button 0 is tracked here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

        public static void SetTouches(params Touch[] next) { touchList = next; }

        public static void SetMouse(Vector3 position, bool down, bool up)
        {
            mousePosition = position;
            mouseDown = down;
            mouseUp = up;
        }

        internal static void NextFrame() { mouseDown = mouseUp = false; }

        internal static void Clear()
        {
            touchList = new Touch[0];
            NextFrame();
            mousePosition = Vector3.zero;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Resources
    {
        /// <summary>The game's art is missing: a blank placeholder named by the path.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            // Never null here, where Unity returns null for a path with no asset.
            return new T { name = path };
        }
    }

    public sealed class Sprite : Object { }

    public sealed class AudioClip : Object { }

    /// <summary>Values are read at first use from a plain text file (PLAYER_PREFS, else playerprefs.txt) and written back by Save.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "playerprefs.txt"; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value));
        }

        internal static void Unload() { values = null; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame, everything not kept goes and the registered scene is built.</summary>
        public static void LoadScene(string sceneName) { EngineHost.pendingScene = sceneName; }
    }
}
