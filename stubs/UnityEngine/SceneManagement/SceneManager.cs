// Stand-in for Unity's UnityEngine.SceneManagement: scenes are not written here, so loading one
// raises sceneLoaded and nothing more.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded { get { return name != null; } }
        public bool IsValid() { return name != null; }
    }

    public static class SceneManager
    {
        static Scene s_Active = new Scene { name = "Main", buildIndex = 0 };

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        /// <summary>
        /// This is always one, even after additive loads. Unity counts every loaded scene.
        /// </summary>
        public static int sceneCount { get { return 1; } }
        public static Scene GetActiveScene() { return s_Active; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { Load(new Scene { name = "Scene" + sceneBuildIndex, buildIndex = sceneBuildIndex }, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Load(new Scene { name = sceneName, buildIndex = 0 }, mode); }
        /// <summary>
        /// Events fire at once inside the call. Unity finishes LoadScene in the next frame.
        /// </summary>
        static void Load(Scene scene, LoadSceneMode mode)
        {
            Scene old = s_Active;
            if (mode == LoadSceneMode.Single)
            {
                s_Active = scene;
                if (sceneUnloaded != null) sceneUnloaded(old);
            }
            if (sceneLoaded != null) sceneLoaded(scene, mode);
            if (mode == LoadSceneMode.Single && activeSceneChanged != null) activeSceneChanged(old, scene);
        }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            // The scene loads synchronously and a finished operation is returned. In Unity the
            // operation progresses over frames.
            LoadScene(sceneName, mode);
            var op = new AsyncOperation();
            op.SetDone();
            return op;
        }
    }
}
