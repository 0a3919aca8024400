/*
 * Runs actions on the Unity main thread. Initialize must first be called from that thread. It
 * records the thread's id and starts a coroutine that, once per frame, drains the queue under the
 * lock and runs the batch. Execute runs an action at once when it is called on the main thread and
 * queues it otherwise. Exceptions from actions are logged and not rethrown, so one failing action
 * does not stop the rest of the batch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace Blaze.Framework
{
	public static class MainThreadFiber
	{
		private static readonly Queue<Action> mPendingActions = new Queue<Action>();

		private static readonly List<Action> mDequeuedActions = new List<Action>(8);

		private static readonly object mLockTarget = new object();

		private static int mMainThreadId;

		private static bool mIsInitialized;

		public static bool IsInMainThread
		{
			get
			{
				return System.Threading.Thread.CurrentThread.ManagedThreadId == mMainThreadId;
			}
		}

		private static readonly Logging.Logger mLogger = LogManager.GetLogger(typeof(MainThreadFiber));

		/// <summary>
		/// Only actions still waiting in the queue are dropped. Actions already moved into the
		/// current batch still run.
		/// </summary>
		public static void Clear()
		{
			lock (mLockTarget)
			{
				mPendingActions.Clear();
			}
		}

		public static void EnsureContext()
		{
			if (!IsInMainThread) {
				throw new InvalidOperationException();
			}
		}

		public static void Execute(Action action)
		{
			if (IsInMainThread) {
				try {
					action();
				}
				catch(Exception e) {
					mLogger.ErrorFormat("execute failed -> {0} Stack={1}", e.Message, e.StackTrace);
				}
			} else {
				lock(mLockTarget) {
					mPendingActions.Enqueue(action);
				}
			}
		}

		public static void Initialize()
		{
			// Repeat calls return early, so only one pump coroutine is ever started.
			if (mIsInitialized)
				return;
			mMainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
			CoroutineManager.StartNew(update());
			mIsInitialized = true;
		}

		private static IEnumerator update()
		{
			while(true) {
				// Actions are copied out under the lock and run after it is released. Other
				// threads can therefore keep enqueuing while the batch runs, and anything they add
				// waits for the next frame.
				lock(mLockTarget) {
					while(mPendingActions.Count > 0) {
						mDequeuedActions.Add(mPendingActions.Dequeue());
					}
				}
				for(var i = 0; i < mDequeuedActions.Count; ++i) {
					try {
						mDequeuedActions[i]();
					}
					catch(Exception e) {
						mLogger.ErrorFormat("execute failed -> {0} Stack={1}", e.Message, e.StackTrace);
					}
				}
				mDequeuedActions.Clear();
				yield return null;
			}
		}
	}
}
