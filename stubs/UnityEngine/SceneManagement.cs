// A plain stand-in of the Unity engine (not Unity's code): scenes in the build order that the host
// gives. Loading replaces every object but the DontDestroyOnLoad ones, then raises sceneLoaded,
// where the host fills the new scene.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        internal static string[] buildOrder = new string[0];
        internal static int active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active, name = buildOrder[active] };
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(Array.IndexOf(buildOrder, sceneName));
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go.transform.parent == null && !go.keep)
                {
                    Object.Destroy(go);
                }
            }
            active = sceneBuildIndex;
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }

        internal static void ForgetSceneLoaded()
        {
            sceneLoaded = null;
        }
    }
}
