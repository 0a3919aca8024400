/*
 * GetInstance keys components by type and adds one to the Root object when none is stored. Root is
 * made on first use and kept across scene loads with DontDestroyOnLoad.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Blaze.Framework
{
    /// <summary>
    /// Holds the components marked [Singleton]: each is created once, on a persistent Root object.
    /// </summary>
    public static class Singleton
    {
        private static readonly Dictionary<Type, Component> mInstances = new Dictionary<Type, Component>();
        private static GameObject mRoot;

        public static GameObject Root
        {
            get
            {
                if (mRoot == null)
                {
                    mRoot = new GameObject("Singletons");
                    Object.DontDestroyOnLoad(mRoot);
                }
                return mRoot;
            }
        }

        public static T GetInstance<T>() where T : Component
        {
            Component ret;
            // Unity's null check is true for a destroyed component, so an instance that was
            // destroyed, or lost with a destroyed Root, is added again.
            if (!mInstances.TryGetValue(typeof(T), out ret) || ret == null)
            {
                ret = Root.AddComponent<T>();
                mInstances[typeof(T)] = ret;
            }
            return (T)ret;
        }
    }
}
