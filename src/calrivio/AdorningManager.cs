using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The loader of a decoration scene: present (Me) while such a scene is open. It reports how
    /// far its loading has got; loading can be paused and resumed.
    /// </summary>
    public class AdorningManager : MonoBehaviour
    {
        public static AdorningManager Me { get; private set; }

        public static bool LoadingInited;
        public static bool SceneLoaded;
        public static bool Paused { get; private set; }

        private float m_LoadProgress;

        void Awake()
        {
            Me = this;
        }

        void OnDestroy()
        {
            if (Me == this)
                Me = null;
        }

        public float GetLoadProgress()
        {
            return m_LoadProgress;
        }

        public void ClearLoadProgress()
        {
            m_LoadProgress = 0;
        }

        public static void Pause()
        {
            Paused = true;
        }

        public static void Resume()
        {
            Paused = false;
        }
    }
}
