/*
 * Checks how C# types reach Lua code through the XLua bindings, both through generated wraps and
 * through reflection for types without one. Each test gets a fresh LuaEnv, since xUnit builds a
 * new instance of the class for every test and calls Dispose after it. DoString returns its values
 * as an object array, with Lua integers as long and other numbers as double. Errors are checked in
 * both directions: wrong arguments and C# exceptions surface as LuaException, and so do Lua errors
 * raised inside a delegate.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Blaze.Framework.LuaExtensions;
using Blaze.Framework.Loaders;
using EProto;
using Fenralia.Platform.Core.Protocols;
using UnityEngine;
using XLua;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class LuaBindingTests : IDisposable
    {
        private readonly LuaEnv mEnv = new LuaEnv();

        public void Dispose()
        {
            mEnv.Dispose();
        }

        [Fact]
        public void InStreamWritesFromLuaAndOutStreamReadsBackByReflection()
        {
            var results = mEnv.DoString(@"
                local s = CS.InOutStream.InStream()
                s:WriteInt(-5)
                s:WriteUtf8('héllo')
                s:WriteShort(40000)
                local o = CS.InOutStream.OutStream(s:ToArray())
                return o:ReadInt(), o:ReadUtf8(), o:ReadShort()");
            // The short written as 40000 reads back as 40000 - 65536 = -25536, and the UTF-8
            // string with an accented letter survives the round trip.
            Assert.Equal(new object[] { -5L, "héllo", -25536L }, results);
        }

        [Fact]
        public void EProtoInStreamTakesLuaTablesAsLists()
        {
            // The Lua table { 1, 2, 300 } is accepted where WriteIntList takes a list.
            var stream = (EProtoInStream)mEnv.DoString("local e = CS.EProto.EProtoInStream() e:WriteIntWithTag(-7, 1) e:WriteIntList({ 1, 2, 300 }, 2) return e")[0];
            var reader = new EProtoOutStream(stream.ToArray());
            // After the tagged int and the list's tag 2, the variable size in front of the list is
            // read and ignored before the list itself.
            Assert.Equal((1, 4, -7, 2), (reader.ReadByte(), reader.ReadByte(), reader.ReadInt(), reader.ReadByte()));
            reader.ReadVarSize();
            var list = new List<int>();
            reader.ReadIntList(ref list);
            Assert.Equal(new[] { 1, 2, 300 }, list);
        }

        [Fact]
        public void PacketHeadStructWritesBackAndMakeBytesIsStatic()
        {
            // The struct is reached through its wrap, and field writes change the value held by h.
            // Init resets _len to 0, while len and method keep the values read before it.
            var results = mEnv.DoString(@"
                local H = CS.Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2
                local h = H()
                h._len = 9
                h._method = 259
                local len, method = h._len, h._method
                h:Init()
                return len, method, h._len, H.MakeBytes(6, 300, 'ab'):byte(1, -1)");
            // _method reads back as 3, the low byte of 259, and MakeBytes given 300 from Lua
            // matches the C# call given 44, the low byte of 300. MakeBytes is called on the type,
            // not on h, and :byte(1, -1) returns every byte of the result.
            var expected = new List<object> { 9L, 3L, 0L };
            foreach (var b in NetHead.stPacketHead2.MakeBytes(6, 44, Encoding.ASCII.GetBytes("ab"))) expected.Add((long)b);
            Assert.Equal(expected.ToArray(), results);
        }

        [Fact]
        public void LoaderPushedFromCSharpReachesWrappedAndReflectedMembers()
        {
            BinaryLoader.Redirector = (string path, out byte[] bytes) =>
            {
                bytes = Encoding.UTF8.GetBytes("data of " + path);
                return true;
            };
            try
            {
                // The loader is made by hand, with CreateFromPool setting its URI, and handed to
                // Lua as a global.
                var loader = new BinaryLoader();
                loader.CreateFromPool("lua/loader");
                mEnv.Global.Set("loader", loader);
                // '+' adds a disposing handler; any other operator is rejected, and pcall catches
                // that as the sixth result. The byte arrays in Result and Bytes arrive in Lua as
                // strings.
                var results = mEnv.DoString(@"
                    local Mode = CS.Blaze.Framework.Loaders.LoadAssetMode
                    local finished, disposed
                    loader.Mode = Mode.Sync
                    loader:Disposing('+', function(l) disposed = l.Uri end)
                    loader:OnFinish(function(l) finished = l.Result end):FluentStart()
                    local ok, wrong = pcall(loader.Disposing, loader, '*', print)
                    loader:Dispose()
                    return loader.IsOk, loader.Mode == Mode.Sync, finished, loader.Bytes, disposed, wrong");
                Assert.Equal(new object[] { true, true, "data of lua/loader", "data of lua/loader", "lua/loader" }, results[..5]);
                Assert.Contains("invalid arguments to Blaze.Framework.Loaders.AssetLoaderBase.Disposing!", (string)results[5]);
            }
            finally
            {
                BinaryLoader.Redirector = null;
            }
        }

        [Fact]
        public void UnwrappedObjectsReachTheirMembersByReflection()
        {
            // GameObject and Vector2 are reached by reflection. Assigning v.x changes the local
            // copy, so v.x + v.y = 5 + 2 = 7, returned as a double.
            var results = mEnv.DoString(@"
                local go = CS.UnityEngine.GameObject('lua')
                go.name = go.name .. '!'
                go:SetActive(false)
                local v = CS.UnityEngine.Vector2(1, 2)
                v.x = 5
                local ok, e = pcall(function() go.missing = 1 end)
                return go, go.activeSelf, v.x + v.y, e");
            var go = (GameObject)results[0];
            Assert.Equal("lua!", go.name);
            Assert.Equal(new object[] { false, 7.0 }, results[1..3]);
            Assert.Contains("no writable member missing", (string)results[3]);
            Object.DestroyImmediate(go);
        }

        [Fact]
        public void ErrorsCrossBothWays()
        {
            // A constructor given arguments that match no overload raises an error naming the
            // type.
            var wrong = Assert.Throws<LuaException>(() => mEnv.DoString("CS.InOutStream.InStream('x')"));
            Assert.Contains("invalid arguments to InOutStream.InStream constructor!", wrong.Message);
            // WriteInt is called with a dot instead of a colon, and the resulting C#
            // NullReferenceException reaches the caller inside a LuaException.
            var thrown = Assert.Throws<LuaException>(() => mEnv.DoString("CS.InOutStream.InStream().WriteInt(5)"));
            Assert.Contains("c# exception:System.NullReferenceException", thrown.Message);
            Assert.Contains("boom", Assert.Throws<LuaException>(() => mEnv.DoString("error('boom')")).Message);
            mEnv.DoString("function fail() error('from a delegate') end");
            // A Lua function taken as a C# Action raises a LuaException when invoked.
            var action = mEnv.Global.Get<Action>("fail");
            Assert.Contains("from a delegate", Assert.Throws<LuaException>(action).Message);
        }

        [Fact]
        public void UnityEventHelperForwardsFrameAndApplicationEvents()
        {
            // Maps each event to a function that appends a line to the global calls list.
            var table = (LuaTable)mEnv.DoString(@"
                calls = {}
                local function log(...) calls[#calls + 1] = table.concat({ ... }, ' ') end
                return {
                    Update = function(dt, unscaled) log('Update', dt, unscaled) end,
                    LateUpdate = function() log('LateUpdate') end,
                    FixedUpdate = function(dt) log('FixedUpdate', dt) end,
                    OnApplicationFocus = function(focus) log('Focus', tostring(focus)) end,
                    OnApplicationPause = function(pause) log('Pause', tostring(pause)) end,
                    OnApplicationQuit = function() log('Quit') end,
                }")[0];
            var go = new GameObject("events");
            var helper = go.AddComponent<UnityEventHelper>();
            helper.Initialize(table);
            // With frame time and time scale at 0.5, the log shows Update getting 0.25 scaled and
            // 0.5 unscaled, and FixedUpdate 0.5. Both values are restored in finally because other
            // tests rely on them.
            var (frameTime, timeScale) = (EngineHost.FrameTime, Time.timeScale);
            (EngineHost.FrameTime, Time.timeScale) = (0.5f, 0.5f);
            try
            {
                EngineHost.RunFrame();
            }
            finally
            {
                (EngineHost.FrameTime, Time.timeScale) = (frameTime, timeScale);
            }
            // The application messages go to the helper alone: broadcast, they would shut the engine down.
            void Send(string message, params object[] args) => typeof(UnityEventHelper).GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(helper, args);
            Send("OnApplicationFocus", true);
            Send("OnApplicationPause", false);
            Send("OnApplicationQuit");
            // After Initialize with an empty table, Update and LateUpdate add nothing, so
            // functions missing from the table are skipped.
            helper.Initialize((LuaTable)mEnv.DoString("return {}")[0]);
            Send("Update");
            Send("LateUpdate");
            Object.DestroyImmediate(go);
            // Within one frame FixedUpdate runs before Update, and Update before LateUpdate.
            var calls = mEnv.DoString("return table.concat(calls, ', ')")[0];
            Assert.Equal("FixedUpdate 0.5, Update 0.25 0.5, LateUpdate, Focus true, Pause false, Quit", calls);
        }

        [Fact]
        public void TextAndWebBrowserThroughTheirWraps()
        {
            var go = new GameObject("ui");
            // The text and browser components are set as globals so that the Lua code reaches them
            // through their wraps.
            mEnv.Global.Set("text", go.AddComponent<TMPro.TMP_Text>());
            var browser = go.AddComponent<Blaze.Plugin.WebBrowser>();
            mEnv.Global.Set("browser", browser);
            // DONumberScroll counts from 0 to 10 over 0.5 seconds, writing each value to the text
            // through the formatter. The OnJs handler set from Lua is called back by CallFromJs.
            mEnv.DoString(@"
                text.text = 'start'
                tween = text:DONumberScroll(function(v) return 'n' .. math.floor(v) end, 0, 10, 0.5)
                browser:AddCustomHeader('k', 'v')
                browser.OnJs = function(message) fromJs = message end
                browser:EvaluateJs('go()')
                browser:CallFromJs('hi')");
            Assert.Equal("start", mEnv.DoString("return text.text")[0]);
            // TMP_Text cannot be constructed from Lua.
            Assert.Throws<LuaException>(() => mEnv.DoString("CS.TMPro.TMP_Text()"));
            mEnv.DoString("text.margin = CS.UnityEngine.Vector4(1, 2, 3, 4)");
            var margin = go.GetComponent<TMPro.TMP_Text>().margin;
            Assert.Equal(new[] { 1f, 2f, 3f, 4f }, new[] { margin.x, margin.y, margin.z, margin.w });
            // Vector4 components come back as doubles, and text.bounds reaches a nested struct
            // member.
            Assert.Equal(new object[] { 1d, 2d, 3d, 4d, "number" }, mEnv.DoString("local m = text.margin return m.x, m.y, m.z, m.w, type(text.bounds.size.x)"));
            // Forty frames outlast the 0.5 second scroll, so the text ends on n10.
            EngineHost.RunFrames(40);
            Assert.Equal(new object[] { "n10", "v", "hi" }, mEnv.DoString("return text.text, browser:GetCustomHeaderValue('k'), fromJs"));
            // EvaluateJs is recorded as a device request together with its script.
            Assert.Contains("evaluateJS(go())", Device.Requests);
            Object.DestroyImmediate(go);
        }

        [Fact]
        public void NetworkConstantsAndTheFilterThroughTheirWraps()
        {
            // A packet head for a 4-byte body, followed by the int 77.
            var packet = new List<byte>(NetHead.stPacketHead2.MakeBytes(4, 0));
            packet.AddRange(BitConverter.GetBytes(77));
            // Builds a fresh buffer list holding the whole packet on every call from the Lua loop.
            mEnv.Global.Set("makeList", new Func<SuperSocket.ProtoBase.BufferList>(() =>
            {
                var list = new SuperSocket.ProtoBase.BufferList();
                list.Add(new ArraySegment<byte>(packet.ToArray()));
                return list;
            }));
            // The filter is called until it returns a package or leaves nothing unread. The enum
            // converts both from its name and from the number 2, and the package stream yields 77.
            var results = mEnv.DoString(@"
                local P = CS.Fenralia.Platform.Core.Protocols
                local E = P.NetConstant.eSpPack
                local f = P.DynamicHeaderReceiveFilter()
                local package, rest
                repeat package, rest = f:Filter(makeList:Invoke()) until package ~= nil or rest == 0
                return P.NetConstant.PACKHEAD, E.__CastFrom('eSP_ReqClose') == E.eSP_ReqClose,
                    E.__CastFrom(2) == E.eSP_ReqClose, package.Stream:ReadInt()");
            Assert.Equal(new object[] { (long)NetConstant.PACKHEAD, true, true, 77L }, results);
            // An unknown name given to __CastFrom raises an error naming the enum.
            Assert.Contains("invalid string for Fenralia.Platform.Core.Protocols.NetConstant.eSpPack!", Assert.Throws<LuaException>(() => mEnv.DoString("CS.Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.__CastFrom('none')")).Message);
        }
    }
}
