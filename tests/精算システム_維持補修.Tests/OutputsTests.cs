using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.工事情報;
using 精算システム_維持補修.Service.添付ファイル作成;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// The outputs of a saved 工事 (帳票出力 menu and the 工事情報 prints): each fills its template from
    /// Def\出力帳票 into the project folder; the cells are read back with EPPlus.
    /// The 工事 holds one 内面被覆 item (no calculation needed): staff A, 緊急・昼, 2 for 本管形成 and 1 for
    /// 本管止水 (CIVIL-02-001), and lining material 150, 緊昼 1 and 迅夜 2 (CIVIL-03-087).
    /// </summary>
    public partial class OutputsTests
    {
        private const string 工事名 = "出力テスト";

        public OutputsTests()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            DataStore.データ初期化();
            AppConfig.工事名 = 工事名;
            Directory.CreateDirectory(Path(""));

            var 工事情報 = DataStore.工事情報_保存データ呼出();
            工事情報.維補第号 = "12";
            工事情報.施工場所1 = "千代田区";
            工事情報.施工場所2 = "丸の内";
            工事情報.施工会社名 = "テスト建設";
            工事情報.工期_着手_令和年 = "7";
            工事情報.工期_着手_月 = "5";
            工事情報.工期_着手_日 = "1";
            工事情報.工期_完了_令和年 = "7";
            工事情報.工期_完了_月 = "6";
            工事情報.工期_完了_日 = "30";
            DataStore.工事情報_保存(工事情報);

            DataStore.入力情報_追加(new 入力ListViewModel
            {
                計算タイプ = CommonConst.計算タイプ.内面被覆,
                タイトル = "内面被覆1",
                内面被覆入力 = new 内面被覆入力ViewModel
                {
                    内面被覆入力DataModel = new List<内面被覆入力DataModel>
                    {
                        new 内面被覆入力DataModel
                        {
                            形成_保安要員A_緊急_昼 = "2",
                            止水_保安要員A_緊急_昼 = "1",
                            取付_内面被覆材150_緊急_昼 = "1",
                            取付_内面被覆材150_迅速_夜 = "2",
                        }
                    }
                }
            });
        }

        private static string Path(string name) => AppConfig.DataDirPath + 工事名 + @"\" + name;

        private static string 単価コード(string civil) => CacheDataStore.単価List.Single(a => a.CIVILコード == civil).単価コード;

        private static ExcelPackage Open(string name)
        {
            Assert.True(File.Exists(Path(name)), name);
            return new ExcelPackage(new FileInfo(Path(name)));
        }

        /// <summary>
        /// 計算表: a 計算書/計算諸元 pair per screen; each row is two lines (工種/形状), 区分 shows
        /// 単価区分+施工区分 (or the 内面被覆 区分 label), 場所 the 工法, and K the total per unit price.
        /// </summary>
        [Fact]
        public void 計算表は画面ごとに計算書と単価ごとの合計を出す()
        {
            new 計算表出力Service().Export();

            using (var p = Open("維補_計算表.xlsx"))
            {
                Assert.Equal(new[] { "計算書1", "計算諸元1" }, p.Workbook.Worksheets.Select(a => a.Name));
                var s = p.Workbook.Worksheets["計算書1"];
                Assert.Equal("内面被覆1", s.Cells["A1"].Text);
                // 保安要員: one row per 工法, its own quantity
                Assert.Equal(単価コード("CIVIL-02-001"), s.Cells["A3"].Text);
                Assert.Equal("本管形成工法", s.Cells["D3"].Text);
                Assert.Equal("2", s.Cells["G3"].Text);
                Assert.Equal("本管止水工法", s.Cells["D5"].Text);
                Assert.Equal("1", s.Cells["G5"].Text);
                Assert.Equal(3m, decimal.Parse(s.Cells["K3"].Text));
                // 材料: one row per 区分 (緊昼, 迅夜) with that 区分's quantity and total
                Assert.Equal(単価コード("CIVIL-03-087"), s.Cells["A7"].Text);
                Assert.Equal("緊昼", s.Cells["B7"].Text);
                Assert.Equal("1", s.Cells["G7"].Text);
                Assert.Equal("迅夜", s.Cells["B9"].Text);
                Assert.Equal("2", s.Cells["G9"].Text);
                Assert.Equal(1m, decimal.Parse(s.Cells["K7"].Text));
                Assert.Equal(2m, decimal.Parse(s.Cells["K9"].Text));
                Assert.Null(s.Cells["A11"].Value);
            }
        }

        /// <summary>
        /// 集計表作成 screen: the 清算値 typed into the grid is registered (DataStore) and printed in the
        /// 清算値 column, after the one page column and the 合計.
        /// </summary>
        [Fact]
        public void 集計表は画面で入れた清算値と備考を登録して出力する()
        {
            using (var form = new Form集計表作成())
            {
                var grid = (DataGridView)form.Controls.Find("dgv集計表", true).Single();
                Assert.Equal(2, grid.Rows.Count);
                grid.Rows[0].Cells["清算値"].Value = "5";
                grid.Rows[0].Cells["備考"].Value = "写真あり";

                typeof(Form集計表作成).GetMethod("bt出力_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }

            var 修正 = DataStore.集計表集計Listデータ呼出().Single(a => a.CIVILコード == "CIVIL-02-001");
            Assert.Equal("5", 修正.清算値);
            using (var p = Open("維補_集計表.xlsx"))
            {
                var s = p.Workbook.Worksheets.First();
                Assert.Contains("維補 第12号 千代田区", s.Cells["A1"].Text);
                Assert.Equal("内面被覆1", s.Cells["E2"].Text);
                Assert.Equal(単価コード("CIVIL-02-001"), s.Cells["A3"].Text);
                Assert.Equal("3", s.Cells["E3"].Text);
                Assert.Equal("5", s.Cells["G3"].Text);
                Assert.Equal("写真あり", s.Cells["H3"].Text);
                Assert.Equal(単価コード("CIVIL-03-087"), s.Cells["A5"].Text);
            }
        }

        /// <summary>
        /// 完了届・内訳書: cover page count and dates, the unchecked marks removed (the checked one kept),
        /// one 内訳書 page (the other five deleted) with the items, their amount and the totals.
        /// </summary>
        [Fact]
        public void 完了届内訳書は表紙と内訳の頁を出す()
        {
            DataStore.工事情報_保存データ呼出().完了届一行目項目チェック3 = true;

            new 完了届内訳書出力Service().Export();

            using (var p = Open("維補_完了届_内訳書.xlsx"))
            {
                Assert.Equal(new[] { "完了届1", "内訳書1_1" }, p.Workbook.Worksheets.Select(a => a.Name));
                var 表紙 = p.Workbook.Worksheets["完了届1"];
                Assert.Equal("2", 表紙.Cells["AH5"].Text);
                Assert.Equal("5", 表紙.Cells["L19"].Text);
                Assert.Equal("千代田区丸の内", 表紙.Cells["G18"].Text);
                Assert.Equal(new[] { "備考1_3" }, 表紙.Drawings.Select(a => a.Name));

                var 内訳 = p.Workbook.Worksheets["内訳書1_1"];
                Assert.Equal("12", 内訳.Cells["AB3"].Text);
                Assert.Equal(単価コード("CIVIL-03-087"), 内訳.Cells["AG6"].Text);
                Assert.Equal(3m, 内訳.Cells["T6"].GetValue<decimal>());
                // no 昼 in its 施工区分: the 深夜間 price, 1300
                Assert.Equal(3900m, 内訳.Cells["Y6"].GetValue<decimal>());
                Assert.Equal("小計", 内訳.Cells["B8"].Text);
                Assert.Equal(単価コード("CIVIL-02-001"), 内訳.Cells["AG10"].Text);
                Assert.Equal("合計", 内訳.Cells["B18"].Text);
            }
        }

        /// <summary>
        /// The 工事情報 prints: each template filled from the 工事情報 (施工場所 and 着手 month).
        /// </summary>
        [Theory]
        [InlineData("扉", "06維補_扉.xlsx", "N6", "U7")]
        [InlineData("選任届", "04維補_選任届.xlsx", "L32", "O34")]
        [InlineData("写真帳", "05維補_写真帳.xlsx", "N22", "Y26")]
        public void 工事情報の印刷は施工場所と工期を書く(string 種類, string file, string 施工場所, string 着手月)
        {
            var vm = DataStore.工事情報_保存データ呼出();
            if (種類 == "扉") new 印刷ExcelService().出力(vm);
            if (種類 == "選任届") new 選任届ExcelService().出力(vm);
            if (種類 == "写真帳") new 写真帳ExcelService().出力(vm);

            using (var p = Open(file))
            {
                var s = p.Workbook.Worksheets.First();
                Assert.Equal("千代田区丸の内", s.Cells[施工場所].Text);
                Assert.Equal("5", s.Cells[着手月].Text);
            }
        }

        /// <summary>
        /// 図面配置: Excel図化\Excel図化.csv in Shift_JIS (概要 with the 工事件名, one タイトル line per item)
        /// and the macro workbook copied beside it.
        /// </summary>
        [Fact]
        public void 図面配置はShift_JISのCSVとExcel図化を出す()
        {
            new 図面配置CSV出力Service().出力();

            var lines = File.ReadAllLines(Path(@"Excel図化\Excel図化.csv"), Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal("概要,令和7年度　出張所　維補　第12号,千代田区,テスト建設,##", lines[0]);
            Assert.Contains(lines, a => a.StartsWith("タイトル,内面被覆1"));
            Assert.True(File.Exists(Path(@"Excel図化\Excel図化.xlsm")));
        }

        /// <summary>
        /// 添付ファイル: the project DB copied as DB_工事データ.png, the K (工事情報) and T (単価) texts in
        /// Shift_JIS named after the zero-padded 維補第号, and DB_使用単価 filled and renamed .png.
        /// </summary>
        [Fact]
        public void 添付ファイルは工事データと工事情報と単価のファイルを作る()
        {
            File.Copy(AppConfig.DefDirPath + @"Database\DB_工事データ.mdb", Path("DB_工事データ.mdb"), true);

            var service = new 添付ファイル作成Service();
            service.Create添付ファイル();

            Assert.Equal(Path("添付ファイル"), service.Get添付ファイルPath());
            Assert.True(File.Exists(Path(@"添付ファイル\DB_工事データ.png")));
            Assert.True(File.Exists(Path(@"添付ファイル\DB_使用単価.png")));
            Assert.False(File.Exists(Path(@"添付ファイル\DB_使用単価.mdb")));
            var K = File.ReadAllText(Path(@"添付ファイル\_000012K.txt"), Encoding.GetEncoding("Shift_JIS"));
            Assert.Contains("千代田区", K);
            Assert.Contains("テスト建設", K);
            var T = File.ReadAllText(Path(@"添付ファイル\_000012T.txt"), Encoding.GetEncoding("Shift_JIS"));
            Assert.Contains(単価コード("CIVIL-03-087"), T);
            Assert.Equal("R7,維補自動送信,-12", service.Getタイトル());
        }

        /// <summary>
        /// The gate before 添付ファイル: 工期着手 (令和) must fall in the fiscal year of AppConfig.元号数字
        /// (令和7: 2025-04-01 to 2026-03-31, both ends in); an impossible date is refused.
        /// </summary>
        [Theory]
        [InlineData(7, 4, 1, true)]
        [InlineData(8, 3, 31, true)]
        [InlineData(7, 3, 31, false)]
        [InlineData(8, 4, 1, false)]
        [InlineData(7, 2, 30, false)]
        public void 添付ファイルは工期着手が今年度のときだけ作れる(int 年, int 月, int 日, bool 作れる)
        {
            Assert.Equal("7", AppConfig.元号数字);
            Assert.Equal(作れる, new 入力画面Service().添付ファイル作成チェック(年, 月, 日));
        }

        /// <summary>
        /// 集計表 of a 工事 with no page to total (no calculation run): the file is still written, with
        /// no item rows.
        /// </summary>
        [Fact]
        public void 集計表は集計する頁がなくても出力する()
        {
            DataStore.データ初期化();
            File.Delete(Path("維補_集計表.xlsx"));
            using (var form = new Form集計表作成())
            {
                typeof(Form集計表作成).GetMethod("bt出力_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }

            using (var p = Open("維補_集計表.xlsx"))
            {
                Assert.Equal("", p.Workbook.Worksheets.First().Cells["A3"].Text);
            }
        }

        /// <summary>
        /// 添付ファイル: a 工事 whose 主たる施工区分 is 昼間 is written as 昼間工事 in the K text.
        /// </summary>
        [Fact]
        public void 添付ファイルの工事情報は主たる施工区分が昼間なら昼間工事と書く()
        {
            File.Copy(AppConfig.DefDirPath + @"Database\DB_工事データ.mdb", Path("DB_工事データ.mdb"), true);
            DataStore.工事情報_保存データ呼出().主たる施工区分 = (int)CommonConst.施工区分.昼間;

            new 添付ファイル作成Service().Create添付ファイル();

            var K = File.ReadAllLines(Path(@"添付ファイル\_000012K.txt"), Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal("[主たる施工分]\t昼間工事", K.Single(a => a.StartsWith("[主たる施工分]")));
        }
    }
}
