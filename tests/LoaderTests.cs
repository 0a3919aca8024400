/*
 * Tests the asset loader pool and its loaders against real files in the persistent and streaming
 * asset folders and against a loopback HTTP server. Get shares one loader per type and URI and
 * counts references; Create always builds a fresh one; Put releases a reference; CleanupAll
 * disposes what has been released. Asynchronous work only moves forward as frames run, so the
 * tests pump frames until a loader is done or a time limit passes. Static settings such as
 * BinaryLoader.Redirector, the WWWLoader limits and the manifest repository are reset in finally
 * blocks because they outlive a single test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Blaze.Framework;
using Blaze.Framework.Loaders;
using Fenralia.Hall;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class LoaderTests
    {
        // A 2x2 PNG: red, green on the top row; blue, white on the bottom one.
        private static readonly byte[] mPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAYAAABytg0kAAAAEklEQVR4nGP4z8DwHwyBNBgAAEnICff5q7YNAAAAAElFTkSuQmCC");

        /// <summary>
        /// Builds an in-memory zip from alternating entry names and UTF-8 texts, which the tests
        /// use as bundles and manifests. An odd argument count would index past the end.
        /// </summary>
        private static byte[] Zip(params string[] nameAndText)
        {
            var data = new MemoryStream();
            using (var zip = new ZipArchive(data, ZipArchiveMode.Create))
            {
                for (var i = 0; i < nameAndText.Length; i += 2)
                {
                    using (var stream = zip.CreateEntry(nameAndText[i]).Open())
                    {
                        var bytes = Encoding.UTF8.GetBytes(nameAndText[i + 1]);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            // The archive is disposed before ToArray, so its central directory has already been
            // written to the stream.
            return data.ToArray();
        }

        private static void Write(string folder, string path, byte[] bytes)
        {
            var file = Path.Combine(folder, path);
            // Creates any missing folders on the way.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, bytes);
        }

        /// <summary>Runs frames, a millisecond apart so that loopback requests keep up, until done.</summary>
        private static bool Pump(Func<bool> done)
        {
            // Gives up after ten seconds and reports whether done became true, so a hung loader
            // fails its assertion instead of stalling the run.
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                EngineHost.RunFrame();
                Thread.Sleep(1);
            }
            return done();
        }

        /// <summary>A loopback HTTP server: answer(index, path) gives the status of each request and may block.</summary>
        private sealed class Server : IDisposable
        {
            private readonly HttpListener mListener = new HttpListener();
            public readonly List<float> Times = new List<float>();
            public readonly string Url;

            public Server(Func<int, string, int> answer, byte[] body = null)
            {
                // Binding to port 0 lets the system pick a free port. The probe is stopped so that
                // HttpListener can take that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                mListener.Prefixes.Add(Url);
                mListener.Start();
                Task.Run(async () =>
                {
                    while (true)
                    {
                        var context = await mListener.GetContextAsync();
                        int index;
                        // The index and the Time.time stamp are taken together under the lock.
                        // Index is the order of arrival from 0, and answer uses it to decide each
                        // status.
                        lock (Times)
                        {
                            index = Times.Count;
                            Times.Add(Time.time);
                        }
                        // A thread of its own, as answer may block; the client may be gone by the answer.
                        new Thread(() =>
                        {
                            try
                            {
                                context.Response.StatusCode = answer(index, context.Request.Url.AbsolutePath);
                                // Every answer carries the same body whatever its status, by
                                // default the PNG.
                                context.Response.OutputStream.Write(body ?? mPng);
                                context.Response.Close();
                            }
                            catch (Exception)
                            {
                            }
                        }).Start();
                    }
                });
            }

            public void Dispose()
            {
                mListener.Close();
            }
        }

        [Fact]
        public void PoolCachesByTypeAndUriAndDisposesAtCleanup()
        {
            // Get returns the cached loader for the same type and URI. Create builds one outside
            // the cache, and a different loader type under the same URI is a separate entry.
            var a = AssetLoaderPool.Get<BinaryLoader>("pool/a");
            Assert.Same(a, AssetLoaderPool.Get<BinaryLoader>("pool/a"));
            var created = AssetLoaderPool.Create<BinaryLoader>("pool/a");
            Assert.NotSame(a, created);
            AssetLoaderPool.Put(created);
            var other = AssetLoaderPool.Get<WWWLoader>("pool/a");
            AssetLoaderPool.Put(other);

            // a was taken twice, so only the second Put drops it to zero references and marks it
            // ready for disposal.
            AssetLoaderPool.Put(a);
            Assert.False(a.IsReadyForDisposal);
            AssetLoaderPool.Put(a);
            Assert.True(a.IsReadyForDisposal);
            // Getting it again before cleanup revives it, so CleanupAll skips it while disposing
            // the released created and other.
            Assert.Same(a, AssetLoaderPool.Get<BinaryLoader>("pool/a"));
            AssetLoaderPool.CleanupAll();
            Assert.False(a.IsDisposed);
            Assert.True(other.IsDisposed && created.IsDisposed);
            // This Get takes the count to two and the Put back to one, so a still holds a live
            // reference.
            Assert.Same(a, AssetLoaderPool.Get<BinaryLoader>("pool/a"));
            AssetLoaderPool.Put(a);

            var disposed = new List<string>();
            var go = new GameObject("owner");
            // Tying a to an owner makes the owner's destruction mark it ready for disposal despite
            // that reference. Cleanup then runs the disposing callback with its URI and the pool
            // forgets it, so the next Get builds a new loader.
            a.OnDisposing(l => disposed.Add(l.Uri)).SetLifecycle(go);
            Object.DestroyImmediate(go);
            Assert.True(a.IsReadyForDisposal);
            AssetLoaderPool.CleanupAll();
            Assert.Equal(new[] { "pool/a" }, disposed);
            Assert.NotSame(a, AssetLoaderPool.Get<BinaryLoader>("pool/a"));
        }

        [Fact]
        public void RunningHallCleansThePoolUpEveryInterval()
        {
            // The Bootstrap component drives the pool's periodic cleanup while the hall runs.
            var bootstrap = new GameObject("Bootstrap").AddComponent<Fenralia.Hall.Bootstrap>();
            var first = AssetLoaderPool.Get<BinaryLoader>("cleanup/first");
            AssetLoaderPool.Put(first);
            // The first cleanup comes within 700 frames.
            Assert.True(EngineHost.RunUntil(() => first.IsDisposed, 700));

            var second = AssetLoaderPool.Get<BinaryLoader>("cleanup/second");
            AssetLoaderPool.Put(second);
            // The cleanup interval counted in frames. Two frames short of it the second loader is
            // still alive, and two frames past it the loader is gone, so cleanup runs once per
            // interval rather than every frame.
            var interval = (int)(AssetLoaderPool.CleanupInterval / EngineHost.FrameTime);
            EngineHost.RunFrames(interval - 2);
            Assert.False(second.IsDisposed);
            EngineHost.RunFrames(4);
            Assert.True(second.IsDisposed);
            Object.DestroyImmediate(bootstrap.gameObject);
        }

        [Fact]
        public void BinaryLoaderReadsRedirectorThenPersistentThenStreamingAssets()
        {
            // bin/both exists in both folders with different bytes; bin/streaming exists only in
            // streaming assets.
            Write(Application.streamingAssetsPath, "bin/both", new byte[] { 1 });
            Write(Application.persistentDataPath, "bin/both", new byte[] { 2 });
            Write(Application.streamingAssetsPath, "bin/streaming", new byte[] { 3 });
            // The redirector is asked first and claims only bin/redirected. For any other path it
            // returns false, and the loader falls through to persistent data, then streaming
            // assets.
            BinaryLoader.Redirector = (string path, out byte[] bytes) =>
            {
                bytes = new byte[] { 4 };
                return path == "bin/redirected";
            };
            try
            {
                byte[] Load(string uri) => AssetLoaderPool.Get<BinaryLoader>(uri).AsSync().FluentStart().Bytes;
                Assert.Equal(new byte[] { 4 }, Load("bin/redirected"));
                Assert.Equal(new byte[] { 2 }, Load("bin/both"));
                Assert.Equal(new byte[] { 3 }, Load("bin/streaming"));
                // A file found nowhere still ends OK, with null bytes instead of an error.
                var missing = AssetLoaderPool.Get<BinaryLoader>("bin/missing").AsSync().FluentStart();
                Assert.True(missing.IsOk);
                Assert.Null(missing.Bytes);
            }
            finally
            {
                BinaryLoader.Redirector = null;
            }

            // Asynchronous loads are not done when started and finish as frames run, with the same
            // lookup order.
            var persistent = AssetLoaderPool.Create<BinaryLoader>("bin/both").AsAsync().FluentStart();
            var streaming = AssetLoaderPool.Create<BinaryLoader>("bin/streaming").AsAsync().FluentStart();
            Assert.False(persistent.IsDone);
            Assert.True(Pump(() => persistent.IsDone && streaming.IsDone));
            Assert.Equal(new byte[] { 2 }, persistent.Bytes);
            Assert.Equal(new byte[] { 3 }, streaming.Bytes);
        }

        [Fact]
        public void WWWLoaderStartsOnePerFrameUpToMaxParallelAndFinishesA404()
        {
            var gate = new ManualResetEventSlim();
            // The gate holds every request except /missing open until it is set, so downloads stay
            // in flight while the test counts them. A wait that times out answers 500.
            using (var server = new Server((i, path) => path == "/missing" ? 404 : gate.Wait(10000) ? 200 : 500))
            {
                var (maxParallel, maxStuckTime) = (WWWLoader.MaxParallel, WWWLoader.MaxStuckTime);
                // Two parallel slots, and a stuck time long enough that no held request is
                // requeued during the test.
                WWWLoader.MaxParallel = 2;
                WWWLoader.MaxStuckTime = 1000f;
                try
                {
                    var loaders = new List<WWWLoader>();
                    foreach (var path in new[] { "a", "b", "missing" })
                    {
                        loaders.Add(AssetLoaderPool.Create<WWWLoader>(server.Url + path).FluentStart());
                    }
                    // Only one request starts per frame, so the count rises to 1, then 2, and
                    // stays at the cap. The third loader has no WWW yet because it is still
                    // queued.
                    EngineHost.RunFrame();
                    Assert.Equal(1, WWWLoader.LoadingCount);
                    EngineHost.RunFrame();
                    Assert.Equal(2, WWWLoader.LoadingCount);
                    EngineHost.RunFrames(5);
                    Assert.Equal(2, WWWLoader.LoadingCount);
                    Assert.Null(loaders[2].WWW);

                    gate.Set();
                    // Once released, all three finish. The 404 ends its loader with an error
                    // starting with the status instead of a retry, so exactly three requests reach
                    // the server.
                    Assert.True(Pump(() => loaders.TrueForAll(l => l.IsDone)));
                    Assert.True(loaders[0].IsOk && loaders[1].IsOk);
                    Assert.Equal(mPng, loaders[0].WWW.bytes);
                    Assert.StartsWith("404", loaders[2].Error);
                    Assert.Equal(3, server.Times.Count);

                    // Disposed while downloading: the request gives its slot back.
                    var held = AssetLoaderPool.Create<WWWLoader>(server.Url + "held").FluentStart();
                    EngineHost.RunFrame();
                    Assert.Equal(1, WWWLoader.LoadingCount);
                    held.Dispose();
                    Assert.Equal(0, WWWLoader.LoadingCount);
                }
                finally
                {
                    (WWWLoader.MaxParallel, WWWLoader.MaxStuckTime) = (maxParallel, maxStuckTime);
                }
            }
        }

        [Fact]
        public void WWWLoaderRetriesOtherErrorsLaterEachTimeAndRequeuesAStuckRequest()
        {
            // MaxStuckTime is raised first so that the stuck check does not cut the retry delays
            // short.
            var maxStuckTime = WWWLoader.MaxStuckTime;
            WWWLoader.MaxStuckTime = 1000f;
            try
            {
                // The first two requests get 500 and later ones 200.
                using (var server = new Server((i, path) => i < 2 ? 500 : 200))
                {
                    var loader = AssetLoaderPool.Create<WWWLoader>(server.Url + "retry").FluentStart();
                    Assert.True(Pump(() => loader.IsDone));
                    Assert.True(loader.IsOk);
                    Assert.Equal(3, server.Times.Count);
                    // Gaps of at least 1, then 2 seconds of game time show that the retry delay
                    // grows by a second each time; 0.99 allows for frame timing.
                    Assert.InRange(server.Times[1] - server.Times[0], 0.99f, 1000f);
                    Assert.InRange(server.Times[2] - server.Times[1], 1.99f, 1000f);
                }

                var gate = new ManualResetEventSlim();
                // Only the first request blocks on the gate. With a stuck time of half a second
                // the loader gives up on it and sends another, which succeeds while the first is
                // still held.
                using (var server = new Server((i, path) => i == 0 && !gate.Wait(10000) ? 500 : 200))
                {
                    WWWLoader.MaxStuckTime = 0.5f;
                    var loader = AssetLoaderPool.Create<WWWLoader>(server.Url + "stuck").FluentStart();
                    Assert.True(Pump(() => loader.IsDone));
                    // Setting the gate after the check frees the thread of the blocked first
                    // request.
                    gate.Set();
                    Assert.True(loader.IsOk);
                    Assert.True(server.Times.Count >= 2);
                }
            }
            finally
            {
                WWWLoader.MaxStuckTime = maxStuckTime;
            }
        }

        [Fact]
        public void WebImageLoaderDownloadsCachesByMd5AndReadsTheCacheNextTime()
        {
            using (var server = new Server((i, path) => 200))
            {
                var url = server.Url + "face.png";
                // SetCache(true) makes the loader write the downloaded bytes to the image cache.
                var loader = AssetLoaderPool.Get<WebImageLoader>(url).SetCache(true).FluentStart();
                Assert.True(Pump(() => loader.IsDone));
                Assert.Equal(2, loader.Sprite.texture.width);
                // Unity returns pixels from the bottom-left, so pixel 0 is the blue one of the
                // bottom row.
                Assert.Equal(new Color32(0, 0, 255, 255), loader.Texture2D.GetPixels32()[0]);
                // The cache file is named by the lowercase hex MD5 of the URL's ASCII bytes, sits
                // under imgcache in persistent data, and holds the body unchanged.
                var hash = Convert.ToHexStringLower(MD5.HashData(Encoding.ASCII.GetBytes(url)));
                Assert.Equal(mPng, File.ReadAllBytes(PathUtility.GetPersistentDataPath("imgcache/" + hash)));
                AssetLoaderPool.Put(loader);
                AssetLoaderPool.CleanupAll();

                // After cleanup, a new loader for the same URL is done as soon as it starts, even
                // without SetCache, because it reads the cache. The server still saw only one
                // request.
                var cached = AssetLoaderPool.Get<WebImageLoader>(url).FluentStart();
                Assert.True(cached.IsDone);
                Assert.Equal(2, cached.Texture2D.height);
                Assert.Single(server.Times);
            }
        }

        [Fact]
        public void AssetLoaderLoadsFromBundlesWithDependenciesPerCompositeManifests()
        {
            var persistent = Application.persistentDataPath;
            // The hall manifest is the file Content at the root of persistent data, while each
            // folder under games and skins keeps its own manifest.b. Each manifest line reads
            // bundle: dependencies.
            Write(persistent, "Content", Zip("AssetBundleManifest", "hall/ui.b: hall/common.b\nhall/common.b:"));
            Write(persistent, "hall/ui.b", Zip("prefabs/Button.prefab", ""));
            Write(persistent, "hall/common.b", Zip("style.txt", "plain"));
            Write(persistent, "games/slots/manifest.b", Zip("AssetBundleManifest", "games/slots/base.b: games/slots/art.b"));
            Write(persistent, "games/slots/base.b", Zip("rules.txt", "spin"));
            Write(persistent, "games/slots/art.b", Zip("icon.png", ""));
            Write(persistent, "skins/red/manifest.b", Zip("AssetBundleManifest", "skins/red/look.b:"));
            Write(persistent, "skins/red/look.b", Zip("look.txt", "red"));
            var repository = new CompositeAssetBundleManifestRepository();
            AssetBundleLoader.ManifestRepository = repository;
            try
            {
                // An asset URI is the bundle path followed by the asset name. Loading it also
                // loads the bundle's dependencies, so common.b is already in the pool; Get only
                // adds a reference, which Put gives back.
                var button = AssetLoaderPool.Get<AssetLoader>("hall/ui.b/Button").AsSync().FluentStart();
                var prefab = (GameObject)button.Result;
                Assert.Equal("Button", prefab.name);
                var common = AssetLoaderPool.Get<AssetBundleLoader>("hall/common.b");
                Assert.Equal("plain", common.AssetBundle.LoadAsset<TextAsset>("style").text);
                AssetLoaderPool.Put(common);

                var rules = AssetLoaderPool.Get<AssetLoader>("games/slots/base.b/rules").AsAsync().FluentStart();
                Assert.False(rules.IsDone);
                Assert.True(Pump(() => rules.IsDone));
                Assert.Equal("spin", ((TextAsset)rules.Result).text);
                // This manifest is written after the repository was created and is still found, so
                // manifests are read when first asked for.
                Write(persistent, "skins/slots/manifest.b", Zip("AssetBundleManifest", "skins/slots/glow.b: skins/slots/gem.b"));
                Assert.Equal(new[] { "skins/slots/gem.b" }, repository.Get("skins/slots/glow.b").GetAllDependencies("skins/slots/glow.b"));
                // art.b was already loaded as a dependency of base.b.
                Assert.True(AssetLoaderPool.Get<AssetBundleLoader>("games/slots/art.b").IsOk);
                Assert.Equal("red", ((TextAsset)AssetLoaderPool.Get<AssetLoader>("skins/red/look.b/look").AsSync().FluentStart().Result).text);
                // A folder with no manifest gives null.
                Assert.Null(repository.Get("games/none/x.b"));

                // Releasing the asset loader and cleaning up unloads its bundle, which destroys
                // the prefab, and releases the dependency loader it held.
                AssetLoaderPool.Put(button);
                AssetLoaderPool.CleanupAll();
                Assert.True(prefab == null);
                Assert.True(common.IsDisposed);

                // The repository keeps the manifest it has read, so rewriting the file and
                // cleaning the pool leave the same object in place. Invalidate for that name makes
                // it read the new, empty dependency list, and Invalidate with no name drops every
                // cached manifest.
                var slots = repository.Get("games/slots/base.b");
                Write(persistent, "games/slots/manifest.b", Zip("AssetBundleManifest", "games/slots/base.b:"));
                AssetLoaderPool.CleanupAll();
                Assert.Same(slots, repository.Get("games/slots/base.b"));
                repository.Invalidate("slots");
                Assert.Empty(repository.Get("games/slots/base.b").GetAllDependencies("games/slots/base.b"));
                var hall = repository.Get("hall/ui.b");
                repository.Invalidate();
                Assert.NotSame(hall, repository.Get("hall/ui.b"));
            }
            finally
            {
                AssetBundleLoader.ManifestRepository = null;
            }
        }

        [Fact]
        public void MemoryBundlesBuildSyncAndAsyncAndInstancesAreOwnCopies()
        {
            // One archive serves both memory loaders and, once written to disk, the instanced
            // loader.
            var bytes = Zip("a.txt", "one", "Hero.prefab", "");
            var sync = AssetLoaderPool.Create<MemoryAssetBundleLoader>("mem").SetBytes(bytes).AsSync().FluentStart();
            Assert.Equal("one", sync.AssetBundle.LoadAsset<TextAsset>("a").text);
            // The asynchronous build is not done right after start; it finishes within a few
            // frames with Progress at 1.
            var async = AssetLoaderPool.Create<MemoryAssetBundleLoader>("mem").SetBytes(bytes).AsAsync().FluentStart();
            Assert.False(async.IsDone);
            EngineHost.RunFrame();
            Assert.True(EngineHost.RunUntil(() => async.IsDone, 3));
            Assert.Equal(1f, async.Progress);
            Assert.NotNull(async.AssetBundle.LoadAsset("a"));

            Write(Application.persistentDataPath, "inst/hero.b", bytes);
            // Hands out a clone of the prefab, not the asset itself.
            var instanced = AssetLoaderPool.Create<InstancedAssetLoader>("inst/hero.b/Hero").AsSync().FluentStart();
            var copy = (GameObject)instanced.ResultObject;
            Assert.Equal("Hero(Clone)", copy.name);
            AssetLoaderPool.Put(instanced);
            // Cleanup destroys the clone, which only reads as null after the next frame.
            AssetLoaderPool.CleanupAll();
            EngineHost.RunFrame();
            Assert.True(copy == null);
        }

        [Fact]
        public void PooledGameObjectLoaderTakesInstancesFromThePrefabsPoolAndReturnsThemOnPut()
        {
            Write(Application.persistentDataPath, "pooled/unit.b", Zip("Unit.prefab", ""));
            // Takes an active instance from the prefab's pool.
            var first = AssetLoaderPool.Create<PooledGameObjectLoader>("pooled/unit.b/Unit").AsSync().FluentStart();
            var instance = first.ResultObject;
            Assert.Equal("Unit(Clone)", instance.name);
            Assert.True(instance.activeSelf);
            // Put deactivates the instance and returns it to the pool, so the next loader for the
            // same asset reuses the same object.
            AssetLoaderPool.Put(first);
            Assert.False(instance.activeSelf);

            var second = AssetLoaderPool.Create<PooledGameObjectLoader>("pooled/unit.b/Unit").AsSync().FluentStart();
            Assert.Same(instance, second.ResultObject);
            AssetLoaderPool.Put(second);
            // Cleanup destroys the pooled instances, and this too shows only after a frame.
            AssetLoaderPool.CleanupAll();
            EngineHost.RunFrame();
            Assert.True(instance == null);
        }

        [Fact]
        public void RuntimeAssetLocatorPrefersPersistentData()
        {
            var locator = new RuntimeAssetLocator();
            // With no copy in persistent data the streaming assets path is returned. Once the file
            // exists in persistent data, that path wins.
            Assert.Equal(Application.streamingAssetsPath + "/loc/a.txt", locator.Locate("loc/a.txt"));
            Write(Application.persistentDataPath, "loc/a.txt", new byte[1]);
            Assert.Equal(Application.persistentDataPath + "/loc/a.txt", locator.Locate("loc/a.txt"));
        }

        [Fact]
        public void TracerShowsLiveLoadersInTheEditor()
        {
            // The tracer objects exist only in the editor, so the flag is set for this test and
            // cleared in finally.
            Application.isEditor = true;
            try
            {
                var loader = AssetLoaderPool.Get<BinaryLoader>("trace/a");
                // Loaders appear under Singleton.Root in AssetLoaders, with one node per loader
                // type named with its live count in parentheses. Each loader is a child node
                // carrying an AssetLoaderTracer.
                var typeRoot = Singleton.Root.transform.Find("AssetLoaders").Find("BinaryLoader (1)");
                var tracer = typeRoot.GetChild(0).GetComponent<AssetLoaderTracer>();
                AssetLoaderPool.Get<BinaryLoader>("trace/a");
                // Tracer fields update on the next frame, and the two Gets show as a reference
                // count of 2.
                EngineHost.RunFrame();
                Assert.Equal(("trace/a", 2), (tracer.Uri, tracer.RefCount));

                AssetLoaderPool.Put(loader);
                AssetLoaderPool.Put(loader);
                // Two Puts bring the count to zero, so cleanup disposes the loader. After a frame
                // the type node shows 0 and has no children.
                AssetLoaderPool.CleanupAll();
                EngineHost.RunFrame();
                Assert.Equal("BinaryLoader (0)", typeRoot.name);
                Assert.Equal(0, typeRoot.childCount);
            }
            finally
            {
                Application.isEditor = false;
            }
        }
    }
}
