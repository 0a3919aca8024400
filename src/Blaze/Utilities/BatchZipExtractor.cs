/*
 * Extracts a queue of zip archives into their target folders on one background thread, exposing
 * progress, completion and the last error for polling. Archives are opened as they are added and
 * their entry counts are summed. Each extracted entry then advances Progress as a fraction of that
 * total. Add every archive before calling Start, which either finishes at once when nothing was
 * added or starts the thread; a Thread cannot be started twice.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ionic.Zip;
using Blaze.Framework;

namespace Blaze.Utilities
{
	public class BatchZipExtractor
	{
		public float Progress { get; private set; }
		public bool IsDone { get; private set; }

		public string LastError { get; private set; }

		private struct Task
		{
			public ZipFile From;
			public string To;
		}

		private int mExtractedEntriesCount;
		private int mPendingEntriesCount;

		private readonly List<Task> mTasks = new List<Task>();
		private readonly Thread mThread;

		public BatchZipExtractor()
		{
			mThread = new Thread(run);
		}

		public void Add(string srcPath, string dstPath)
		{
			var task = new Task { From = ZipFile.Read(srcPath), To = dstPath };
			mTasks.Add(task);
			mPendingEntriesCount += task.From.Count;
		}

		public void Start()
		{
			if (mTasks.Count == 0)
			{
				IsDone = true;
				Progress = 1;
			}
			else
			{
				mThread.Start();
			}
		}

		private void onProgress(object sender, ExtractProgressEventArgs e)
		{
			if (e.EventType != ZipProgressEventType.Extracting_AfterExtractEntry)
				return;

			++mExtractedEntriesCount;
			// Example: archives with 3 and 5 entries give a total of 8, so after 4 extracted
			// entries Progress is 0.5.
			Progress = (float)mExtractedEntriesCount / mPendingEntriesCount;
		}

		private void run()
		{
			try
			{
				for (int i = 0; i < mTasks.Count; ++i)
				{
					Task task = mTasks[i];
					FileUtility.EnsureDirectory(task.To);
					using (var zip = task.From)
					{
						zip.ExtractProgress += onProgress;
						zip.ExtractAll(task.To, ExtractExistingFileAction.OverwriteSilently);
					}
				}
				Progress = 1;
			}
			catch (Exception exception)
			{
				// On failure, Progress keeps its partial value and only the exception message is
				// kept.
				LastError = exception.Message;
			}
			finally
			{
				// Archives skipped after a failure are closed too.
				foreach (var task in mTasks)
				{
					task.From.Dispose();
				}
				IsDone = true;
			}
		}
	}
}
