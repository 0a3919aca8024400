/*
 * WaitForEndOfFrame returns one shared instance on every call, while WaitForSeconds makes a new
 * one each time because the seconds vary.
 */
using UnityEngine;

namespace Blaze.Framework
{
    public static class YielderFactory
    {
        private static readonly WaitForEndOfFrame mWaitForEndOfFrame = new WaitForEndOfFrame();

        public static WaitForSeconds WaitForSeconds(float seconds)
        {
            return new WaitForSeconds(seconds);
        }

        public static WaitForEndOfFrame WaitForEndOfFrame()
        {
            return mWaitForEndOfFrame;
        }
    }
}
