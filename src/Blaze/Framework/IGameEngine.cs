using System.Collections;
using UnityEngine;

namespace Blaze.Framework
{
    /// <summary>
    /// The host whose coroutines run operations over frames; BlazeEngine is the game's.
    /// </summary>
    public interface IGameEngine
    {
        Coroutine StartCoroutine(IEnumerator routine);

        void StopCoroutine(Coroutine routine);
    }
}
