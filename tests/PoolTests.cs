/*
 * Tests the pooling helpers and the frame timer. The manager keeps one pool per id, each under a
 * child transform named after its prefab, and it grows by one object when empty. The other tests
 * cover a pool that doubles, a fixed-size loop pool that reuses its oldest object, a pool of plain
 * objects with get and put callbacks, and a timer that ticks once or repeatedly. Destruction is
 * checked only after a frame, because Unity destroys objects at the end of the frame.
 */
using Blaze.Framework.Pooling;
using Blaze.Framework.Timers;
using GobalDefinitions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PoolTests
    {
        private sealed class Item : IPoolable
        {
            public int Gets, Puts;
            public void OnGet() { Gets++; }
            public void OnPut() { Puts++; }
        }

        [Fact]
        public void PoolManagerGetsPutsClearsAndDeletesGrowingByOne()
        {
            var manager = GameObjectPoolManager.Instance;
            // Id 7 gets one object made in advance under the "coin" child.
            manager.Create(7, new GameObject("coin"), 1);
            var root = manager.transform.Find("coin");
            Assert.Equal(1, root.childCount);
            var first = manager.Get(7);
            // The advance object serves the first Get; the second Get grows the pool by one.
            var second = manager.Get(7);
            Assert.Equal(2, root.childCount);
            Assert.True(first.activeSelf && second.activeSelf && first != second);

            manager.Put(second);
            // Putting the same object twice stores it only once, so the next two Gets return it
            // and then a new object.
            manager.Put(second);
            Assert.False(second.activeSelf);
            Assert.Same(second, manager.Get(7));
            Assert.NotSame(second, manager.Get(7));
            manager.Put(second);
            manager.Clear(7);
            EngineHost.RunFrame();
            // Clear destroys the idle second but not first, which is still in use; a destroyed
            // object converts to false.
            Assert.False(second);
            Assert.True(first);

            manager.DeletePool(7);
            Assert.Null(manager.Get(7));
            EngineHost.RunFrame();
            // DeletePool also destroys objects still in use and makes Get return null.
            Assert.False(first);

            manager.Create(8, new GameObject("gem"), 1);
            manager.Create(9, new GameObject("star"), 2);
            manager.ClearAll();
            EngineHost.RunFrame();
            // ClearAll empties every pool's root.
            Assert.Equal((0, 0), (manager.transform.Find("gem").childCount, manager.transform.Find("star").childCount));
        }

        [Fact]
        public void GameObjectPoolDoublesByTheObjectsInUse()
        {
            var parent = new GameObject("pools");
            var pool = new GameObjectPool(1, new GameObject("shot"), parent.transform, 1, PoolInflationType.Double, false);
            var root = parent.transform.GetChild(0);
            // Unlike the manager's objects, this pool hands out its objects inactive.
            Assert.False(pool.Get().activeSelf);
            pool.Get();
            Assert.Equal(2, root.childCount);
            pool.Get();
            // Growth doubles the objects in use: 1, then 2, then 4.
            Assert.Equal(4, root.childCount);
        }

        [Fact]
        public void LoopPoolReusesTheOldestAtCapacityAndRecyclesAll()
        {
            var prefab = new GameObject("cell");
            prefab.AddComponent<PoolObject>();
            var pool = new ComponentPool<PoolObject>(new LoopGameObjectPool(prefab, 2));
            var a = pool.Get();
            var b = pool.Get();
            // At capacity 2 the third Get takes back the oldest object, a, which stays active.
            Assert.Same(a, pool.Get());
            Assert.True(a.gameObject.activeSelf);
            IObjectPool untyped = pool;
            untyped.Put(untyped.Get());
            // Through the untyped interface, Get takes back b, the oldest now, and Put deactivates
            // it.
            Assert.False(b.gameObject.activeSelf);

            var loop = new LoopGameObjectPool(prefab, 2);
            var x = loop.Get();
            var y = loop.Get();
            loop.RecycleAll();
            Assert.False(x.activeSelf || y.activeSelf);
            Assert.Same(y, loop.Get());
            // After RecycleAll the objects come back in reverse order, y and then x.
            Assert.Same(x, loop.Get());
        }

        [Fact]
        public void PoolableObjectPoolReusesItemsAndTellsThem()
        {
            var pool = new PoolableObjectPool<Item>();
            var item = pool.Get();
            pool.Put(item);
            Assert.Same(item, pool.Get());
            // OnGet runs on every Get, including the one that created the item, so Gets is 2 and
            // Puts is 1.
            Assert.Equal((2, 1), (item.Gets, item.Puts));
            // With the item still out, the pool creates another.
            Assert.NotSame(item, pool.Get());
        }

        [Fact]
        public void TimerTicksAfterItsIntervalOnlyWhileEnabled()
        {
            var ticks = 0;
            var timer = new Timer(0.25f);
            timer.Tick += (s, e) => ticks++;
            EngineHost.RunFrames(30);
            // A timer that has not been started never ticks.
            Assert.Equal(0, ticks);

            timer.Start();
            EngineHost.RunFrames(14);
            Assert.Equal(0, ticks);
            EngineHost.RunFrames(2);
            // 0.25 s is about 15 frames: no tick after 14 frames, one tick by 16. Without
            // AutoReset the timer then disables itself.
            Assert.Equal(1, ticks);
            Assert.False(timer.Enabled);
            EngineHost.RunFrames(30);
            Assert.Equal(1, ticks);

            timer.AutoReset = true;
            timer.Start();
            EngineHost.RunFrames(16);
            Assert.Equal(2, ticks);
            EngineHost.RunFrames(15);
            // With AutoReset the timer ticks about every 15 frames until Stop.
            Assert.Equal(3, ticks);
            EngineHost.RunFrames(10);
            timer.Stop();
            EngineHost.RunFrames(30);
            Assert.Equal(3, ticks);
        }
    }
}
