/*
 * Attribute carrying singleton creation settings, including hierarchy and prefab paths.
 */
using System;

namespace Blaze.Framework {
    public class SingletonAttribute : Attribute {
        
        public bool CreateByManual { get; set; }

        /// <summary>
        /// Derived rather than stored: true exactly when CreateByManual is false.
        /// </summary>
        public bool DontDestroyOnLoad { get { return !CreateByManual; } }

        public string Hierarchy { get; set; }

        public string PrefabPath { get; set; }
    }
}
