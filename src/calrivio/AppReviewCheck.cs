using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The app-store review settings and the asset-rename map that goes with a review build. The
    /// review settings are Resources "appreview" (a JSON object: "state" 1 = in review, 2 = not,
    /// plus string values such as "vest_start_scene"); the rename map is Resources
    /// "renamefilemap" (a JSON object: asset path to renamed path). Without the settings the app
    /// is not in review.
    /// </summary>
    public static class AppReviewCheck
    {
        /// <summary>
        /// 0 until LoadAppReview has run, then 1 (in review) or 2 (not in review).
        /// </summary>
        public static int appReviewState = 0;

        private static Dictionary<string, string> s_Values = new Dictionary<string, string>();
        private static Dictionary<string, string> s_RenameMap = new Dictionary<string, string>();

        public static bool hasRenameAsset
        {
            get { return s_RenameMap.Count > 0; }
        }

        public static void LoadAppReview()
        {
            s_Values.Clear();
            int state = 2;
            LitJson.JsonData data = LoadJson("appreview");
            if (data != null)
            {
                foreach (string key in data.Keys)
                {
                    if (key == "state")
                        state = (int)data[key];
                    else
                        s_Values[key] = data[key].ToString();
                }
            }
            appReviewState = state;
            calrivioLogUtil.GLog("AppReview state = {0}", appReviewState);
        }

        public static void LoadRenameFileMap()
        {
            s_RenameMap.Clear();
            LitJson.JsonData data = LoadJson("renamefilemap");
            if (data == null)
                return;
            foreach (string key in data.Keys)
                s_RenameMap[key] = data[key].ToString();
        }

        /// <summary>
        /// A review setting, or null when it is absent.
        /// </summary>
        public static string GetValue(string key)
        {
            string v;
            return s_Values.TryGetValue(key, out v) ? v : null;
        }

        /// <summary>
        /// The renamed path of an asset, or the path itself when it is not renamed.
        /// </summary>
        public static string RenameAsset(string path)
        {
            string v;
            return s_RenameMap.TryGetValue(path, out v) ? v : path;
        }

        private static LitJson.JsonData LoadJson(string name)
        {
            TextAsset tx = Resources.Load<TextAsset>(name);
            if (tx == null || tx.bytes.Length == 0)
                return null;
            return LitJson.JsonMapper.ToObject(tx.text);
        }
    }
}
