/*
 * Tests the operation framework with small test doubles. Probe logs its name and then throws,
 * fails or succeeds at once. Wait lasts a set number of frames. Step runs until it is completed
 * through its progress, and Phase serves fixed steps. After starts an engine coroutine that logs a
 * name once a yield instruction finishes. Together they check serial chaining in both namespaces,
 * a worker thread that survives an exception, animation and animator waits, frame-queue
 * completion, and loading progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Blaze.Framework;
using Blaze.Framework.Loading;
using Blaze.Framework.OperationQueues;
using Blaze.Framework.Operations;
using Blaze.Framework.Serialization;
using UnityEngine;
using Xunit;
using Queues = Blaze.Framework.OperationQueues;
using Ops = Blaze.Framework.Operations;

namespace Game.Tests
{
    public class OperationTests
    {
        /// <summary>
        /// Runs synchronously: Execute logs first, then throws, raises Failed, or raises Succeed.
        /// </summary>
        private sealed class Probe : IOperation
        {
            private readonly List<string> mLog;
            private readonly string mName;
            private readonly bool mFails;
            private readonly bool mThrows;

            public Probe(List<string> log, string name, bool fails = false, bool throws = false)
            {
                (mLog, mName, mFails, mThrows) = (log, name, fails, throws);
            }

            public event EventHandler Failed;
            public event EventHandler Succeed;
            public void Cancel() { }
            public void Dispose() { }

            public void Execute()
            {
                // Locking the shared log lets a test hold that lock and stall a worker thread
                // right here.
                lock (mLog) mLog.Add(mName);
                if (mThrows) throw new InvalidOperationException(mName);
                (mFails ? Failed : Succeed)?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each yield of null lasts one frame, so Wait(3) completes after three frames.
        /// </summary>
        private sealed class Wait : CoroutineOperation
        {
            private readonly int mFrames;
            public Wait(int frames) : base(BlazeEngine.Instance) { mFrames = frames; }

            protected override IEnumerator OnExecute()
            {
                for (var i = 0; i < mFrames; i++) yield return null;
            }
        }

        private sealed class Step : LoadingStep
        {
            /// <summary>
            /// Shows whether the phase has moved on to this step yet.
            /// </summary>
            public bool Started;
            public Step() : base(BlazeEngine.Instance) { }
            public void Report(float progress) { Progress = progress; }

            protected override IEnumerator OnExecute()
            {
                Started = true;
                while (!IsCompleted) yield return null;
            }
        }

        private sealed class Phase : LoadingPhase
        {
            private readonly LoadingStep[] mSteps;
            public Phase(params LoadingStep[] steps) : base(BlazeEngine.Instance) { mSteps = steps; }
            protected override IEnumerable<LoadingStep> CreateSteps() { return mSteps; }
        }

        private static void After(YieldInstruction wait, List<string> log, string name)
        {
            // The name is logged on the frame that the wait ends.
            BlazeEngine.Instance.StartCoroutine(after(wait, log, name));
        }

        private static IEnumerator after(YieldInstruction wait, List<string> log, string name)
        {
            yield return wait;
            log.Add(name);
        }

        /// <summary>
        /// Runs the same scenario against either implementation. The empty operation in the middle
        /// must succeed without logging. In the second chain the failure at d stops e and raises
        /// failed instead of ok, giving a, b, ok, c, d, failed.
        /// </summary>
        private static void CheckSerial(Func<IOperation[], IOperation> serial, IOperation empty)
        {
            var log = new List<string>();
            var ok = serial(new IOperation[] { new Probe(log, "a"), empty, new Probe(log, "b") });
            ok.OnSucceed(() => log.Add("ok"));
            ok.Execute();
            var failing = serial(new IOperation[] { new Probe(log, "c"), new Probe(log, "d", fails: true), new Probe(log, "e") });
            failing.OnSucceed(() => log.Add("ok"));
            failing.OnFailed(() => log.Add("failed"));
            failing.Execute();
            Assert.Equal(new[] { "a", "b", "ok", "c", "d", "failed" }, log);
        }

        [Fact]
        public void SerialOperationsRunInOrderAndStopAtTheFirstFailure()
        {
            // Both namespaces' serial and empty operations must behave alike.
            CheckSerial(ops => new Ops.SerialOperation(ops), new Ops.EmptyOperation());
            CheckSerial(ops => new Queues.SerialOperation(ops), new Queues.EmptyOperation());
        }

        [Fact]
        public void MultiThreadQueueWorkerOutlivesAThrowingOperationUntilDisposed()
        {
            var log = new List<string>();
            // A single worker thread runs the operations in order.
            var queue = new MultiThreadOperationQueue(1);
            var waited = false;
            IEnumerator Wait() { yield return Ops.OperationQueueFluentExtension.WaitForCompletion(queue); waited = true; }
            // While the lock is held the worker blocks inside boom's Execute, so three frames pass
            // without the queue draining.
            lock (log)
            {
                // The worker waits on the log's lock inside the first operation.
                queue.Enqueue(new Probe(log, "boom", throws: true));
                queue.Enqueue(new Probe(log, "a"));
                queue.Enqueue(new Probe(log, "b"));
                CoroutineManager.StartNew(Wait());
                EngineHost.RunFrames(3);
                Assert.False(waited);
            }
            // Once the lock is released boom throws, but the same worker still runs a and b and
            // the queue empties.
            Assert.True(EngineHost.RunUntil(() => { Thread.Sleep(1); return waited; }));
            Assert.Equal(3, log.Count);
            queue.Dispose();
            Assert.Equal(new[] { "boom", "a", "b" }, log);
        }

        [Fact]
        public void PlayAnimationSucceedsOnceTheClipStops()
        {
            var animation = new GameObject("animated").AddComponent<Animation>();
            animation.clipLengths["idle"] = 0.5f;
            animation.clipLengths["walk"] = 0.25f;
            animation.defaultClip = "idle";
            var log = new List<string>();
            // An empty name plays the default clip, idle.
            var whole = new PlayAnimationOperation(animation) { AnimationName = string.Empty };
            whole.OnSucceed(() => log.Add("idle"));
            whole.Execute();
            Assert.True(animation.IsPlaying("idle"));
            // 28 frames fall short of idle's 0.5 s and 32 pass it. This matches about 1/60 s per
            // frame, since 0.5 s is about 30 frames.
            EngineHost.RunFrames(28);
            Assert.Empty(log);
            EngineHost.RunFrames(4);
            var walk = new PlayAnimationOperation(animation) { AnimationName = "walk" };
            walk.OnSucceed(() => log.Add("walk"));
            walk.Execute();
            // walk lasts 0.25 s, about 15 frames, so it has not finished after 13 frames but has
            // after 17.
            EngineHost.RunFrames(13);
            Assert.Equal(new[] { "idle" }, log);
            EngineHost.RunFrames(4);
            Assert.Equal(new[] { "idle", "walk" }, log);
        }

        [Fact]
        public void WaitForCompletionEndsWhenTheFrameQueueIsEmpty()
        {
            var queue = new FrameOperationQueue(BlazeEngine.Instance);
            queue.Enqueue(new Wait(3));
            queue.Enqueue(new Wait(3));
            // Count includes operations that have not started yet.
            Assert.Equal(2, queue.Count);
            var ended = new List<string>();
            After(Queues.OperationQueueFluentExtension.WaitForCompletion(queue), ended, "queues");
            After(Ops.OperationQueueFluentExtension.WaitForCompletion(queue), ended, "ops");
            EngineHost.RunFrames(4);
            // The waits run one after another: after 4 frames the first is done and the second is
            // running, so neither completion wait has ended.
            Assert.Equal(1, queue.Count);
            Assert.Empty(ended);
            Assert.True(EngineHost.RunUntil(() => ended.Count == 2, 10));
            Assert.Equal(0, queue.Count);
        }

        [Fact]
        public void LoadingPhaseRunsItsStepsInTurnAndReportsTheirMeanProgress()
        {
            Step a = new Step(), b = new Step();
            var phase = new Phase(a, b);
            var done = false;
            phase.OnSucceed(() => done = true);
            phase.Execute();
            a.Report(0.5f);
            EngineHost.RunFrames(2);
            // Phase progress is the mean of its steps: (0.5 + 0) / 2 = 0.25; b has not started
            // because a is unfinished.
            Assert.Equal(0.25f, phase.Progress);
            Assert.False(b.Started);
            a.Report(1f);
            EngineHost.RunFrames(2);
            Assert.True(b.Started);
            b.Report(0.5f);
            EngineHost.RunFrame();
            // With a done, (1 + 0.5) / 2 = 0.75.
            Assert.Equal(0.75f, phase.Progress);
            Assert.False(done);
            b.Report(1f);
            Assert.True(EngineHost.RunUntil(() => done, 10));
            Assert.True(phase.IsCompleted);

            var none = new Phase();
            none.Execute();
            EngineHost.RunFrame();
            // A phase with no steps completes after one frame.
            Assert.True(none.IsCompleted);

            var empty = new EmptyLoadOperation();
            empty.OnSucceed(() => done = false);
            empty.Execute();
            // done was true. The succeed callback runs inside Execute, with no frame needed, and
            // sets it back to false.
            Assert.False(done);
            Assert.True(empty.IsCompleted);
        }

        [Fact]
        public void AnimatorWaitEndsOnTheFirstFullPlayOrAStateChange()
        {
            var animator = new GameObject("animator").AddComponent<Animator>();
            var ended = new List<string>();
            animator.Enter(1, 0.5f);
            After(animator.WaitForCompletion(0, 1), ended, "played");
            // With the 0.5 value the wait has not ended after 25 frames but has after 35, which
            // brackets about 30 frames.
            EngineHost.RunFrames(25);
            Assert.Empty(ended);
            EngineHost.RunFrames(10);
            Assert.Equal(new[] { "played" }, ended);

            animator.Enter(1, 10f);
            After(animator.WaitForCompletion(0, 1), ended, "changed");
            // The state changes long before the 10 value would run out.
            animator.Enter(2, 1f, 0.2f);
            EngineHost.RunFrames(8);
            Assert.True(animator.IsInTransition(0));
            // The wait does not end while the transition is still going on.
            Assert.Single(ended);
            EngineHost.RunFrames(8);
            // The wait ended by the change of state, not by a full play.
            Assert.Equal(new[] { "played", "changed" }, ended);
        }
    }
}
