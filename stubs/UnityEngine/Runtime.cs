// A plain stand-in of the Unity engine (not Unity's code): time, input, logging, saved values,
// resources and the system language.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The frame's step times timeScale, set by the host each frame.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    /// <summary>
    /// The mouse as the host last set it; a button is down or up in the frame where it changed.
    /// </summary>
    public static class Input
    {
        internal static bool held;
        internal static bool heldBefore;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button) => held;

        public static bool GetMouseButtonDown(int button) => held && !heldBefore;

        public static bool GetMouseButtonUp(int button) => !held && heldBefore;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// Saved values, kept in memory for the life of the program.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) ? (int)v : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out object v) ? (float)v : defaultValue;

        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) ? (string)v : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void SetString(string key, string value) => values[key] = value;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public static class Resources
    {
        /// <summary>
        /// Loads a text asset by name, without its extension, from the Resources folder beside the
        /// program; null when there is none.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) as T : null;
        }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Fills the public fields of a new T from the JSON text.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }

    public enum SystemLanguage
    {
        English,
        Spanish
    }

    public static class Application
    {
        /// <summary>
        /// Spanish when the current UI culture is, else English.
        /// </summary>
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "es" ? SystemLanguage.Spanish : SystemLanguage.English;
    }
}
