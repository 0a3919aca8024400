/*
 * Tests for the data helpers: the keyword filter, the InStream writer and OutStream reader with
 * their pool, tagged EProto streams, platform conversions and zlib decompression, the two batch
 * zip extractors, text forms of Unity value types, and small string and component extensions.
 * Writers produce bytes that the matching readers consume in the same order, so a change to the
 * order or width of any write has to be matched on the read side.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Blaze.Framework;
using Blaze.Framework.LuaExtensions;
using Blaze.Framework.Sensitives;
using Blaze.Framework.Serialization;
using DG.Tweening;
using EProto;
using Fenralia.Platform;
using Fenralia.Platform.Core;
using InOutStream;
using Ionic.Zip;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DataTests
    {
        [Fact]
        public void WordFilterFindsAndMasksKeywords()
        {
            // Overlapping keywords test the matching: the longest word at a position wins, so
            // "abc" beats "ab", and a shorter word is still found where it stands alone.
            WordFilter.Init(new[] { "ab", "abc", "bad", "kill", "killing", "笨蛋", "笨蛋大王" });
            Assert.True(WordFilter.Find("xabcx bad ab", out var words));
            // Matches come back in text order. Replace masks each match with one asterisk per
            // character.
            Assert.Equal(new[] { "abc", "bad", "ab" }, words);
            Assert.Equal("x*** *** **", WordFilter.Replace("xabc bad ab"));
            // The callback receives the text, offset and length of each match, and its return
            // value replaces the whole match, so "bad" becomes a single "#".
            Assert.Equal("x# y#", WordFilter.Replace("xbad yab", (text, offset, length) => "#"));
            Assert.False(WordFilter.Find("clean", out words));
            // "killin" is not in the list but "kill" is, so only its four letters are masked,
            // while "killing" is masked whole.
            Assert.Equal("they were ****in it, *******", WordFilter.Replace("they were killin it, killing"));
            // "笨蛋大叔" matches only the shorter "笨蛋", because the longer listed word fails at its
            // last character.
            Assert.True(WordFilter.Find("笨蛋大叔", out words));
            Assert.Equal(new[] { "笨蛋" }, words);
        }

        [Fact]
        public void InOutStreamsRoundTripNumbersAndBothEncodings()
        {
            var input = new InStream();
            input.WriteInt(-5);
            input.WriteUInt(0xAABBCCDD);
            input.WriteShort(-2);
            input.WriteLong(-1234567890123L);
            input.WriteBoolean(true);
            input.WriteFloat(1.5f);
            // WriteString and WriteUtf8 are separate encodings of the same text, and each must be
            // read back with its own method.
            input.WriteString("大厅");
            input.WriteUtf8("大厅");
            // ChangeShort overwrites a value already written. Offset 8 follows the 4-byte int and
            // the 4-byte uint, which is where the short -2 sits, so it reads back as 7.
            input.ChangeShort(8, 7);

            var output = new OutStream(input.ToArray());
            Assert.Equal(-5, output.ReadInt());
            Assert.Equal(0xAABBCCDD, output.ReadUInt());
            Assert.Equal(7, output.ReadShort());
            Assert.Equal(-1234567890123L, output.ReadLong());
            Assert.True(output.ReadBoolean());
            Assert.Equal(1.5f, output.ReadFloat());
            Assert.Equal("大厅", output.ReadString());
            Assert.Equal("大厅", output.ReadUtf8());
            // After all reads the reader's position equals the writer's length, so no extra bytes
            // were written.
            Assert.Equal(input.Length, output.GetPos());
        }

        [Fact]
        public void EProtoStreamsRoundTripTaggedValues()
        {
            // Tagged writes put a one-byte tag before the value: tag 1 is followed by a byte 4 and
            // then the int 42.
            var input = new EProtoInStream();
            input.WriteIntWithTag(42, 1);
            input.WriteStringWithTag("大厅", 2);
            input.WriteVarSize(300);
            input.WriteIntArray(new[] { 1, 2 }, 3);

            // The reader is built straight from the writer, not from a byte array.
            var output = new EProtoOutStream(input);
            Assert.Equal(1, output.ReadByte());
            Assert.Equal(4, output.ReadByte());
            Assert.Equal(42, output.ReadInt());
            Assert.Equal(2, output.ReadByte());
            Assert.Equal("大厅", output.ReadString());
            // WriteVarSize writes no tag, so the byte after it is the array's tag 3.
            Assert.Equal(300, output.ReadVarSize());
            Assert.Equal(3, output.ReadByte());
        }

        [Fact]
        public void InOutStreamPoolReusesReturnedStreams()
        {
            // The pool hands a returned stream out again with its position reset to zero.
            var stream = InOutStreamPool.GetInStream();
            stream.WriteInt(1);
            InOutStreamPool.PutInStream(stream);
            Assert.Same(stream, InOutStreamPool.GetInStream());
            Assert.Equal(0, stream.Position);
            InOutStreamPool.PutInStream(stream);
            // Clear drops the pooled streams, so the next request gets a new instance.
            InOutStreamPool.Clear();
            Assert.NotSame(stream, InOutStreamPool.GetInStream());
        }

        [Fact]
        public void PlatformUtilityConvertsAndDecompresses()
        {
            var at = new DateTime(2020, 1, 1, 8, 0, 0);
            // ConvertToTimestamp and ParseTimestamp must be inverses for this local time.
            Assert.Equal(1577836800L, Utility.ConvertToTimestamp(at));
            Assert.Equal(at, Utility.ParseTimestamp(1577836800L));
            // Md5 returns lowercase hex; this is the standard digest of "abc".
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utility.Md5("abc", Encoding.UTF8));
            // Each byte of the uint, from highest to lowest, becomes one dotted part.
            Assert.Equal("192.168.1.2", Utility.ParseIp(0xC0A80102));
            // Both the emoji outside the basic plane and the heart with its variation selector are
            // removed.
            Assert.Equal("ab", Utility.StripEmojiCharacters("a\U0001F600b\u2764\uFE0F"));
            // Two hex digits make one character, the zero byte does not appear in the result, and
            // a non-hex digit makes parsing fail.
            Assert.True(Utility.TryParseHexToString("41420043", out var hex));
            Assert.Equal("AB", hex);
            Assert.False(Utility.TryParseHexToString("4G", out hex));

            // The test writes the uncompressed length as an int before the zlib data, which is the
            // layout ZlibDecompress reads.
            var body = Encoding.UTF8.GetBytes("hello hello hello");
            var input = new InStream();
            input.WriteInt(body.Length);
            var packed = Ionic.Zlib.ZlibStream.CompressBuffer(body);
            input.Write(packed, 0, packed.Length);
            var output = Utility.ZlibDecompress(input);
            Assert.Equal(body, output.ToArray());
        }

        [Fact]
        public void BatchZipExtractorsExtractEveryArchive()
        {
            // Both extractor types read the same archive into separate folders, so neither can see
            // the other's output.
            var dir = Path.Combine(TestEnvironment.Root, "zips");
            Directory.CreateDirectory(dir);
            var zipPath = Path.Combine(dir, "a.zip");
            using (var zip = new ZipFile())
            {
                zip.AddEntry("one.txt", "1");
                zip.AddEntry("sub/two.txt", "2");
                zip.Save(zipPath);
            }

            var blaze = new Blaze.Utilities.BatchZipExtractor();
            blaze.Add(zipPath, Path.Combine(dir, "blaze"));
            blaze.Start();
            var hall = new Fenralia.Hall.Utilities.BatchZipExtractor();
            hall.Add(zipPath, Path.Combine(dir, "hall"));
            hall.Start();
            // Extraction runs in the background; the test waits up to ten seconds for both to
            // finish.
            SpinWait.SpinUntil(() => blaze.IsDone && hall.IsDone, 10000);

            Assert.Null(blaze.LastError);
            // Progress reaches 1 once every archive is done, and entries in subfolders keep their
            // paths.
            Assert.Equal((1f, 1f), (blaze.Progress, hall.Progress));
            Assert.Equal("2", File.ReadAllText(Path.Combine(dir, "blaze", "sub", "two.txt")));
            Assert.Equal("1", File.ReadAllText(Path.Combine(dir, "hall", "one.txt")));
            // Add fails at once for a missing archive instead of waiting for Start.
            Assert.ThrowsAny<Exception>(() => hall.Add(Path.Combine(dir, "missing.zip"), dir));

            // The second archive's folder is a file: Progress keeps the first archive's share.
            var failing = new Blaze.Utilities.BatchZipExtractor();
            failing.Add(zipPath, Path.Combine(dir, "first"));
            failing.Add(zipPath, zipPath);
            failing.Start();
            SpinWait.SpinUntil(() => failing.IsDone, 10000);
            Assert.NotNull(failing.LastError);
            // With two archives each counts for half, so one success and one failure leaves 0.5
            // with LastError set.
            Assert.Equal(0.5f, failing.Progress);
        }

        [Fact]
        public void DataConverterRoundTripsItsTextForms()
        {
            // Each converter parses comma-separated numbers, and GetString writes them back
            // comma-separated.
            Assert.Equal("1,2,3,4", DataConverter.GetString(DataConverter.GetColor32("1,2,3,4")));
            Assert.Equal("1.5,2,3,4", DataConverter.GetString(DataConverter.GetRect("1.5,2,3,4")));
            Assert.Equal("1,2,3", DataConverter.GetString(DataConverter.GetVector3("1,2,3")));
            // An empty string yields the zero vector instead of throwing.
            Assert.Equal("0,0", DataConverter.GetString(DataConverter.GetVector2("")));
            // Too few parts throws IndexOutOfRangeException instead of filling in defaults.
            Assert.Throws<IndexOutOfRangeException>(() => DataConverter.GetColor32("1,2"));

            var culture = CultureInfo.CurrentCulture;
            // Under a culture with comma decimals the output must still use dots, so parsing and
            // formatting must not depend on the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("1.5,2,0.25", DataConverter.GetString(DataConverter.GetVector3("1.5,2,0.25")));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LuaStringHelpersAndSmallExtensions()
        {
            // GetByteCount counts UTF-8 bytes: one for "a" and three for "中".
            Assert.Equal(3, StringUtility.GetByteCount("a中"));
            // A null source yields false instead of throwing.
            Assert.False(StringUtility.Contains(null, "a"));
            Assert.True(StringUtility.RegexMatch("^a.c$", "abc"));
            Assert.Equal("bc", StringUtility.Substring("abc", 1));

            var camera = new GameObject("camera").AddComponent<Camera>();
            // Starting from an empty mask, adding layers 3 and 5 and then removing 3 leaves only
            // bit 5 set.
            camera.cullingMask = 0;
            camera.AddCullingMask(3);
            camera.AddCullingMask(5);
            camera.RemoveCullingMask(3);
            Assert.Equal(1 << 5, camera.cullingMask);
            Assert.True(camera.IsSameOrSubclassOf<Behaviour>());
            Assert.False(camera.IsSameOrSubclassOf<Transform>());
            // IsNull follows Unity's check for destroyed objects: after DestroyImmediate the
            // reference is still held but reports null.
            Assert.False(camera.IsNull());
            UnityEngine.Object.DestroyImmediate(camera.gameObject);
            Assert.True(camera.IsNull());

            // AnimationCurveAsset converts implicitly to and from AnimationCurve; the linear curve
            // from (0,0) to (2,4) gives 2 at time 1.
            AnimationCurveAsset asset = AnimationCurve.Linear(0, 0, 2, 4);
            Assert.Equal(2f, ((AnimationCurve)asset).Evaluate(1f));
        }
    }
}
