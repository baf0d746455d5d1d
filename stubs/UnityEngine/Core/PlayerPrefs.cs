// Stand-in for Unity's UnityEngine.PlayerPrefs: kept in a file under persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_Values;
        static string s_File;

        static Dictionary<string, string> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "playerprefs.txt");
                if (s_Values == null || s_File != file)
                {
                    s_File = file;
                    s_Values = new Dictionary<string, string>();
                    if (File.Exists(file))
                        foreach (string line in File.ReadAllLines(file))
                        {
                            int i = line.IndexOf('\t');
                            if (i > 0) s_Values[Unescape(line.Substring(0, i))] = Unescape(line.Substring(i + 1));
                        }
                }
                return s_Values;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
        static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

        /// <summary>
        /// Each setter writes the whole file at once; Unity keeps changes in memory until Save or
        /// quit.
        /// </summary>
        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); Save(); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        /// <summary>
        /// Values are all stored as text, so GetInt or GetFloat reads a key set by SetString when
        /// its text parses; Unity returns the default for a key of another type.
        /// </summary>
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int r) ? r : defaultValue; }
        public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); Save(); }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float r) ? r : defaultValue; }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var p in Values) lines.Add(Escape(p.Key) + "\t" + Escape(p.Value));
            File.WriteAllLines(s_File, lines);
        }
    }
}
