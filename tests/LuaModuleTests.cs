/*
 * Covers the Lua layer from startup to script calls. WriteScript puts source files under the Lua
 * root, where Require finds them by dotted name and a game's own require finds them inside its
 * folder. The tests check three things: startup clears stale persisted data and reloads reset
 * globals; one hall plus at most one game exchange messages both ways; and string and null helpers
 * can be called from Lua.
 */
using System;
using System.IO;
using Blaze.Framework;
using Blaze.Framework.Loaders;
using Fenralia.Hall;
using UnityEngine;
using XLua;
using Xunit;

namespace Game.Tests
{
    public class LuaModuleTests
    {
        private static void WriteScript(string relativePath, string text)
        {
            // Folders stand in for dots, so hall/greeting.lua is what Require("hall.greeting")
            // loads below.
            var path = Path.Combine(PathUtility.LuaRootPath, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        [Fact]
        public void BootstrapStartsTheHallAfterWipingOlderData()
        {
            TestEnvironment.WriteResource("blaze.config.json", "{\"AppVersionCode\":40}");
            // The persisted config holds version 39, older than the bundled 40, and the test
            // expects that mismatch to clear the persisted folder, so "old" must be gone after
            // startup.
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "blaze.config"), "{\"AppVersionCode\":39}");
            Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "old"));

            var bootstrap = new GameObject("Bootstrap").AddComponent<Fenralia.Hall.Bootstrap>();
            // The component becomes the framework-wide instance as soon as it is added, before any
            // frame runs.
            Assert.Same(bootstrap, Blaze.Framework.Bootstrap.Instance);
            EngineHost.RunFrame();

            Assert.False(Directory.Exists(Path.Combine(Application.persistentDataPath, "old")));
            Assert.IsType<CompositeAssetBundleManifestRepository>(AssetBundleLoader.ManifestRepository);
            var module = (DynamicLuaModule)bootstrap.LuaModule;
            module.DoString("answer = 42");
            var reloads = 0;
            module.Reloading += () => reloads++;
            bootstrap.ReloadLua();
            Assert.Equal(1, reloads);
            // The reload gave a fresh state, so the global set before it reads back as nil; [0] is
            // the first returned value.
            Assert.Null(module.DoString("return answer")[0]);
            UnityEngine.Object.DestroyImmediate(bootstrap.gameObject);
        }

        [Fact]
        public void DynamicLuaModuleRunsTheHallAndOneGame()
        {
            WriteScript("hall/greeting.lua", "return { text = 'hello' }");
            WriteScript("slots/rules.lua", "return { lines = 9 }");
            var module = new DynamicLuaModule();
            module.Initialize();
            Assert.Equal("hello", module.Require("hall.greeting").Get<string>("text"));
            Assert.Throws<LuaException>(() => module.Require("hall.missing"));

            var game = module.CreateGame("slots");
            // Only one game may exist at a time, so a second name is refused while slots is live.
            Assert.Throws<InvalidOperationException>(() => module.CreateGame("other"));
            // Inside the game, require 'rules' resolves to slots/rules.lua, so FromHall appends
            // lines (9) to the message.
            game.Env.DoString("local rules = require 'rules' Game = { FromHall = function(json) received = json .. rules.lines end }");
            module.DoString("GameManager = { FromGame = function(json) received = json end }");
            module.InvokeGame("{\"to\":\"game\"}");
            module.InvokeHall("{\"to\":\"hall\"}");
            Assert.Equal("{\"to\":\"game\"}9", game.Env.Global.Get<string>("received"));
            Assert.Equal("{\"to\":\"hall\"}", module.Hall.Env.Global.Get<string>("received"));
            // Globals do not cross environments: the hall never sees Game.
            Assert.Null(module.DoString("return Game")[0]);

            module.DisposeGame();
            Assert.Null(module.Game);
            Assert.Same(module.CreateGame("slots"), module.Game);
        }

        [Fact]
        public void StringUtilityAndIsNullFromLua()
        {
            var module = new XLuaModule();
            module.Initialize();
            var go = new GameObject("lua");
            module.Env.Global.Set("go", go);
            var results = module.DoString(@"
                local S = CS.Blaze.Framework.LuaExtensions.StringUtility
                local E = CS.Blaze.Framework.LuaExtensions.UnityEngineObjectExtention
                return S.GetByteCount('a中'), S.Format('{0}-{1}', 1, 'b'), E.IsNull(go)");
            // Lua integers come back as long, hence 3L.
            Assert.Equal(new object[] { 3L, "1-b", false }, results);
            UnityEngine.Object.DestroyImmediate(go);
            // The C# reference stays non-null after DestroyImmediate, yet IsNull treats the
            // destroyed object as null.
            Assert.Equal(true, module.DoString("return CS.Blaze.Framework.LuaExtensions.UnityEngineObjectExtention.IsNull(go)")[0]);
        }
    }
}
