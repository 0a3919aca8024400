/*
 * Downloads a URL or local file with UnityEngine.WWW through one shared queue. OnStart enqueues
 * the loader and starts a single worker coroutine, which on each frame launches at most one queued
 * loader while fewer than MaxParallel requests are running. Each run watches its request: a
 * download with no progress for over MaxStuckTime seconds is dropped and requeued, a 404 finishes
 * with an error, other errors requeue after a growing delay, and success finishes with the WWW
 * object. LoadingCount counts running requests across all loaders.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Logger = Blaze.Framework.Logging.Logger;

namespace Blaze.Framework.Loaders
{
    public sealed class WWWLoader : AssetLoaderBase
    {
        /// <summary>
        /// Upper bound on simultaneous requests; the worker checks it before starting each queued
        /// loader.
        /// </summary>
        public static int MaxParallel = 15;
        /// <summary>
        /// Seconds, in unscaled time, a request may go without progress before it is restarted.
        /// </summary>
        public static float MaxStuckTime = 10f;

        /// <summary>
        /// Set when the first loader starts and never cleared, so only one worker loop ever runs.
        /// </summary>
        private static Coroutine mWorkerCoroutine;
        private Coroutine mLoaderCoroutine;
        private readonly Logger mLogger = LogManager.GetLogger(typeof (WWWLoader));
        private int mRetryCount;

        public static int LoadingCount
        {
            get;
            private set;
        }

        public override float Progress
        {
            get
            {
                if (WWW == null)
                {
                    return 0f;
                }

                return WWW.progress;
            }
        }

        public WWW WWW
        {
            get;
            private set;
        }

        /// <summary>
        /// Stops a running coroutine and resets the retry count, so a reused loader counts retries
        /// again from zero.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            if (mLoaderCoroutine != null)
            {
                CoroutineManager.Stop(mLoaderCoroutine);
            }
            mRetryCount = 0;
            if (WWW != null)
            {
                // A request still downloading gives its slot back.
                if (!IsDone)
                {
                    LoadingCount--;
                }
                WWW.Dispose();
            }
            WWW = null;
        }

        protected override void OnStart()
        {
            mPendingLoaders.Enqueue(this);
            if (mWorkerCoroutine == null)
            {
                mWorkerCoroutine = CoroutineManager.StartNew(work());
            }
        }

        /// <summary>
        /// Starts at most one loader per frame. Example: 30 loaders queued at once with none
        /// running take 15 frames to start the first 15; the rest wait until LoadingCount drops
        /// below MaxParallel.
        /// </summary>
        private static System.Collections.IEnumerator work()
        {
            while (true)
            {
                yield return null;

                if (LoadingCount >= MaxParallel)
                    continue;
                if (mPendingLoaders.Count == 0)
                    continue;

                var loader = mPendingLoaders.Dequeue();
                loader.mLoaderCoroutine = CoroutineManager.StartNew(loader.run());
            }
        }

        private string getUrl()
        {
            // Any Uri starting with "http", including https, is used as given.
            if (Uri.StartsWith("http"))
            {
                return Uri;
            }

            // Windows paths begin with a drive letter and need the third slash; absolute paths on
            // other platforms already start with "/".
            var sb = new StringBuilder();

            // ReSharper disable once MergeConditionalExpression
            sb.Append((Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                          ? "file:///"
                          : "file://");

            var path = string.Format("{0}/{1}", PathUtility.PersistentDataPath, Uri);
            if (File.Exists(path))
            {
                sb.Append(path);
                return sb.ToString();
            }

            return string.Format("{0}/{1}", PathUtility.StreamingAssetsPath, Uri);
        }

        private System.Collections.IEnumerator run()
        {
            var url = getUrl();
            WWW = new WWW(url);
            LoadingCount++;

            // Runs the request thread at the application's background loading priority.
            WWW.threadPriority = Application.backgroundLoadingPriority;

            var stuckedTime = 0f;
            var lastProgress = 0f;
            while (!WWW.isDone)
            {
                yield return null;
                if (WWW.progress > lastProgress)
                {
                    stuckedTime = 0f;
                    lastProgress = WWW.progress;
                }
                else
                {
                    // The check uses the time accumulated before this frame, so a stall is caught
                    // one frame after it exceeds MaxStuckTime.
                    if (stuckedTime > MaxStuckTime)
                    {
                        WWW.Dispose();
                        WWW = null;
                        LoadingCount--;
                        mPendingLoaders.Enqueue(this);

                        yield break;
                    }
                    stuckedTime += Time.unscaledDeltaTime;
                }
            }

            LoadingCount--;

            if (string.IsNullOrEmpty(WWW.error))
            {
                Finish(null, WWW);
            }
            else if (WWW.error.Contains("404"))
            {
                // A 404 is final: it finishes with the URL appended to the error and is not
                // retried.
                Finish(WWW.error + " url=" + url, WWW);
            }
            else
            {
                // Any other error retries without limit, waiting 1 s before the first retry, 2 s
                // before the second, and so on.
                mRetryCount++;
                WWW.Dispose();
                WWW = null;
                yield return YielderFactory.WaitForSeconds(mRetryCount);
                mPendingLoaders.Enqueue(this);
            }
        }

        private static readonly System.Collections.Generic.Queue<WWWLoader> mPendingLoaders = new System.Collections.Generic.Queue<WWWLoader>();
    }
}
