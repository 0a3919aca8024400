using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The engine stand-in has one world and the project keeps static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Lays out a fresh data folder for the test run before any project code reads a path.
    /// </summary>
    internal static class TestEnvironment
    {
        public static string Root { get; private set; }

        [ModuleInitializer]
        internal static void Initialize()
        {
            Root = Path.Combine(Path.GetTempPath(), "hall-tests-" + Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = Path.Combine(Root, "persistent");
            Application.dataPath = Path.Combine(Root, "Assets");
            Application.streamingAssetsPath = Path.Combine(Root, "Assets", "StreamingAssets");
            Directory.CreateDirectory(Application.persistentDataPath);
            Directory.CreateDirectory(Path.Combine(Application.dataPath, "Resources"));
            Directory.CreateDirectory(Application.streamingAssetsPath);
        }

        public static void WriteResource(string name, string text)
        {
            File.WriteAllText(Path.Combine(Application.dataPath, "Resources", name), text);
        }
    }
}
