// The host's part of the start, as the engine does it and no more: lays out the data folders,
// creates the GameObject with the hall's Bootstrap (Awake, then Start runs OnStartup) and runs
// frames until the frame count given on the command line, then quits.
using System;
using System.IO;
using Blaze.Framework;
using Blaze.Framework.Logging;
using UnityEngine;

internal static class Program
{
    private static int Main(string[] args)
    {
        var frames = args.Length > 0 ? int.Parse(args[0]) : 60;
        var root = Path.Combine(Directory.GetCurrentDirectory(), "data");
        Application.persistentDataPath = Path.Combine(root, "persistent");
        Application.dataPath = Path.Combine(root, "Assets");
        Application.streamingAssetsPath = Path.Combine(root, "Assets", "StreamingAssets");
        Directory.CreateDirectory(PathUtility.LuaRootPath);
        Directory.CreateDirectory(Application.streamingAssetsPath);

        BlazeLog.Output = new DevConsoleLogger();
        var logger = LogManager.GetLogger("Hall");
        logger.InfoFormat("data folder: {0}", root);

        var bootstrap = new GameObject("Bootstrap").AddComponent<Fenralia.Hall.Bootstrap>();
        EngineHost.RunFrames(frames);

        var version = bootstrap.LuaModule.DoString("return _VERSION")[0];
        logger.InfoFormat("hall started: {0} frames run, Bootstrap.Instance set: {1}, Lua: {2}",
            Time.frameCount, Blaze.Framework.Bootstrap.Instance == bootstrap, version);
        EngineHost.Quit();
        return 0;
    }
}
