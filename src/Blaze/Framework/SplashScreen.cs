/*
 * Loads the splash scene additively from a coroutine, then finds its SplashScreen component and
 * records it as the static Instance along with its scene. Once Start has run, IsSkippable becomes
 * true after Duration seconds or as soon as MarkAsSkippable is called. Dispose unloads the
 * recorded scene and clears Instance.
 */
using System.Collections;

using UnityEngine;

namespace Blaze.Framework {
    using SceneManager = UnityEngine.SceneManagement.SceneManager;
    using Scene = UnityEngine.SceneManagement.Scene;
    using LoadSceneMode = UnityEngine.SceneManagement.LoadSceneMode;

    public class SplashScreen : MonoBehaviour {
        public const string SceneName = "SplashScreen";

        public static SplashScreen Instance { get; private set; }

        public bool IsSkippable {
            get {
                return mIsMarkedSkippable || (Time.time - mBeginTime > Duration);
            }
        }

        public float Duration;

        private float mBeginTime;
        private bool mIsMarkedSkippable;
        private Scene mScene;

        public static void Initialize() {
            CoroutineManager.StartNew(init());
        }

        public void Dispose() {
            SceneManager.UnloadSceneAsync(mScene);
            Instance = null;
        }

        public void MarkAsSkippable() {
            mIsMarkedSkippable = true;
        }

        protected void Start() {
            mBeginTime = Time.time;
        }

        private static IEnumerator init() {
            SceneManager.LoadScene(SceneName, LoadSceneMode.Additive);
            // Waits one frame because LoadScene finishes loading on the next frame, so the scene's
            // objects cannot be found before then.
            yield return null;
            Scene scene = SceneManager.GetSceneByName(SceneName);
            Instance = FindObjectOfType<SplashScreen>();
            Instance.mScene = scene;
        }
    }
}
