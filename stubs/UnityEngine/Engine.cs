// Stand-in for the Unity engine's player loop, coroutines, Time, Application, Screen and Input.
// EngineHost is the stand-in's own entry: the host program and the tests call RunFrame to run one
// frame (time advances by a fixed step, so runs are repeatable) and Quit to end the application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        private static int mNextId = 1;
        private static readonly Dictionary<(Type, string, int), MethodInfo> mMessages = new Dictionary<(Type, string, int), MethodInfo>();
        private static readonly List<KeyValuePair<Object, float>> mDestroyQueue = new List<KeyValuePair<Object, float>>();
        private static bool mPlayerStarted;

        internal static readonly List<GameObject> GameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();

        /// <summary>Seconds one frame advances the clock by.</summary>
        public static float FrameTime = 1f / 60f;

        public static event Action FrameEnded;

        internal static int NextId()
        {
            return mNextId++;
        }

        public static void RunFrames(int count)
        {
            for (var i = 0; i < count; ++i) RunFrame();
        }

        /// <summary>Runs frames until the condition holds; false when maxFrames ran out first.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 600)
        {
            for (var i = 0; i < maxFrames; ++i)
            {
                if (condition()) return true;
                RunFrame();
            }
            return condition();
        }

        public static void RunFrame()
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = FrameTime;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.unscaledTime += FrameTime;
            Time.time += Time.deltaTime;
            // Advances by the fixed step like the other clocks; in Unity, realtimeSinceStartup is
            // wall-clock time.
            Time.realtimeSinceStartup += FrameTime;
            // Overwritten with the frame step every frame, so a value a script sets lasts only
            // until the next frame; in Unity, fixedDeltaTime keeps the value it was set to.
            Time.fixedDeltaTime = FrameTime;

            // The player starts: every [RuntimeInitializeOnLoadMethod] runs once, after the first Awakes, before Start.
            if (!mPlayerStarted)
            {
                mPlayerStarted = true;
                var engine = typeof(EngineHost).Assembly.GetName().Name;
                foreach (var method in AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => a == typeof(EngineHost).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == engine))
                    .SelectMany(a => a.GetTypes()).SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    .Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethod), false)))
                {
                    method.Invoke(null, null);
                }
            }
            foreach (var b in Behaviours.ToArray())
            {
                if (b.mStarted || !b.isActiveAndEnabled) continue;
                b.mStarted = true;
                if (b.SendMessageOrNot("Start") is IEnumerator routine) b.StartCoroutine(routine);
            }
            // FixedUpdate runs exactly once per frame here; Unity runs it zero or more times per
            // frame to keep pace with fixedDeltaTime.
            Send("FixedUpdate");
            Send("Update");
            ResumeCoroutines(false);
            Send("LateUpdate");
            ResumeCoroutines(true);
            foreach (var pair in mDestroyQueue.ToArray())
            {
                if (pair.Value > Time.time) continue;
                mDestroyQueue.Remove(pair);
                Object.DestroyImmediate(pair.Key);
            }
            FrameEnded?.Invoke();
        }

        /// <summary>Calls a message (OnApplicationFocus, OnApplicationPause ...) on every active behaviour.</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (var b in Behaviours.ToArray())
            {
                if (b.isActiveAndEnabled) b.SendMessageOrNot(message, args);
            }
        }

        /// <summary>The application quits: OnApplicationQuit on every behaviour, then every object is destroyed.</summary>
        public static void Quit()
        {
            Application.isQuitting = true;
            Broadcast("OnApplicationQuit");
            foreach (var go in GameObjects.ToArray())
            {
                if (go.transform.parent == null) Object.DestroyImmediate(go);
            }
            Coroutines.Clear();
            mDestroyQueue.Clear();
            Application.isQuitting = false;
        }

        internal static void QueueDestroy(Object obj, float when)
        {
            mDestroyQueue.Add(new KeyValuePair<Object, float>(obj, when));
        }

        internal static MethodInfo FindMessage(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (mMessages.TryGetValue(key, out var ret)) return ret;
            for (var t = type; t != null && ret == null; t = t.BaseType)
            {
                ret = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount);
            }
            mMessages[key] = ret;
            return ret;
        }

        private static void Send(string message)
        {
            foreach (var b in Behaviours.ToArray())
            {
                if (b.mStarted && b.isActiveAndEnabled) b.SendMessageOrNot(message);
            }
        }

        private static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (var c in Coroutines.ToArray())
            {
                if (!c.mFinished && (c.mOwner == null || !c.mOwner.gameObject.activeInHierarchy)) c.mFinished = true;
                if (c.mFinished)
                {
                    Coroutines.Remove(c);
                    continue;
                }
                if (c.IsDue(endOfFrame)) c.Step();
                if (c.mFinished) Coroutines.Remove(c);
            }
        }
    }

    public class YieldInstruction
    {
        /// <summary>While true, a coroutine that yielded this instruction keeps waiting.</summary>
        internal virtual bool KeepWaiting
        {
            get { return false; }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float mSeconds;
        internal float mUntil;

        public WaitForSeconds(float seconds)
        {
            mSeconds = seconds;
        }

        internal override bool KeepWaiting
        {
            get { return Time.time < mUntil; }
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour mOwner;
        internal readonly IEnumerator mRoot;
        private readonly Stack<IEnumerator> mStack = new Stack<IEnumerator>();
        private object mWaitingFor;
        private int mYieldFrame;
        internal bool mFinished;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            mOwner = owner;
            mRoot = routine;
            mStack.Push(routine);
        }

        internal override bool KeepWaiting
        {
            get { return !mFinished; }
        }

        internal bool IsDue(bool endOfFrame)
        {
            if (mWaitingFor is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (mWaitingFor is YieldInstruction y) return !y.KeepWaiting;
            return mYieldFrame < Time.frameCount;
        }

        internal void Step()
        {
            while (mStack.Count > 0 && !mFinished)
            {
                bool moved;
                try
                {
                    moved = mStack.Peek().MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    mFinished = true;
                    return;
                }
                if (!moved)
                {
                    mStack.Pop();
                    continue;
                }
                var current = mStack.Peek().Current;
                if (current is IEnumerator nested && !(current is YieldInstruction))
                {
                    mStack.Push(nested);
                    continue;
                }
                if (current is WaitForSeconds w) w.mUntil = Time.time + w.mSeconds;
                mWaitingFor = current;
                mYieldFrame = Time.frameCount;
                return;
            }
            mFinished = true;
        }
    }

    public static partial class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 1f / 60f;
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        WindowsPlayer = 2,
        LinuxPlayer = 13,
    }

    public enum ThreadPriority
    {
        Normal = 2,
    }

    /// <summary>The data paths default under the working folder; the host sets them.</summary>
    public static partial class Application
    {
        private static string mDataRoot = Path.Combine(Directory.GetCurrentDirectory(), "data");

        public static bool isPlaying { get; set; } = true;
        public static bool isEditor { get; set; }
        internal static bool isQuitting;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static string persistentDataPath { get; set; } = Path.Combine(mDataRoot, "persistent");
        public static string dataPath { get; set; } = Path.Combine(mDataRoot, "Assets");
        public static string streamingAssetsPath { get; set; } = Path.Combine(mDataRoot, "Assets", "StreamingAssets");
        /// <summary>
        /// Stored only: frames run only when the host calls RunFrame, so no rate is capped as it is
        /// in Unity.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
    }

    public static partial class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static partial class Input
    {
        /// <summary>
        /// Stays at whatever the host sets; Unity reports the current number of touches.
        /// </summary>
        public static int touchCount { get; set; }
    }
}
