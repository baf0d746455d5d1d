namespace calrivio
{
    /// <summary>
    /// Decoration-scene loading as the core library reaches it; AdorningClient implements it.
    /// </summary>
    public interface IAdorningClient
    {
        bool IsAdorningScene();
        float GetLoadProgress();
        void CleanLoadProgress();
        void PauseLoad();
        void ResumeLoad();
        void BeginLoadScene();
        void SceneLoaded();
    }
}
