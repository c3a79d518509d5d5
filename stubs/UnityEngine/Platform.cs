// Stand-in for the Unity engine's platform side: Application, Screen, Input, Time, PlayerPrefs (kept in a
// file under Application.persistentDataPath), Resources (files under Resources/), Debug, the asset types,
// and the device calls (AndroidJavaClass, gyroscope, camera), which print what the device would be asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English,
        Russian
    }

    public static class Application
    {
        public static string persistentDataPath { get; set; } = ".";
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        public static void Quit()
        {
            Engine.quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[device] open URL " + url);
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width { get; set; } = 480;
        public static int height { get; set; } = 800;
        public static float dpi { get; set; } = 160f;
        public static int sleepTimeout { get; set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static Gyroscope gyro { get; } = new Gyroscope();
    }

    public class Gyroscope
    {
        private bool _enabled;

        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; Console.WriteLine("[device] gyroscope " + (value ? "on" : "off")); }
        }

        /// <summary>The device lies still: no rotation.</summary>
        public Quaternion attitude
        {
            get { return Quaternion.identity; }
        }
    }

    public class WebCamTexture
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("[device] camera on");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("[device] camera off");
        }
    }

    public class AndroidJavaClass
    {
        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine("[device] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine("Exception: " + exception);
        }
    }

    public static class PlayerPrefs
    {
        private class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        private static Store store;
        private static string loadedFrom;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        private static Store Data
        {
            get
            {
                if (store == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    store = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedFrom)) : new Store();
                }
                return store;
            }
        }

        public static bool HasKey(string key)
        {
            return Data.ints.ContainsKey(key) || Data.floats.ContainsKey(key) || Data.strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Data.ints.Remove(key);
            Data.floats.Remove(key);
            Data.strings.Remove(key);
        }

        public static void DeleteAll()
        {
            store = new Store();
            loadedFrom = FilePath;
        }

        public static void SetInt(string key, int value)
        {
            DeleteKey(key);
            Data.ints[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            DeleteKey(key);
            Data.floats[key] = value;
        }

        public static void SetString(string key, string value)
        {
            DeleteKey(key);
            Data.strings[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Data.ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Data.floats.TryGetValue(key, out float value) ? value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Data.strings.TryGetValue(key, out string value) ? value : defaultValue;
        }

        /// <summary>
        /// Only Save writes the file in this stub; Unity also writes preferences on application
        /// quit, so values never saved here are gone when the program ends.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
        }
    }

    /// <summary>Assets are the files under Resources/ beside the program; a missing asset is null.</summary>
    public static class Resources
    {
        public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>
        /// Each call builds a new object named after the file, so two loads of one path give
        /// different objects, whereas Unity returns the same loaded asset; the file's type and
        /// content are never checked against T.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.GetDirectoryName(Path.Combine(root, path));
            string name = Path.GetFileName(path);
            return Directory.Exists(dir) && Directory.EnumerateFiles(dir, name + ".*").Any() ? Create<T>(name) : null;
        }

        /// <summary>
        /// Every file in the folder becomes a T, ordered by full path, while Unity's LoadAll
        /// returns only assets of type T.
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(root, path);
            if (!Directory.Exists(dir))
                return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => f).Select(f => Create<T>(Path.GetFileNameWithoutExtension(f))).ToArray();
        }

        private static T Create<T>(string name) where T : Object
        {
            var asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = name;
            return asset;
        }
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Animator : Behaviour
    {
    }
}
