/*
 * Tests the static parameter table PrmDataBass without any window. xUnit builds a new instance for
 * every test, so the constructor's Init reloads the table each time and no static state carries
 * over. One test checks that every address named in the sources resolves. Another stores, recalls
 * and compares scenes and echoes. The last saves all the current values to a file and loads them
 * back one block group at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace PelbeBex.Tests
{
    // 各テストは PrmDataBass.Init で表を読み直してから始める (static な状態を持ち越さない)
    public class PrmDataBassTests
    {
        public PrmDataBassTests()
        {
            Assert.True(PrmDataBass.Init());
        }

        // 見つからないアドレスは SearchPrm がメッセージボックスを出すので、先に IsDataExist で確かめる
        private static void AssertResolves(int adrs)
        {
            Assert.True(PrmDataBass.IsDataExist(adrs), "no parameter at 0x" + adrs.ToString("X"));
            // The parameter found must carry the address that was asked for, not merely exist.
            Assert.Equal(adrs, PrmDataBass.SearchPrm(adrs).adrs);
        }

        [Fact]
        public void EveryControlTagAndMidiAdrsConstantResolves()
        {
            // The src folder, five levels above the test binaries' folder.
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "src");
            // Collects every four-hex-digit Tag literal in the sources.
            var tags = Directory.GetFiles(src, "*.cs")
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "Tag = \"([0-9A-Fa-f]{4})\"").Cast<Match>())
                .Select(m => Convert.ToInt32(m.Groups[1].Value, 16)).ToList();
            // A known tag must be present, because an empty list, caused by a wrong path or
            // pattern, would pass ForEach without checking anything.
            Assert.Contains(0x6002, tags);
            tags.ForEach(AssertResolves);

            // Block ends, memory areas, the hanamichi detail area (left out on purpose) and the
            // old echo layout (converted on load) are not parameters.
            foreach (FieldInfo f in typeof(MidiAdrs).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (!Regex.IsMatch(f.Name, "_END$|_AREA$|_OFST$|^HANAMICHI_(DETAIL|EQ)|OLD_"))
                {
                    AssertResolves((int)f.GetValue(null));
                }
            }
        }

        [Fact]
        public void SceneStoreRecallAndCompare()
        {
            // 名前の先頭が 0 のユーザーシーンは空なので呼び出せない
            Assert.False(PrmDataBass.SceneEchoChange(9 + 2, false));
            // 0x2020000 is the name of user scene 2, the same scene as index 9 + 2, and it is
            // empty after Init.
            Assert.Equal(PrmDataBass.EMPTY_NAME, PrmDataBass.GetName(0x2020000, 12));

            // SetName の埋めた空白は名前に残らない
            PrmDataBass.SetName("", 0, 12);
            Assert.Equal(PrmDataBass.EMPTY_NAME, PrmDataBass.GetName(0, 12));
            PrmDataBass.SetName("ABC", 0, 12);
            Assert.Equal("ABC", PrmDataBass.GetName(0, 12));
            PrmDataBass.SetCurVal(0x1023, 50);
            // Saves into user slot 2, which the compare and recall calls address as 9 + 2.
            PrmDataBass.SceneEchoSave(2, false);
            Assert.False(PrmDataBass.CheckSceneEchoModify(9 + 2, false));

            PrmDataBass.SetCurVal(0x1023, 60);
            Assert.True(PrmDataBass.CheckSceneEchoModify(9 + 2, false));
            // The recall now succeeds because the saved name "ABC" is not empty, and it brings
            // back 50.
            Assert.True(PrmDataBass.SceneEchoChange(9 + 2, false));
            Assert.Equal(50, PrmDataBass.GetCurVal(0x1023));

            // エコーはシーンとは別に比べる
            PrmDataBass.SetName("E", 0x5000, 8);
            Assert.False(PrmDataBass.CheckSceneEchoModify(9 + 2, false));
            Assert.True(PrmDataBass.CheckSceneEchoModify(9 + 2, true));
        }

        [Fact]
        public void SaveCurrentThenLoadKeepsValues()
        {
            string fname = Path.GetTempFileName();
            try
            {
                PrmDataBass.SetName("ABC", 0, 12);
                PrmDataBass.SetName("ECHO1", 0x5000, 8);
                PrmDataBass.SetCurVal(0x1023, 50);
                PrmDataBass.SetCurVal(0x5221, 7);
                PrmDataBass.SetCurVal(0x6121, 80);
                Assert.True(PrmDataBass.SaveCurrentParam(fname));

                Assert.True(PrmDataBass.Init());
                // Loading only the SCENE group restores 0x1023, while the echo value at 0x5221
                // keeps the 0 that Init left.
                Assert.True(PrmDataBass.LoadParam(fname, PrmDataBass.BLOCK_GROUP.SCENE));
                Assert.Equal(50, PrmDataBass.GetCurVal(0x1023));
                Assert.Equal(0, PrmDataBass.GetCurVal(0x5221));
                Assert.True(PrmDataBass.LoadParam(fname, PrmDataBass.BLOCK_GROUP.ECHO));
                Assert.Equal(7, PrmDataBass.GetCurVal(0x5221));
                Assert.True(PrmDataBass.LoadParam(fname, PrmDataBass.BLOCK_GROUP.SYSTEM));
                Assert.Equal(80, PrmDataBass.GetCurVal(0x6121));

                // TrimEnd drops the padding that the stored names carry.
                Assert.Equal("ABC", PrmDataBass.GetFileBlockName(fname, PrmDataBass.BLOCK_GROUP.SCENE).TrimEnd());
                Assert.Equal("ECHO1", PrmDataBass.GetFileBlockName(fname, PrmDataBass.BLOCK_GROUP.ECHO).TrimEnd());
            }
            finally
            {
                File.Delete(fname);
            }
        }
    }
}
