/*
 * Parses game.ini in the persistent data folder into a key-to-string map the first time GetInt
 * runs, then answers each GetInt from that map, falling back to the caller's default.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The device's game settings: the "key=value" lines of game.ini in the persistent data folder
    /// (LogLevel, dlspeed, ...). A missing file or key gives the caller's default.
    /// </summary>
    public class GameIni
    {
        private Dictionary<string, string> mValues = new Dictionary<string, string>();
        /// <summary>
        /// Set even when the file is missing, so GetInt opens at most once unless Open is called
        /// again.
        /// </summary>
        private bool mOpened = false;

        public void Open()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            string path = Path.Combine(Application.persistentDataPath, "game.ini");
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    // Skips lines with no '=', an empty key ("=5") or a leading ';'. Of duplicate
                    // keys, the last line wins.
                    if (i > 0 && !line.StartsWith(";"))
                    {
                        values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                    }
                }
            }
            mValues = values;
            mOpened = true;
        }

        public int GetInt(string key, int def)
        {
            if (!mOpened)
            {
                Open();
            }
            string text;
            int value;
            // A value that is not an integer, such as "dlspeed=fast", gives def.
            if (mValues.TryGetValue(key, out text) && int.TryParse(text, out value))
            {
                return value;
            }
            return def;
        }
    }
}
