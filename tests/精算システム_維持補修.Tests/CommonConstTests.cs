/*
 * Checks that the program's enums, string helpers and decimal helpers agree with the shipped
 * master data. M04 is built lazily by parsing M_04_ComboBoxData INSERTs from the DB_Master SQL
 * scripts. It backs two tests: each listed enum value must name the expected text under its KEY,
 * and no KEY may use CODE -1. The unit-price lookups need AppConfig.Start to have run once in the
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Tests
{
    public class CommonConstTests
    {
        /// <summary>
        /// M_04_ComboBoxData rows (KEY, CODE) → NAME, read from the master script(s) under src/DB.
        /// </summary>
        private static readonly Lazy<Dictionary<(string, int), string>> M04 = new Lazy<Dictionary<(string, int), string>>(() =>
        {
            // Walks up from the test binary's folder to the first ancestor that holds src/DB; if
            // none does, dir ends null and the lazy load throws.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "src", "DB"))) dir = dir.Parent;
            var rows = new Dictionary<(string, int), string>();
            // Matches only single-line INSERTs whose VALUES are a number, a quoted KEY, an integer
            // CODE that may be negative, and a quoted NAME; the leading number is ignored.
            var re = new Regex(@"INSERT INTO \[M_04_ComboBoxData\] \([^)]*\) VALUES \(\d+, '([^']*)', (-?\d+), '([^']*)'");
            // Every matching script is read, and Dictionary.Add throws on a repeated (KEY, CODE),
            // so a duplicate within or across files fails the load itself.
            foreach (var file in Directory.GetFiles(Path.Combine(dir.FullName, "src", "DB"), "DB_Master*.sql"))
                foreach (Match m in re.Matches(File.ReadAllText(file)))
                    rows.Add((m.Groups[1].Value, int.Parse(m.Groups[2].Value)), m.Groups[3].Value);
            return rows;
        });

        /// <summary>
        /// Each row is a KEY, an enum value cast to int, and the text M04 must hold for that pair;
        /// e.g. C048 with 桝の種類.鉄蓋ます must map to L35.
        /// </summary>
        public static IEnumerable<object[]> 画面が読むコンボの値 => new[]
        {
            new object[] { "C002", (int)積込み.機械破砕_機械積込, "機械 他" },
            new object[] { "C003", (int)桝_路面状況.セットバック舗装, "セットバック舗装" },
            new object[] { "C004", (int)取付管_路面状況.植栽ブロック, "植栽ブロック" },
            new object[] { "C004", (int)本管_路面状況.特殊堀, "特殊堀" },
            new object[] { "C004", (int)路面状況.車道舗装, "舗装(車)" },
            new object[] { "C007", (int)施工区分.夜間, "夜間" },
            new object[] { "C008", (int)発生土処分方法.仮置, "仮置" },
            new object[] { "C010", (int)復旧タイプ.仮_本, "仮復旧+本復旧" },
            new object[] { "C010", (int)Const.復旧タイプContent.B0, "即日復旧" },
            new object[] { "C019", (int)L形こわし.あり, "あり" },
            new object[] { "C022", (int)本管_街渠_特殊堀タイプ.特殊堀あり, "特殊堀あり" },
            new object[] { "C022", (int)特殊堀かどうか.通常, "特殊堀なし" },
            new object[] { "C031", (int)関連補修工事.タイプ_150X120X600, "境界ブロック 150X120X600" },
            new object[] { "C032", (int)単価区分.本復旧単独, "本復旧単独" },
            new object[] { "C034", (int)本管_基礎工タイプ.遮断砂, "遮断砂" },
            new object[] { "C036", (int)桝蓋.鉄蓋T25, "鉄蓋(T-25)" },
            new object[] { "C040", (int)人孔_モルタル型枠.小型構造物_残置しない, "小型構造物(残置しない)" },
            new object[] { "C047", (int)舗装_復旧方法.完全復旧, "完全復旧" },
            new object[] { "C048", (int)桝の種類.鉄蓋ます, "L35" },
        };

        [Theory]
        [MemberData(nameof(画面が読むコンボの値))]
        public void 列挙値はM04のコードでその名称を指す(string key, int code, string name)
        {
            Assert.True(M04.Value.TryGetValue((key, code), out var actual), $"{key} CODE {code} がない");
            Assert.Equal(name, actual);
        }

        [Fact]
        public void M04のコードは同じキーで重複せず空白行のマイナス1を使わない()
        {
            // ListConvertToDic adds {-1, ""} itself and builds a Dictionary per KEY.
            Assert.NotEmpty(M04.Value);
            // A master row with CODE -1 would clash with the blank entry added at run time.
            Assert.DoesNotContain(M04.Value.Keys, k => k.Item2 == -1);
        }

        [Fact]
        public void Fは書式に値を埋める()
        {
            // The last argument checks that 0.2m is rendered as 0.200, with three decimals, inside
            // the full-width template.
            Assert.Equal("0.500×(0.600－0.200)＝0.200", "{0}×({1}－{2})＝{3}".F("0.500", "0.600", "0.200", 0.2m.ConvertTo3DP_Str_計算用()));
        }

        [Theory]
        [InlineData("体積計算", 1.2345, 2, 2.469)]
        [InlineData("延長計算", 1.23456, 2, 2.469)]
        [InlineData("合算", 1.0006, 0.0007, 1.001)]
        public void 計算は小数第4位以下を切り捨てる(string 計算, double a, double b, double expected)
        {
            // InlineData cannot hold decimals, so doubles are converted first; each expected value
            // has at most three decimals, so a leftover fourth-place digit fails the equality.
            decimal x = (decimal)a, y = (decimal)b;
            // Any 計算 text other than the two names falls through to 合算.
            decimal actual = 計算 == "体積計算" ? x.体積計算(y) : 計算 == "延長計算" ? x.延長計算(y) : x.合算(y);
            Assert.Equal((decimal)expected, actual);
        }

        [Fact]
        public void 単価名称とCIVILコードを単価マスタから引き無ければ単価なし()
        {
            // A non-null DBDirPath is taken to mean Start already ran in this process, so it is
            // not run again.
            if (AppConfig.DBDirPath == null) AppConfig.Start();

            // A CIVIL code gives its name and an A code gives its CIVIL code, but an A code has no
            // name of its own and yields an empty string; null for a name and an unknown code for
            // a CIVIL lookup both give 単価なし.
            Assert.Equal("交通誘導警備員交通誘導警備員A", "CIVIL-02-001".単価名称の取得());
            Assert.Equal("CIVIL-02-001", "A02-001".CIVILコードの取得());
            Assert.Equal(string.Empty, "A02-001".単価名称の取得());
            Assert.Equal("単価なし", ((string)null).単価名称の取得());
            Assert.Equal("単価なし", "Z99-999".CIVILコードの取得());
        }
    }
}
