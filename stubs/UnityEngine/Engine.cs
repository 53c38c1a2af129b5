/*
 * Stand-in for Unity's static services that the game's scripts call: Time, Input, Screen,
 * Application, PlayerPrefs (kept in a plain file), Resources, Debug, SystemInfo and Random.
 * Time is simulated by Player's frame loop; Input is set by the host for one frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }

    public enum SystemLanguage { English, Japanese }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Reset()
        {
            time = deltaTime = realtimeSinceStartup = 0f;
            frameCount = 0;
            timeScale = 1f;
        }

        internal static void Advance()
        {
            frameCount++;
            // Real time moves a fixed sixtieth of a second per simulated frame, unlike Unity,
            // where it follows the wall clock.
            realtimeSinceStartup += 1f / 60f;
            deltaTime = timeScale / 60f;
            time += deltaTime;
        }
    }

    public static class Input
    {
        static bool down, held, up, cancel;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetButtonDown(string buttonName) { return buttonName == "Cancel" && cancel; }

        /// <summary>Host side: a finger goes down (or moves, when already down) for the next frame.</summary>
        public static void Press(Vector3 position)
        {
            down = !held;
            held = true;
            mousePosition = position;
        }

        /// <summary>Host side: the finger lifts in the next frame.</summary>
        public static void Release()
        {
            held = false;
            up = true;
        }

        /// <summary>Host side: the back button is pressed in the next frame.</summary>
        public static void Back() { cancel = true; }

        internal static void Clear() { down = up = cancel = false; }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 640 by 960 and the host can set it, unlike Unity, where these
        /// report the real screen and cannot be assigned.
        /// </summary>
        public static int width { get; set; } = 640;
        public static int height { get; set; } = 960;
    }

    public static class Application
    {
        public static RuntimePlatform platform { get { return Player.Platform; } }
        public static SystemLanguage systemLanguage { get { return Player.Language; } }
        public static string loadedLevelName { get { return Player.BuildList[Player.LoadedLevel].Key; } }

        public static void OpenURL(string url) { Console.WriteLine("[Application] OpenURL " + url); }

        /// <summary>Loads at the end of the frame, from the host's build list.</summary>
        public static void LoadLevel(int index) { Player.loadRequest = index; }

        public static void LoadLevel(string name) { LoadLevel(Player.BuildList.FindIndex(s => s.Key == name)); }

        public static void Quit()
        {
            if (Player.QuitRequested) return;
            Player.QuitRequested = true;
            Player.SendToAll("OnApplicationQuit");
            Console.WriteLine("[Application] Quit");
        }
    }

    public static class PlayerPrefs
    {
        static string path;
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        internal static void Open(string file)
        {
            path = file;
            values.Clear();
            if (path != null && File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
        }

        public static int GetInt(string key) { return values.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0; }
        public static float GetFloat(string key) { return values.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0f; }
        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

        static void Set(string key, string value)
        {
            values[key] = value;
            // Every Set rewrites the whole file at once, unlike Unity, which holds changes in
            // memory until PlayerPrefs.Save or quit.
            if (path != null) File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Player.prefabs.TryGetValue(path, out GameObject go) ? go : null; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
    }

    public static class SystemInfo
    {
        public static string deviceName { get { return Environment.MachineName; } }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) { random = new System.Random(seed); }

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) { return min < max ? random.Next(min, max) : min; }
    }

    public static class Mathf
    {
        public static float Clamp01(float value) { return value < 0f ? 0f : value > 1f ? 1f : value; }
    }
}
