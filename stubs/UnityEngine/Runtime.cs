// A stand-in for the Unity engine, not Unity's code: the application, player preferences, log,
// coroutine wait, attributes and scene loading that the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        private static string path;

        internal static bool constructing;

        /// <summary>
        /// The player's data folder, set by the host before the first scene. As in Unity, it can't
        /// be read in a component's constructor or field initializer.
        /// </summary>
        public static string dataPath
        {
            get
            {
                if (constructing)
                {
                    throw new InvalidOperationException("The data path is not allowed to be read while a component is constructed; read it in Awake or Start.");
                }
                return path;
            }
            set { path = value; }
        }

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        /// <summary>
        /// The player ends after this frame.
        /// </summary>
        public static void Quit()
        {
            Engine.quitRequested = true;
        }
    }

    /// <summary>
    /// Kept in PlayerPrefs.json in the data folder, written on every change, so values last
    /// between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string loadedFrom;
        private static Dictionary<string, string> values;

        public static bool HasKey(string key)
        {
            return Values().ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return Values().TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Values()[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values().Clear();
            Save();
        }

        private static Dictionary<string, string> Values()
        {
            string path = Path.Combine(Application.dataPath, "PlayerPrefs.json");
            if (loadedFrom != path)
            {
                loadedFrom = path;
                values = File.Exists(path)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                    : new Dictionary<string, string>();
            }
            return values;
        }

        private static void Save()
        {
            File.WriteAllText(loadedFrom, JsonSerializer.Serialize(values));
        }
    }

    /// <summary>
    /// The log goes to standard error, not to the screen.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    /// <summary>
    /// Shows a string field as a text box in the inspector; nothing at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TextAreaAttribute : Attribute
    {
        public readonly int minLines;
        public readonly int maxLines;

        public TextAreaAttribute(int minLines, int maxLines)
        {
            this.minLines = minLines;
            this.maxLines = maxLines;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The scene is loaded at the end of the frame.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadSceneAsync(int sceneBuildIndex)
        {
            Engine.RequestScene(sceneBuildIndex);
        }

        public static void LoadSceneAsync(string sceneName)
        {
            Engine.RequestScene(Engine.SceneIndex(sceneName));
        }
    }
}
