using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using unvell.ReoGrid;
using Xunit;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;
using 精算システム_維持補修.Service.陥没調査計算実行;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// Jobs 14, 22 and 28 (陥没・空洞調査): the sections Form27 saves on close, Form30's 計算実行 from
    /// them (and, through 陥没調査計算実行Service, each surface's section service on a hand-computed
    /// input), and the 集計 screen Form31 on the sheets Form30 saves.
    /// </summary>
    public class 陥没調査Tests
    {
        public 陥没調査Tests()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            // An open project (its 工事情報 chooses the excavation unit prices).
            if (DataStore.工事情報_保存データ呼出() == null) DataStore.データ初期化();
        }

        /// <summary>掘削幅 1.000 (the survey's), 掘削延長 2.000, both depths 1.500, no deductions.</summary>
        private static 陥没調査断面ViewModel 断面(CommonConst.路面状況 路面状況) => new 陥没調査断面ViewModel
        {
            路面状況CODE = (int)路面状況,
            掘削延長 = "2.000",
            掘削深_上流 = "1.500",
            掘削深_下流 = "1.500",
            単価区分CODE = (int)CommonConst.単価区分.緊急工事,
            施工区分CODE = (int)CommonConst.施工区分.昼間,
        };

        private static 入力ListViewTag 保存(params 陥没調査入力DataModel[] 調査)
        {
            var key = Guid.NewGuid().ToString();
            DataStore.入力情報_保存(key, new 入力ListViewModel
            {
                計算タイプ = CommonConst.計算タイプ.陥没空洞調査,
                タイトル = "陥没",
                陥没調査入力 = new 陥没調査入力ViewModel { 陥没調査入力DataModel = 調査.ToList() },
            });
            return new 入力ListViewTag(key, CommonConst.計算タイプ.陥没空洞調査, 入力ListViewTag.LevelEnum.大項目, "陥没");
        }

        private static 陥没調査入力DataModel 調査(params 陥没調査断面ViewModel[] 断面List) => new 陥没調査入力DataModel
        {
            陥没調査ID = Guid.NewGuid().ToString(),
            タイトル = "No.1",
            陥没調査_掘削幅 = "1.000",
            断面List = 断面List.ToList(),
        };

        private static 陥没調査断面計算ViewModel 計算(陥没調査断面ViewModel 断面)
        {
            var tag = 保存(調査(断面));
            return new 陥没調査計算実行Service().CreateViewModel(tag).計算DataModelList[0].断面計算[0];
        }

        private static string 値(IEnumerable<工種データ> list, CommonConst.計算Key key) => list.Single(a => a.Key == key).計算値;

        private static void Call(Form form, string handler, EventArgs e) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });

        private static Worksheet Sheet(Control parent, string name) => ((ReoGridControl)parent.Controls.Find(name, true).Single()).CurrentWorksheet;

        /// <summary>
        /// Form27 shows the saved sections; what is typed into the section grid and the L形側溝 grid
        /// is saved on close (データ保存) and shown again when Form27 opens next.
        /// </summary>
        [Fact]
        public void 断面の入力は画面を閉じても残る()
        {
            var l形 = 断面(CommonConst.路面状況.L形側溝);
            l形.Index = 7;
            var 入力 = 調査(l形, 断面(CommonConst.路面状況.土砂堀));
            var tag = 保存(入力);

            using (var form = new Form27陥没空洞調査入力(tag))
            {
                Sheet(form, "rg断面_" + 入力.陥没調査ID).Cells[2, 2].Data = "3.500";
                Sheet(form, "rgL形側溝_" + l形.陥没調査断面ID).Cells[2, 1].Data = "0.120";
                Call(form, "陥没空洞調査入力_FormClosed", new FormClosedEventArgs(CloseReason.UserClosing));
            }

            var saved = DataStore.入力情報_保存データ呼出()[tag.Key].陥没調査入力.陥没調査入力DataModel.Single().断面List;
            Assert.Equal(new[] { "2.000", "3.500" }, saved.Select(a => a.掘削延長));
            Assert.Equal("0.120", saved[0].L形側溝_ブロック厚);
            Assert.Equal(new[] { 0, 1 }, saved.Select(a => a.Index));
            using (var form = new Form27陥没空洞調査入力(tag))
            {
                Assert.Equal("3.500", Sheet(form, "rg断面_" + 入力.陥没調査ID).Cells[2, 2].Data);
                Assert.Equal("0.120", Sheet(form, "rgL形側溝_" + l形.陥没調査断面ID).Cells[2, 1].Data);
            }
        }

        /// <summary>
        /// Form30 calculates from the input and saves its sheets on closing: the depths are shared by
        /// 平均掘削深の計算 (the second section has no upstream depth), the shoring type gives the four
        /// 山留工 rows, and each section gets its surface's lists.
        /// </summary>
        [Fact]
        public void 計算実行は入力から全体と各断面の数量を作る()
        {
            var 土砂 = 断面(CommonConst.路面状況.土砂堀);
            土砂.掘削深_下流 = "1.300";
            var 特殊 = 断面(CommonConst.路面状況.特殊堀);
            特殊.掘削深_上流 = null;
            特殊.特殊堀_幅 = "0.800";
            特殊.特殊堀_高 = "1.200";
            var 入力 = 調査(土砂, 特殊);
            入力.陥没調査_山留タイプCODE = 1;
            var tag = 保存(入力);

            using (var form = new Form30陥没調査計算実行(tag, true))
                Call(form, "Form30陥没調査計算実行_FormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));

            var dm = DataStore.入力情報_保存データ呼出()[tag.Key].陥没調査入力.計算実行vm.計算DataModelList.Single();
            Assert.Equal(入力.陥没調査ID, dm.陥没調査ID);
            Assert.Equal(4, dm.全体計算.山留工List.Count);
            Assert.Equal(1.400m, 土砂.Cal_平均掘削深);
            Assert.Equal("1.300", 特殊.Cal_上流側掘削深);
            Assert.Equal(new[] { CommonConst.取付管_路面状況.土砂堀, CommonConst.取付管_路面状況.特殊堀 }, dm.断面計算.Select(a => a.路面状況).ToArray());
            // 土砂堀: 掘削面積 2.000 × 平均掘削深 1.400, read back from the sheet
            Assert.Equal("2.800", 値(dm.断面計算[0].掘削工_路床掘削List, CommonConst.計算Key.路床掘削工_路床掘削掘削工));
            Assert.NotNull(dm.断面計算[1].SheetData);
        }

        /// <summary>
        /// Block surfaces: ブロック面積 = 1.000×2.000－0.500 = 1.500, 総厚 = 0.100＋0.100＋0.150 = 0.350;
        /// 路床掘削 = 2.000×(1.500－0.350) = 2.300; 砕石掘削 = 1.500×0.150 = 0.225; the 設置工 is the
        /// 掘削幅 and, for 施工タイプ 1, one 材料.
        /// </summary>
        [Theory]
        [InlineData((int)CommonConst.路面状況.L形側溝, (int)CommonConst.計算Key.L形側溝設置工, "CIVIL-10-152", (int)CommonConst.計算Key.L形側溝材料, "CIVIL-03-180")]
        [InlineData((int)CommonConst.路面状況.境界ブロック, (int)CommonConst.計算Key.境界ブロック設置工, "CIVIL-10-149", (int)CommonConst.計算Key.境界ブロック材料, "CIVIL-03-177")]
        [InlineData((int)CommonConst.路面状況.植栽ブロック, (int)CommonConst.計算Key.植栽ブロック設置工, "CIVIL-10-157", (int)CommonConst.計算Key.植栽ブロック材料, "CIVIL-03-183")]
        [InlineData((int)CommonConst.路面状況.歩道止石, (int)CommonConst.計算Key.歩道止石設置工, "CIVIL-10-147", (int)CommonConst.計算Key.歩道止石材料, "CIVIL-03-175")]
        public void ブロック系の断面は厚と面積から数量と復旧を作る(int 路面状況CODE, int 設置工, string 設置工CIVIL, int 材料, string 材料CIVIL)
        {
            var 路面状況 = (CommonConst.路面状況)路面状況CODE;
            var vm = 断面(路面状況);
            vm.共通_掘削埋戻_舗装控除面積 = "0.500";
            var name = 路面状況.ToString();
            foreach (var (field, value) in new[] { ("ブロック厚", "0.100"), ("基礎Co厚", "0.100"), ("砕石厚", "0.150") })
                typeof(陥没調査断面ViewModel).GetProperty($"{name}_{field}").SetValue(vm, value);
            typeof(陥没調査断面ViewModel).GetProperty($"{name}_ブロック施工タイプCODE").SetValue(vm, 1);
            typeof(陥没調査断面ViewModel).GetProperty($"{name}_ブロックCODE").SetValue(vm, 1);

            var calc = 計算(vm);

            Assert.Equal(路面状況CODE, (int)calc.路面状況);
            Assert.Equal("1.500", calc.計算諸元List.Single(a => a.Key == CommonConst.計算Key.計算諸元_復旧面積).計算諸元用_計算値);
            Assert.Equal("2.300", 値(calc.掘削工_路床掘削List, CommonConst.計算Key.路床掘削工_路床掘削掘削工));
            Assert.Equal("2.300", 値(calc.埋戻工List, CommonConst.計算Key.埋戻工_埋戻埋戻工));
            Assert.Equal("0.225", 値(calc.掘削工_路盤_砕石_掘削List, CommonConst.計算Key.路盤砕石掘削工_掘削工));
            Assert.Equal("0.150", 値(calc.舗装版破砕工List, CommonConst.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工));
            Assert.Equal(new[] { (設置工, "1.000", 設置工CIVIL), (材料, "1", 材料CIVIL) }, calc.復旧List.Select(a => ((int)a.Key, a.計算値, a.CIVILコード)));
        }

        /// <summary>
        /// U字溝 0.300×0.300 inside, walls 0.100: U字溝面積 = 0.500×0.400－0.090 = 0.110; こわし 0.110×1.000;
        /// 基礎Co 2.000×0.100 = 0.200; 総厚 0.600 so 路床掘削 = 2.000×0.900 = 1.800; コンクリート工 0.310,
        /// 型枠工 (0.300＋0.300＋0.100)×2×1.000 = 1.400, 路盤工 2.000.
        /// </summary>
        [Fact]
        public void U字溝の断面はU字溝のCoをこわし作り直す()
        {
            var vm = 断面(CommonConst.路面状況.U字溝);
            vm.U字溝_U字構厚 = "0.100";
            vm.U字溝_内空幅 = "0.300";
            vm.U字溝_内空高 = "0.300";
            vm.U字溝_基礎Co厚 = "0.100";
            vm.U字溝_砕石厚 = "0.100";

            var calc = 計算(vm);

            Assert.Equal("0.110", 値(calc.舗装版破砕工List, CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工));
            Assert.Equal("0.200", 値(calc.舗装版破砕工List, CommonConst.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工));
            Assert.Equal("0.200", 値(calc.掘削工_路盤_砕石_掘削List, CommonConst.計算Key.路盤砕石掘削工_掘削工));
            Assert.Equal("1.800", 値(calc.掘削工_路床掘削List, CommonConst.計算Key.路床掘削工_路床掘削掘削工));
            Assert.Equal(new[] { "0.310", "1.400", "2.000" }, calc.復旧List.Select(a => a.計算値));
            Assert.Equal(new[] { "CIVIL-11-003", "CIVIL-11-005", "CIVIL-10-051" }, calc.復旧List.Select(a => a.CIVILコード));
        }

        /// <summary>
        /// 特殊堀 digs its own width and height, not the section's: 0.800×2.000 = 1.600, ×1.200 = 1.920;
        /// the spoil disposal and the haulage carry the same quantity.
        /// </summary>
        [Fact]
        public void 特殊堀の断面は特殊堀の幅と高さで掘る()
        {
            var vm = 断面(CommonConst.路面状況.特殊堀);
            vm.特殊堀_幅 = "0.800";
            vm.特殊堀_高 = "1.200";

            var calc = 計算(vm);

            Assert.Equal(new[] { "1.920", "1.920" }, calc.掘削工_路床掘削List.Select(a => a.計算値));
            Assert.Equal(new[] { "1.920", "1.920" }, calc.埋戻工List.Select(a => a.計算値));
            Assert.Null(calc.復旧List);
        }

        /// <summary>
        /// Form31 on the sheets Form30 saves: the 土砂堀 section's 路床掘削 (2.000×1.500 = 3.000) shows in
        /// its survey's grid (全体 blank, the section, 合計) and in the total grid.
        /// </summary>
        [Fact]
        public void 集計は計算表の数量を単価ごとに合計する()
        {
            var 入力 = 調査(断面(CommonConst.路面状況.土砂堀));
            var tag = 保存(入力);
            using (var form = new Form30陥没調査計算実行(tag, true))
                Call(form, "Form30陥没調査計算実行_FormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
            var 単価 = DataStore.入力情報_保存データ呼出()[tag.Key].陥没調査入力.計算実行vm.計算DataModelList[0].断面計算[0].掘削工_路床掘削List[0].単価;

            using (var form = new Form31陥没調査集計(tag))
            {
                var 調査sheet = Sheet(form, "rg_" + 入力.陥没調査ID);
                var 合計sheet = Sheet(form, "rg_total");
                var 調査row = Enumerable.Range(2, 調査sheet.RowCount - 2).Single(r => (string)調査sheet.Cells[r, 1].Data == 単価);
                Assert.Equal(new object[] { "", "3.000", "3.000" }, Enumerable.Range(5, 3).Select(c => 調査sheet.Cells[調査row, c].Data));
                var 合計row = Enumerable.Range(2, 合計sheet.RowCount - 2).Single(r => (string)合計sheet.Cells[r, 1].Data == 単価);
                // the survey, 復旧 (none), the total, then 単価区分 and 施工区分
                Assert.Equal(new object[] { "3.000", "", "3.000", "緊", "昼" }, Enumerable.Range(5, 5).Select(c => 合計sheet.Cells[合計row, c].Data));
            }
        }

        /// <summary>
        /// When the 清算値 cannot be collected (two 路床掘削 rows of one section share a Key), the save
        /// tells its caller instead of returning as if the values were kept.
        /// </summary>
        [Fact]
        public void 清算値を集められない保存は呼出元に失敗を返す()
        {
            var service = new 陥没調査計算実行Service();
            var vm = service.CreateViewModel(保存(調査(断面(CommonConst.路面状況.土砂堀))));
            var 路床 = vm.計算DataModelList[0].断面計算[0].掘削工_路床掘削List;
            var 行 = 路床.First(a => a.Key != 0);
            行.清算値 = "1.000";
            路床.Add(new 掘削工_路床掘削 { Key = 行.Key, 清算値 = "2.000" });

            Assert.Throws<ArgumentException>(() => service.清算値保存データ作成(vm));
        }

        /// <summary>
        /// 計算書編集 opens Form30 without 計算実行 (executeCalc false): with nothing saved yet it
        /// calculates, and then, with two surveys, it shows the sheets saved on closing: the 掘削延長
        /// typed since (2.000 → 3.000) does not change the four 路床掘削 and 埋戻 rows (2.000×1.500 =
        /// 3.000; recalculated they would be 4.500).
        /// </summary>
        [Fact]
        public void 計算書編集は保存した計算表を開く()
        {
            var 土砂 = 断面(CommonConst.路面状況.土砂堀);
            var tag = 保存(調査(土砂), 調査(断面(CommonConst.路面状況.土砂堀)));
            using (var form = new Form30陥没調査計算実行(tag, false))
                Call(form, "Form30陥没調査計算実行_FormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
            土砂.掘削延長 = "3.000";

            using (var form = new Form30陥没調査計算実行(tag, false))
                Assert.Equal(Enumerable.Repeat("3.000", 4), 計算値(form, 土砂));
        }

        /// <summary>
        /// A section or a survey added in Form27 after the sheet was saved has no saved sheet, so
        /// 計算書編集 calculates again: the new section and the new survey's section show their
        /// 路床掘削 and 埋戻 (3.000), and closing saves all three sections.
        /// </summary>
        [Fact]
        public void 計算書編集は断面や調査を足した後なら計算し直す()
        {
            var 入力 = 調査(断面(CommonConst.路面状況.土砂堀));
            var tag = 保存(入力);
            using (var form = new Form30陥没調査計算実行(tag, true))
                Call(form, "Form30陥没調査計算実行_FormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
            var 足した断面 = 断面(CommonConst.路面状況.土砂堀);
            入力.断面List.Add(足した断面);
            var 足した調査 = 調査(断面(CommonConst.路面状況.土砂堀));
            DataStore.入力情報_保存データ呼出()[tag.Key].陥没調査入力.陥没調査入力DataModel.Add(足した調査);

            using (var form = new Form30陥没調査計算実行(tag, false))
            {
                Assert.Equal(Enumerable.Repeat("3.000", 4), 計算値(form, 足した断面));
                Assert.Equal(Enumerable.Repeat("3.000", 4), 計算値(form, 足した調査.断面List[0]));
                Call(form, "Form30陥没調査計算実行_FormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            var saved = DataStore.入力情報_保存データ呼出()[tag.Key].陥没調査入力.計算実行vm.計算DataModelList;
            Assert.Equal(3, saved.SelectMany(a => a.断面計算).Count(a => a.SheetData != null));
        }

        /// <summary>The 計算値 column of a section's sheet, its empty rows left out.</summary>
        private static IEnumerable<string> 計算値(Form form, 陥没調査断面ViewModel 断面)
        {
            var sheet = Sheet(form, "rg_" + 断面.陥没調査断面ID);
            return Enumerable.Range(1, sheet.RowCount - 1).Select(r => sheet.Cells[r, 3].Data as string).Where(a => !string.IsNullOrEmpty(a)).ToList();
        }
    }
}
