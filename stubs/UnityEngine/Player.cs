// Stand-in for the Unity player's services: Time, Input, Application, PlayerPrefs, Resources, Screen, Debug and their enums and attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime;
    }

    // The host sets keys going down or up for the next frame; Mouse0 is the finger on the screen.
    public static class Input
    {
        public static Vector3 acceleration;
        static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static void Set(KeyCode key, bool isDown) { (isDown ? down : up).Add(key); }
        internal static void Clear() { down.Clear(); up.Clear(); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }
    }

    public enum KeyCode { Escape, Mouse0 }
    public enum RuntimePlatform { Android }
    public enum SystemLanguage { English, Chinese }

    // Plays an Android phone; a level load takes effect at the end of the frame.
    public static class Application
    {
        internal static string pending;
        public static string loadedLevelName = "";
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static bool isEditor = false;
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        public static void LoadLevel(string name) { pending = name; }
    }

    // Kept in memory for the process.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { return values.TryGetValue(key, out var v) ? v as string ?? "" : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Engine.assets.TryGetValue(path, out var o) ? o : null; }
        public static Object Load(string path, Type type) { var o = Load(path); return type.IsInstanceOfType(o) ? o : null; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 unless the host sets them; Unity reads the real screen.
        /// </summary>
        public static int width = 1280, height = 720, sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output here, unlike Unity's log.
        /// </summary>
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }
}
