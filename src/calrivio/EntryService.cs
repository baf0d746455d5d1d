using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace calrivio
{
    /// <summary>
    /// The client's entry points: the URLs of the game's services (game_entry, game_entry_bak,
    /// mini_assets, ...), read from the entry settings (Resources "entryservice", a JSON object of
    /// strings). Initialize loads them on a later frame and then raises OnInitalizeFinish.
    /// </summary>
    public class EntryService
    {
        private static EntryService s_Me;

        public static EntryService Me
        {
            get
            {
                if (s_Me == null)
                    s_Me = new EntryService();
                return s_Me;
            }
        }

        public static bool IsInitialized { get; private set; }

        public static UnityEvent OnInitalizeFinish = new UnityEvent();

        /// <summary>
        /// Base URL of the game's files, ending in "/".
        /// </summary>
        public string game_entry;

        /// <summary>
        /// The backup of game_entry, tried when it fails; empty when there is none.
        /// </summary>
        public string game_entry_bak;

        private Dictionary<string, string> m_Entries = new Dictionary<string, string>();

        public void Initialize()
        {
            BackgroundWorker.Me.StartCoroutine(Load());
        }

        private IEnumerator Load()
        {
            ResourceRequest req = Resources.LoadAsync<TextAsset>("entryservice");
            yield return req;
            TextAsset tx = req.asset as TextAsset;
            if (tx == null)
            {
                calrivioLogUtil.GError("EntryService: no entry settings (Resources/entryservice)");
                yield break;
            }
            LitJson.JsonData data = LitJson.JsonMapper.ToObject(tx.text);
            m_Entries.Clear();
            foreach (string key in data.Keys)
                m_Entries[key] = data[key].ToString();
            game_entry = GetEntry("game_entry");
            game_entry_bak = GetEntry("game_entry_bak");
            IsInitialized = true;
            calrivioLogUtil.GLog("EntryService: game_entry = {0}", game_entry);
            OnInitalizeFinish.Invoke();
        }

        /// <summary>
        /// The entry of this name, or null when the settings hold none.
        /// </summary>
        public string GetEntry(string key)
        {
            string v;
            return m_Entries.TryGetValue(key, out v) ? v : null;
        }
    }
}
