/*
 * Tests for the shared startup pieces: layered config loading and saving, the migrator that clears
 * persistent storage when the bundled version is newer, logging routed through BlazeLog.Output,
 * and the fiber that defers work from other threads to the next engine frame. The tests share
 * global state: files under Application.persistentDataPath, static config instances and the static
 * log output. Each test therefore writes its own files and resets the statics it depends on, and
 * the logging test puts an EmptyLogger back when it ends.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Blaze.Framework;
using Blaze.Framework.Diagnostics;
using Blaze.Framework.Logging;
using Fenralia.Hall;
using Fenralia.Hall.Configs;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Builds a path in the engine's persistent data folder, where the saved configs live and
        /// where the migrator deletes files.
        /// </summary>
        private static string Persistent(string name)
        {
            return Path.Combine(Application.persistentDataPath, name);
        }

        [Fact]
        public void ConfigsReadTheBundledResourceThenTheSavedCopy()
        {
            // Bundled resources hold the defaults, and the saved files written below override only
            // the fields they contain, so AppVersionCode and AID can only come from the bundle.
            TestEnvironment.WriteResource("blaze.config.json", "{\"AppVersionCode\":30,\"Channel\":\"bundled\"}");
            TestEnvironment.WriteResource("hall.config.json", "{\"SID\":\"bundled\",\"AID\":7}");
            TestEnvironment.WriteResource("build.config.json", "{\"ResVersionCode\":5}");
            // Saved copies have no .json extension, unlike the bundled resources.
            File.WriteAllText(Persistent("blaze.config"), "{\"Channel\":\"saved\"}");
            File.WriteAllText(Persistent("hall.config"), "{\"SID\":\"saved\"}");
            // The test expects AppConfig to take ResVersionCode from build.config.json and Sdk
            // from the saved app.config.
            File.WriteAllText(Persistent("app.config"), "{\"Sdk\":\"saved\"}");
            // Other tests may have made the instances already; each is made again from the files above.
            foreach (var type in new[] { typeof(BlazeConfig), typeof(HallConfig), typeof(AppConfig) })
                type.GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

            // Expected merge: 30 appears only in the bundle, while the bundled Channel "bundled"
            // is replaced by the saved "saved".
            Assert.Equal(30, BlazeConfig.Instance.AppVersionCode);
            Assert.Equal("saved", BlazeConfig.Instance.Channel);
            Assert.Equal(("saved", 7), (HallConfig.Instance.SID, HallConfig.Instance.AID));
            Assert.Equal((5, "saved"), (AppConfig.Instance.ResVersionCode, AppConfig.Instance.Sdk));

            // LoadFromResource gives an object built from the bundle alone; saving it writes the
            // persistent copy that LoadFromPersistent reads back.
            var config = BlazeConfig.LoadFromResource();
            config.Channel = "changed";
            config.Save();
            Assert.Equal("changed", BlazeConfig.LoadFromPersistent().Channel);
            // Saving the live instance rewrites hall.config; the check is a substring match that
            // expects JSON with no spaces.
            HallConfig.Instance.SID = "kept";
            HallConfig.Instance.Save();
            Assert.Contains("\"SID\":\"kept\"", File.ReadAllText(Persistent("hall.config")));

            // Restore removes the saved copy, so LoadFromPersistent then returns null rather than
            // an object built from defaults.
            BlazeConfig.Restore();
            Assert.Null(BlazeConfig.LoadFromPersistent());
        }

        [Fact]
        public void HallMigratorWipesAllButSaveWhenTheBundledVersionIsNewer()
        {
            TestEnvironment.WriteResource("blaze.config.json", "{\"AppVersionCode\":30}");
            // Removes any saved blaze.config left by other tests, so the first Detect finds no
            // saved copy and reports nothing to migrate.
            BlazeConfig.Restore();
            var migrator = new HallDataMigrator();
            Assert.False(migrator.Detect());

            // An equal saved version is not treated as an upgrade.
            File.WriteAllText(Persistent("blaze.config"), "{\"AppVersionCode\":30}");
            Assert.False(migrator.Detect());

            // A saved 29 is below the bundled 30, so migration is due; save and cache/inner give
            // one folder to keep and one nested folder to delete.
            File.WriteAllText(Persistent("blaze.config"), "{\"AppVersionCode\":29}");
            Directory.CreateDirectory(Persistent("save"));
            Directory.CreateDirectory(Persistent("cache/inner"));
            Assert.True(migrator.Detect());
            // Execute deletes every persistent entry except the save folder, and that includes the
            // saved blaze.config.
            migrator.Execute();

            Assert.True(Directory.Exists(Persistent("save")));
            Assert.False(Directory.Exists(Persistent("cache")));
            Assert.False(File.Exists(Persistent("blaze.config")));
        }

        /// <summary>
        /// Keeps only the last plain call, with a one-letter level prefix. Its format overloads do
        /// nothing, so the checks below show that loggers format the text themselves and then call
        /// the plain method.
        /// </summary>
        private class RecordingLogger : ILogger
        {
            public string Last;
            public void Debug(object content) { Last = "D " + content; }
            public void DebugFormat(string format, params object[] args) { }
            public void Error(object content) { Last = "E " + content; }
            public void ErrorFormat(string format, params object[] args) { }
            public void Info(object content) { Last = "I " + content; }
            public void InfoFormat(string format, params object[] args) { }
            public void Warning(object content) { Last = "W " + content; }
            public void WarningFormat(string format, params object[] args) { }
        }

        [Fact]
        public void LoggersWriteThroughBlazeLogOutput()
        {
            var output = new RecordingLogger();
            BlazeLog.Output = output;
            try
            {
                // Loggers are cached by name: the Type overload uses the full type name, and null
                // and empty names map to one shared logger.
                var logger = LogManager.GetLogger(typeof(CoreTests));
                Assert.Same(logger, LogManager.GetLogger(typeof(CoreTests).FullName));
                Assert.Same(LogManager.GetLogger(string.Empty), LogManager.GetLogger((string)null));

                // The logger puts its name in brackets before the text, so "{0}-{1}" with 1 and 2
                // becomes "[Game.Tests.CoreTests] 1-2".
                logger.WarningFormat("{0}-{1}", 1, 2);
                Assert.Equal("W [Game.Tests.CoreTests] 1-2", output.Last);
                // With debug disabled the call is dropped, so Last still holds the earlier
                // warning.
                LogManager.IsDebugEnabled = false;
                logger.Debug("hidden");
                Assert.StartsWith("W", output.Last);
                LogManager.IsDebugEnabled = true;
                logger.Debug("shown");
                Assert.Equal("D [Game.Tests.CoreTests] shown", output.Last);

                // BlazeLog's own calls add no name prefix; DevConsoleLogger writes the plain text
                // to DevConsole.Lines.
                BlazeLog.Output = new DevConsoleLogger();
                BlazeLog.ErrorFormat("to {0}", "console");
                Assert.Equal("to console", DevConsole.Lines[DevConsole.Lines.Count - 1]);
                // The format is applied at the call, so a bad index throws to the caller instead
                // of being logged.
                Assert.Throws<FormatException>(() => BlazeLog.InfoFormat("{1}", "only one"));

                // EmptyLogger discards everything, so the console's last line stays the same.
                BlazeLog.Output = new EmptyLogger();
                BlazeLog.Info("dropped");
                Assert.Equal("to console", DevConsole.Lines[DevConsole.Lines.Count - 1]);
                // Output rejects null, so silence means EmptyLogger, which the finally block
                // restores for later tests.
                Assert.Throws<ArgumentNullException>(() => BlazeLog.Output = null);
            }
            finally
            {
                BlazeLog.Output = new EmptyLogger();
            }
        }

        [Fact]
        public void MainThreadFiberRunsOtherThreadsActionsOnTheNextFrame()
        {
            MainThreadFiber.Initialize();
            var ran = 0;
            var worker = new Thread(() =>
            {
                // From a worker thread Execute queues the action; the throwing action in the
                // middle must not stop the one after it.
                MainThreadFiber.Execute(() => ran++);
                MainThreadFiber.Execute(() => throw new InvalidOperationException());
                MainThreadFiber.Execute(() => ran++);
            });
            worker.Start();
            worker.Join();
            // On the main thread Execute runs the action at once, so the two queued increments are
            // still pending while the +10 has already run.
            if (MainThreadFiber.IsInMainThread)
            {
                Assert.Equal(0, ran);
                MainThreadFiber.Execute(() => ran += 10);
                Assert.Equal(10, ran);
            }
            // One frame drains the queue: the worker's 2 plus the inline 10 gives 12, otherwise
            // just 2.
            EngineHost.RunFrame();
            Assert.Equal(MainThreadFiber.IsInMainThread ? 12 : 2, ran);
        }
    }
}
