// Stand-in for the engine's scene manager (UnityEngine.SceneManagement). Plain: engine scenes are
// not written, so a scene is only a loaded name and holds no objects.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive,
    }

    public partial struct Scene
    {
        internal string mName;

        public string name
        {
            get { return mName; }
        }

        public bool isLoaded
        {
            get { return mName != null && SceneManager.mLoaded.Contains(mName); }
        }
    }

    public static partial class SceneManager
    {
        internal static readonly List<string> mLoaded = new List<string>();

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single) mLoaded.Clear();
            mLoaded.Add(sceneName);
        }

        public static Scene GetSceneByName(string name)
        {
            return new Scene { mName = mLoaded.Contains(name) ? name : null };
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            mLoaded.Remove(scene.name);
            return new AsyncOperation();
        }
    }
}
