// Stand-in for Unity's static services: Time, Input (set by the host part), Application and
// SceneManager (scenes are names; a load clears the old scene's objects), PlayerPrefs (kept in
// memory), Debug and Resources (to the console), and the attributes the scripts carry.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds frame time, input, preferences and the active scene name in static members shared by
    /// all scripts.
    /// </summary>
    public class Time
    {
        public static float time
        {
            get { return (float)Engine.time; }
        }

        public static float deltaTime { get; internal set; }

        public static int frameCount { get; internal set; }
    }

    public enum KeyCode
    {
        Space = 32
    }

    /// <summary>
    /// The host part sets the pointer, the axes and the keys pressed this frame.
    /// </summary>
    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static bool mouseButton;

        public static Vector3 mousePosition { get; set; }

        /// <summary>
        /// Only button 0 is tracked, so any other button reads false, unlike Unity.
        /// </summary>
        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseButton;
        }

        public static void SetMouseButton(int button, bool held)
        {
            mouseButton = button == 0 && held;
        }

        /// <summary>
        /// An axis that was never set reads 0, whereas Unity throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>
        /// The key reads as pressed during the next frame only.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
        }

        internal static void Reset()
        {
            axes.Clear();
            keysDown.Clear();
            mouseButton = false;
            mousePosition = Vector3.zero;
        }
    }

    public class Application
    {
        public static void LoadLevel(string name)
        {
            Debug.Log("LoadLevel: " + name);
            Engine.LoadScene(name);
        }

        /// <summary>
        /// Only logs the address and opens nothing, unlike Unity.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private static T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static void SetString(string key, string value) { values[key] = value; }
        public static string GetString(string key) { return Get(key, string.Empty); }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Does nothing and returns void, whereas Unity starts unloading unused assets and returns
        /// an AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SpaceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string activeScene = string.Empty;

        public static Scene GetActiveScene()
        {
            return new Scene { name = activeScene };
        }
    }
}
