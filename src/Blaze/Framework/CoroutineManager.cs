using System.Collections;
using UnityEngine;

namespace Blaze.Framework
{
    /// <summary>
    /// Runs coroutines on the BlazeEngine, for code that has no behaviour of its own.
    /// </summary>
    public static class CoroutineManager
    {
        public static Coroutine StartNew(IEnumerator routine)
        {
            return BlazeEngine.Instance.StartCoroutine(routine);
        }

        public static void Stop(Coroutine coroutine)
        {
            BlazeEngine.Instance.StopCoroutine(coroutine);
        }
    }
}
