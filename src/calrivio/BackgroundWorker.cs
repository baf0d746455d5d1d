using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The client's persistent coroutine host, created on first use, and the one owner of the
    /// per-frame work of the classes that are not MonoBehaviours: each calls its Update from here.
    /// </summary>
    public class BackgroundWorker : MonoBehaviour
    {
        static BackgroundWorker s_Me;

        public static BackgroundWorker Me
        {
            get
            {
                if (s_Me == null)
                {
                    var go = new GameObject("BackgroundWorker");
                    DontDestroyOnLoad(go);
                    s_Me = go.AddComponent<BackgroundWorker>();
                }
                return s_Me;
            }
        }

        // The engine runs at the game's own time scale times the effects' product (NcxTimeScale):
        // a scale found other than the one last written was set by the game (CoreUtility.timeScale),
        // and it comes back when the effects end.
        float m_GameTimeScale = 1f, m_AppliedTimeScale = 1f;

        void Update()
        {
            if (Time.timeScale != m_AppliedTimeScale)
            {
                m_GameTimeScale = Time.timeScale;
            }
            Time.timeScale = m_AppliedTimeScale = m_GameTimeScale * NcxTimeScale.timeScale;
            AssetDownloadThread.Me.Update();
            HttpDownloadThread.Me.Update();
            AssetWorkerQuene.Me.Update();
            StatusMonitor.Me.Update();
            XEntityView.update();
            EntityManager.Me.TickAllTinyEntity();
            EntityManager.Me.UpdateEntityViewCache();
            EntityVisibilityManager.UpdateVisibility();
            TSingletonX<CConnectionManager>.Me.DispatchNetwork();
        }

        void OnDestroy()
        {
            StatusMonitor.Me.OnDestroy();
        }
    }
}
