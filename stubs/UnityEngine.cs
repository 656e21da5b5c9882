// Stand-in for the Unity engine, which cannot run here: only the members that GameData calls.
// PlayerPrefs is a real key-value store kept in one text file beside the program; Social is a
// sign-in and achievement stand-in that signs in at once and keeps reports in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        static PlayerPrefs()
        {
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    string[] pair = line.Split('\t');
                    Values[Uri.UnescapeDataString(pair[0])] = Uri.UnescapeDataString(pair[1]);
                }
            }
            // The engine writes the prefs on quit.
            AppDomain.CurrentDomain.ProcessExit += (sender, args) => Save();
        }

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            int result;
            return Values.TryGetValue(key, out value) && int.TryParse(value, out result) ? result : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
        public static void SetString(string key, string value) { Values[key] = value; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(pair => Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(pair.Value)));
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// This stub gives the machine name, whereas Unity gives an identifier unique to the
        /// device.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }

    public class Texture2D
    {
        public string name;
    }

    public static class Resources
    {
        // No art ships: every load gives a blank texture named by its path.
        public static T Load<T>(string path) where T : Texture2D, new()
        {
            // A path with no asset never gives null here, whereas Unity's Resources.Load returns
            // null for it.
            return new T { name = path };
        }
    }

    public static class Social
    {
        private static readonly Dictionary<string, IAchievement> Reported = new Dictionary<string, IAchievement>();

        public static ILocalUser localUser = new LocalUser();

        public static void ReportProgress(string id, double progress, Action<bool> callback)
        {
            Reported[id] = new Achievement { id = id, percentCompleted = progress, lastReportedDate = DateTime.Now };
            // Every report succeeds in this stub, while a real platform can pass false to the
            // callback.
            callback?.Invoke(true);
        }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(Reported.Values.ToArray());
        }

        private class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(authenticated);
            }
        }

        private class Achievement : IAchievement
        {
            public string id { get; set; }
            public double percentCompleted { get; set; }
            public bool completed { get { return percentCompleted >= 100; } }
            public DateTime lastReportedDate { get; set; }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; }
        double percentCompleted { get; }
        bool completed { get; }
        DateTime lastReportedDate { get; }
    }
}
