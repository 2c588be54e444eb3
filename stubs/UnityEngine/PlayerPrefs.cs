// Stand-in for the Unity engine, not Unity's code (see README).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Saved settings, kept as key=value lines in PlayerPrefs.txt in the working directory: read at
    /// first use and written on each set, so a run sees what the last one saved and a user can seed
    /// it by hand.
    /// </summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= !File.Exists(file) ? new Dictionary<string, string>() :
            File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0].Trim(), p => p[1].Trim());

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;

        public static string GetString(string key, string defaultValue = "") => Values.GetValueOrDefault(key, defaultValue);

        public static void SetInt(string key, int value) => SetString(key, value.ToString());

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
    }
}
