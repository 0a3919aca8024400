/*
 * Mirrors live asset loaders into the scene hierarchy so they can be inspected. Trace creates one
 * GameObject per loader, named after its URI, under a per-type group object below an
 * "AssetLoaders" root, and renames the group with its child count. The tracer holds the loader
 * only through a WeakReference, so it does not keep the loader alive, and its Update copies
 * RefCount and Uri into public fields each frame. Once the loader is collected or disposed, the
 * tracer renames its group with one child fewer and destroys its own GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Blaze.Framework.Loaders
{
    public class AssetLoaderTracer : MonoBehaviour
    {
        public int RefCount;
        public WeakReference Reference;

        public Type TracingType { get; private set; }

        /// <summary>
        /// Created on first use and parented under Singleton.Root; Unity's null check also treats a
        /// destroyed root as missing, so the root is then recreated.
        /// </summary>
        private static Transform Root
        {
            get
            {
                if (mRoot == null)
                {
                    mRoot = new GameObject("AssetLoaders").transform;
                    mRoot.SetParent(Singleton.Root.transform);
                }
                return mRoot;
            }
        }

        public string Uri;

        public static void Trace(AssetLoaderBase loader)
        {
            var loaderType = loader.GetType();
            var go = new GameObject(loader.Uri); 
            var tracer = go.AddComponent<AssetLoaderTracer>();
            tracer.mLoaderType = loaderType;

            var typeRoot = getRootByLoaderType(loaderType);
            go.transform.SetParent(typeRoot, false);
            // ReSharper disable once PossibleNullReferenceException
            typeRoot.name = string.Format("{0} ({1})", loaderType.Name, typeRoot.childCount);

            tracer.Reference = new WeakReference(loader);
        }

        private static Transform getRootByLoaderType(Type loaderType)
        {
            Transform t;
            if (mLoaderRoots.TryGetValue(loaderType, out t))
            {
                return t;
            }

            t = new GameObject().transform;
            t.SetParent(Root, false);

            mLoaderRoots.Add(loaderType, t);
            return t;
        }

        private void Update()
        {
            var loader = (AssetLoaderBase) Reference.Target;
            // The tracer's object is still a child when the group is renamed, hence childCount -
            // 1.
            if (loader == null || loader.IsDisposed)
            {
                var typeRoot = getRootByLoaderType(mLoaderType);
                typeRoot.name = string.Format("{0} ({1})", mLoaderType.Name, typeRoot.childCount - 1);
                DestroyImmediate(this.gameObject, false);
                return;
            }

            RefCount = loader.RefCount;
            Uri = loader.Uri;
        }

        private System.Type mLoaderType;

        private static readonly Dictionary<Type, Transform> mLoaderRoots = new Dictionary<Type, Transform>();
        private static Transform mRoot;
    }
}
