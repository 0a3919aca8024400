/*
 * Wraps a Stack<T> so that Push and TryPop run under one lock and several threads can share it;
 * TryPop gives false and default(T) on an empty stack instead of throwing.
 */
using System.Collections.Generic;

namespace Fenralia.Platform.Core
{
	public class ConcurrentStack<T>
	{
		public ConcurrentStack()
		{
			mStack = new Stack<T>();
		}

		public ConcurrentStack(int capacity)
		{
			mStack = new Stack<T>(capacity);
		}

		public ConcurrentStack(IEnumerable<T> collection)
		{
			mStack = new Stack<T>(collection);
		}

		public void Push(T item)
		{
			lock (mLock)
			{
				mStack.Push(item);
			}
		}

		public bool TryPop(out T item)
		{
			lock (mLock)
			{
				if (mStack.Count <= 0)
				{
					item = default(T);
					return false;
				}

				item = mStack.Pop();
				return true;
			}
		}

		private readonly object mLock = new object();

		private readonly Stack<T> mStack;
	}
}
