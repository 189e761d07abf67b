/*
 * Stand-in for Unity's UnityEngine.SceneManagement: LoadScene destroys every object that
 * DontDestroyOnLoad did not keep, makes the named scene active and raises sceneLoaded, where the
 * host builds that scene's objects; LoadSceneAsync loads it two frames later through an
 * AsyncOperation.
 */
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single = 0
    }

    public static class SceneManager
    {
        static Scene active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.transform.parent == null && !go.keepOnLoad)
                {
                    go.DestroyHierarchy();
                }
            }
            active = new Scene { name = sceneName };
            if (sceneLoaded != null)
            {
                sceneLoaded(active, LoadSceneMode.Single);
            }
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation load = new AsyncOperation { sceneName = sceneName };
            Engine.loads.Add(load);
            return load;
        }

        internal static void Reset()
        {
            active = new Scene { name = string.Empty };
            sceneLoaded = null;
        }
    }
}
