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

        // The effects' time scale (NcxTimeScale) last given to the engine; the engine's scale is
        // only written when the effects' product changes, so a scale set elsewhere stays while no
        // effect changes it.
        static float s_EffectTimeScale = 1f;

        void Update()
        {
            float effectTimeScale = NcxTimeScale.timeScale;
            if (effectTimeScale != s_EffectTimeScale)
            {
                s_EffectTimeScale = effectTimeScale;
                Time.timeScale = effectTimeScale;
            }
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
