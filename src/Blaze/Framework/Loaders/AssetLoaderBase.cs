/*
 * Keeps one load's outcome and its reference count. CreateFromPool starts the count at 1,
 * GetFromPool adds a taker and ReturnToPool removes one, marking the loader ready for disposal at
 * zero until Resurrect clears the mark. Dispose then runs the subclass cleanup and tells the
 * Disposing handlers. Subclasses do their work in OnStart and end it with Finish.
 */
using System.Collections.Generic;

namespace Blaze.Framework.Loaders
{
    public delegate void AssetLoaderCallback(AssetLoaderBase loader);

    public delegate void AssetLoaderCallback<in T>(T loader) where T : AssetLoaderBase;

    public enum LoadAssetMode
    {
        Sync,
        Async,
    }

    /// <summary>
    /// A loader of one asset by uri. AssetLoaderPool shares loaders and counts their references;
    /// Start runs the load once and Finish hands the outcome to every finish callback.
    /// </summary>
    public abstract class AssetLoaderBase
    {
        public event AssetLoaderCallback Disposing;

        public string Uri { get; private set; }

        public LoadAssetMode Mode { get; set; }

        public object Result { get; private set; }

        public string Error { get; protected set; }

        /// <summary>
        /// The base reports 0 until done and 1 after; subclasses that can measure their progress
        /// override it.
        /// </summary>
        public virtual float Progress
        {
            get { return IsDone ? 1f : 0f; }
        }

        public bool IsStarted { get; private set; }

        public bool IsDone { get; private set; }

        public bool IsOk
        {
            // An empty error counts as success, the same as a null one.
            get { return IsDone && string.IsNullOrEmpty(Error); }
        }

        public bool IsDisposed { get; private set; }

        public bool IsReadyForDisposal { get; private set; }

        public int RefCount { get; set; }

        public void Start()
        {
            // A second Start does nothing, so every taker of a shared loader can start it and it
            // still loads once.
            if (IsStarted)
            {
                return;
            }

            IsStarted = true;
            OnStart();
        }

        /// <summary>
        /// A callback added after the loader is done is called at once.
        /// </summary>
        public void AddFinishCallback(AssetLoaderCallback callback)
        {
            // The callback then runs before this method returns, still inside the caller's chain
            // of calls.
            if (IsDone)
            {
                callback(this);
                return;
            }

            mFinishCallbacks.Add(callback);
        }

        public void RemoveFinishCallback(AssetLoaderCallback callback)
        {
            mFinishCallbacks.Remove(callback);
        }

        public void CreateFromPool(string uri)
        {
            Uri = uri;
            // Sets the count to 1 rather than adding to it, and leaves the load state as it was.
            RefCount = 1;
        }

        public void GetFromPool()
        {
            RefCount++;
            OnGet();
        }

        public void ReturnToPool()
        {
            RefCount--;
            OnPut();
            // With a count of 2, one return leaves 1 and the loader still in use, and the next
            // leaves 0 and marks it. Counts below zero mark it too.
            if (RefCount <= 0)
            {
                IsReadyForDisposal = true;
            }
        }

        public void Resurrect()
        {
            IsReadyForDisposal = false;
        }

        public void Dispose()
        {
            // OnDispose runs first, so Disposing handlers see the cleanup already done and
            // IsDisposed already true.
            OnDispose();
            IsDisposed = true;
            if (Disposing != null)
            {
                Disposing(this);
            }
        }

        public virtual void OnGet()
        {
        }

        public virtual void OnPut()
        {
        }

        protected abstract void OnStart();

        protected virtual void OnDispose()
        {
            mFinishCallbacks.Clear();
        }

        /// <summary>
        /// Sets the outcome, then calls the finish callbacks and drops them.
        /// </summary>
        protected void Finish(string error, object result)
        {
            Error = error;
            Result = result;
            IsDone = true;

            // The list is copied and cleared before the calls, so a callback that adds or removes
            // callbacks does not change this loop. A callback added now runs at once, since IsDone
            // is already true.
            var callbacks = mFinishCallbacks.ToArray();
            mFinishCallbacks.Clear();
            foreach (var callback in callbacks)
            {
                callback(this);
            }
        }

        private readonly List<AssetLoaderCallback> mFinishCallbacks = new List<AssetLoaderCallback>();
    }
}
