/*
 * Forwards Unity's per-frame and application lifecycle messages from a MonoBehaviour to functions
 * read from a Lua table. Initialize caches each function as a delegate, each message handler calls
 * its delegate when one was found, and OnDestroy drops all of them. Update passes both scaled and
 * unscaled frame time, and FixedUpdate passes the fixed step.
 */
using UnityEngine;
using System;
using XLua;

namespace Blaze.Framework.LuaExtensions
{
	public class UnityEventHelper : MonoBehaviour
	{
		/// <summary>
		/// Each delegate stays null until Initialize finds a matching function, and while it is
		/// null its message does nothing.
		/// </summary>
		private Action<float> mFixedUpdate;

		private Action mLateUpdate;

		private Action<bool> mOnApplicationFocus;

		private Action<bool> mOnApplicationPause;

		private Action mOnApplicationQuit;

		private Action<float, float> mUpdate;

		/// <summary>
		/// Looks up the script functions once, so later changes to the table are not seen. A
		/// function the table lacks is not called.
		/// </summary>
		public void Initialize(LuaTable table)
		{
			mUpdate = table.Get<Action<float, float>>("Update");
			mLateUpdate = table.Get<Action>("LateUpdate");
			mFixedUpdate = table.Get<Action<float>>("FixedUpdate");
			mOnApplicationFocus = table.Get<Action<bool>>("OnApplicationFocus");
			mOnApplicationPause = table.Get<Action<bool>>("OnApplicationPause");
			mOnApplicationQuit = table.Get<Action>("OnApplicationQuit");
		}

		private void cleanup()
		{
			mFixedUpdate = null;
			mLateUpdate = null;
			mOnApplicationFocus = null;
			mOnApplicationPause = null;
			mOnApplicationQuit = null;
			mUpdate = null;
		}

		private void FixedUpdate()
		{
			if (mFixedUpdate != null)
			{
				mFixedUpdate(Time.fixedDeltaTime);
			}
		}

		private void LateUpdate()
		{
			if (mLateUpdate != null)
			{
				mLateUpdate();
			}
		}

		private void OnApplicationFocus(bool hasFocus)
		{
			if (mOnApplicationFocus != null)
			{
				mOnApplicationFocus(hasFocus);
			}
		}

		private void OnApplicationPause(bool isPause)
		{
			if (mOnApplicationPause != null)
			{
				mOnApplicationPause(isPause);
			}
		}

		private void OnApplicationQuit()
		{
			if (mOnApplicationQuit != null)
			{
				mOnApplicationQuit();
			}
		}

		/// <summary>
		/// Clearing the delegates on destroy releases this component's references to the script
		/// functions.
		/// </summary>
		private void OnDestroy()
		{
			cleanup();
		}

		private void Update()
		{
			if (mUpdate != null)
			{
				// The first argument is scaled by Time.timeScale and the second is not, so script
				// code still gets real elapsed time while the game is paused with a timeScale of
				// 0.
				mUpdate(Time.deltaTime, Time.unscaledDeltaTime);
			}
		}
	}
}
