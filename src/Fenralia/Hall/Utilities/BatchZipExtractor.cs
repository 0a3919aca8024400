/*
 * Extracts a batch of zip archives on one background thread while the caller polls IsDone,
 * Progress and LastError. Add opens each archive at once on the calling thread and adds its entry
 * count to the total. Start launches the thread, which extracts the archives in the order added
 * and overwrites existing files. Progress is the share of entries, across all archives, whose
 * extraction has begun.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Blaze.Framework;
using Ionic.Zip;

namespace Fenralia.Hall.Utilities
{
    public class BatchZipExtractor
    {
        int mExtractedEntriesCount;
        int mPendingEntriesCount;

        readonly Thread mThread;
        readonly List<Task> mTasks = new List<Task>();

        public bool IsDone { get; private set; }

        public string LastError { get; private set; }

        public float Progress { get; private set; }

        public BatchZipExtractor()
        {
            mThread = new Thread(run);
        }

        public void Add(string srcPath, string dstPath)
        {
            var task = new Task()
            {
                From = ZipFile.Read(srcPath),
                To = dstPath
            };

            mTasks.Add(task);

            mPendingEntriesCount += task.From.Count;
        }

        /// <summary>
        /// A Thread can be started only once, so each instance runs one batch. With nothing added,
        /// it finishes at once without starting a thread.
        /// </summary>
        public void Start()
        {
            if (mTasks.Count == 0)
            {
                IsDone = true;
                Progress = 1f;
                return;
            }

            mThread.Start();
        }

        void onProgress(object sender, ExtractProgressEventArgs e)
        {
            if (e.EventType != ZipProgressEventType.Extracting_BeforeExtractEntry)
            {
                return;
            }

            mExtractedEntriesCount++;
            // With 10 entries across all archives, the fifth entry about to be extracted gives
            // 0.5.
            Progress = (float)mExtractedEntriesCount / mPendingEntriesCount;
        }

        void run()
        {
            try
            {
                for (var i = 0; i < mTasks.Count; i++)
                {
                    var task = mTasks[i];
                    FileUtility.EnsureDirectory(task.To);

                    using (var file = task.From)
                    {
                        file.ExtractProgress += onProgress;
                        file.ExtractAll(task.To, ExtractExistingFileAction.OverwriteSilently);
                    }
                }

                Progress = 1f;
            }
            catch (Exception exception)
            {
                // After a failure the remaining archives are not extracted and Progress keeps its
                // last value. IsDone is still set, so callers must check LastError.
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

        /// <summary>
        /// Pairs an opened archive with its destination folder.
        /// </summary>
        struct Task
        {
            public ZipFile From;
            public string To;
        }
    }
}
