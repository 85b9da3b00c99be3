using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Service.桝取本入力;
using 精算システム_維持補修.Service.桝取本集計;
using 取付管 = 精算システム_維持補修.Service.計算実行.取付管断面;
using 本管 = 精算システム_維持補修.Service.計算実行.本管断面;
using 桝 = 精算システム_維持補修.Service.計算実行.桝;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// 桝取本補修工: input (桝取本入力Service), 計算実行 (計算実行Service and the section services) and 集計
    /// (桝取本集計Service), on the unit-price master the program's start-up loads.
    /// </summary>
    public class 桝取本Tests
    {
        public 桝取本Tests()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            DataStore.データ初期化();
        }

        /// <summary>
        /// 0.800 wide, 2.000 long, 1.200 deep at both ends, 0.200 m2 of pavement deduction; block 0.150 +
        /// base Co 0.100 + crushed stone 0.050 = 0.300, new block (施工タイプ 1); 緊急・昼間.
        /// </summary>
        private static T 断面<T>(int 路面状況CODE) where T : IBase取付管本管断面ViewModel, new()
        {
            var vm = new T
            {
                路面状況CODE = 路面状況CODE,
                掘削延長 = "2.000",
                掘削深_上流 = "1.200",
                掘削深_下流 = "1.200",
                共通_掘削埋戻_舗装控除面積 = "0.200",
                Cal_平均掘削深 = 1.200m,
                Cal_上流側掘削深 = "1.200",
                Cal_下流側掘削深 = "1.200",
                L形側溝_ブロックCODE = 1, L形側溝_ブロック厚 = "0.150", L形側溝_基礎Co厚 = "0.100", L形側溝_砕石厚 = "0.050", L形側溝_ブロック施工タイプCODE = 1,
                境界ブロック_ブロックCODE = 1, 境界ブロック_ブロック厚 = "0.150", 境界ブロック_基礎Co厚 = "0.100", 境界ブロック_砕石厚 = "0.050", 境界ブロック_ブロック施工タイプCODE = 1,
                植栽ブロック_ブロックCODE = 1, 植栽ブロック_ブロック厚 = "0.150", 植栽ブロック_基礎Co厚 = "0.100", 植栽ブロック_砕石厚 = "0.050", 植栽ブロック_ブロック施工タイプCODE = 1,
                歩道止石_ブロックCODE = 1, 歩道止石_ブロック厚 = "0.150", 歩道止石_基礎Co厚 = "0.100", 歩道止石_砕石厚 = "0.050", 歩道止石_ブロック施工タイプCODE = 1,
                U字溝_U字構厚 = "0.100", U字溝_内空幅 = "0.300", U字溝_内空高 = "0.300", U字溝_基礎Co厚 = "0.100", U字溝_砕石厚 = "0.100",
                植樹帯_客土厚 = "0.300",
                特殊堀_幅 = "1.000", 特殊堀_高 = "1.500",
            };
            return vm;
        }

        private static 桝取本入力ViewModel 入力(params 取付管断面ViewModel[] 取付管断面List)
        {
            return new 桝取本入力ViewModel
            {
                既設取付管CODE = -1,
                新設取付管CODE = -1,
                取付管_掘削幅 = "0.800",
                本管_掘削幅 = "0.800",
                桝_掘削幅 = "0.800",
                取付管断面List = 取付管断面List.ToList(),
            };
        }

        private static 入力ListViewTag 追加(桝取本入力ViewModel input)
        {
            DataStore.入力情報_追加(new 入力ListViewModel { 計算タイプ = CommonConst.計算タイプ.桝_取付管_本管補修工, 桝取本入力 = input });
            var key = DataStore.入力情報_保存データ呼出().Keys.Last();
            return new 入力ListViewTag(key, CommonConst.計算タイプ.桝_取付管_本管補修工, 入力ListViewTag.LevelEnum.大項目, "桝取本", 0, 入力ListViewTag.桝取本_中項目Enum.取付管);
        }

        private static string 値(IEnumerable<工種データ> list, CommonConst.計算Key key) => list.First(a => a.Key == key).計算値;

        [Fact]
        public void 入力はデータ保存のあとデータ読み込みで戻る()
        {
            var tag = 追加(入力(断面<取付管断面ViewModel>(3)));
            var service = new 桝取本入力Service();

            var vm = service.データ読み込み(tag).桝取本入力;
            vm.取付管断面List[0].L形側溝_ブロック厚 = "0.180";
            vm.占用延長 = "3.500";
            service.データ保存(tag, vm);

            var 読み込み = service.データ読み込み(tag).桝取本入力;
            Assert.Equal("0.180", 読み込み.取付管断面List[0].L形側溝_ブロック厚);
            Assert.Equal("3.500", 読み込み.占用延長);
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Form06: what is typed into the 取付管 grid, the section grid and the section's L形側溝 tab is saved
        /// when the form closes and shown again when it opens; a 布設替管接続数 typed for a 桝 section resizes
        /// that tab's 布設替取付管 grid.
        /// </summary>
        [Fact]
        public void 入力画面で入力した値は閉じて開き直しても残る()
        {
            var input = 入力(断面<取付管断面ViewModel>(3));
            input.桝断面List.Add(new 桝断面ViewModel { 路面状況CODE = 0, 掘削延長 = "1.000", 桝_裏管土量 = "0.100" });
            input.本管断面List.Add(断面<本管断面ViewModel>(2));
            var tag = 追加(input);

            using (var form = new Form06桝取本補修工入力(tag))
            {
                form.Show();
                Field<unvell.ReoGrid.ReoGridControl>(form, "rg取付管").CurrentWorksheet.Cells["B9"].Data = "0.900";
                Field<unvell.ReoGrid.ReoGridControl>(form, "rg取付管断面").CurrentWorksheet.Cells[2, 1].Data = "3.000";
                var tp = Field<System.Windows.Forms.TabControl>(form, "tb取付管断面").TabPages[0];
                ((unvell.ReoGrid.ReoGridControl)tp.Controls["rgL形側溝_取付管_1"]).CurrentWorksheet.Cells["B3"].Data = "0.180";
                var 本管tp = Field<System.Windows.Forms.TabControl>(form, "tb本管断面").TabPages[0];
                ((unvell.ReoGrid.ReoGridControl)本管tp.Controls["rg街渠_本管_1"]).CurrentWorksheet.Cells["B3"].Data = "0.250";
                Field<unvell.ReoGrid.ReoGridControl>(form, "rg桝断面").CurrentWorksheet.Cells[5, 1].Data = "2";
                var 桝tp = Field<System.Windows.Forms.TabControl>(form, "tb桝断面").TabPages[0];
                Assert.Equal(3, ((unvell.ReoGrid.ReoGridControl)桝tp.Controls["rg布設替取付管__1"]).CurrentWorksheet.RowCount);
                form.Close();
            }

            var 保存 = DataStore.入力情報_保存データ呼出()[tag.Key].桝取本入力;
            Assert.Equal("0.900", 保存.取付管_掘削幅);
            Assert.Equal("3.000", 保存.取付管断面List[0].掘削延長);
            Assert.Equal("0.180", 保存.取付管断面List[0].L形側溝_ブロック厚);
            Assert.Equal(3, 保存.取付管断面List[0].路面状況CODE);
            Assert.Equal("0.100", 保存.取付管断面List[0].L形側溝_基礎Co厚);
            Assert.Equal("0.250", 保存.本管断面List[0].街渠_後厚);
            Assert.Equal("0.100", 保存.桝断面List[0].桝_裏管土量);

            using (var form = new Form06桝取本補修工入力(tag))
            {
                form.Show();
                var tp = Field<System.Windows.Forms.TabControl>(form, "tb取付管断面").TabPages[0];
                Assert.Equal("0.180", ((unvell.ReoGrid.ReoGridControl)tp.Controls["rgL形側溝_取付管_1"]).CurrentWorksheet.Cells["B3"].Data.ToString());
                Assert.Equal("3.000", Field<unvell.ReoGrid.ReoGridControl>(form, "rg取付管断面").CurrentWorksheet.Cells[2, 1].Data.ToString());
                form.Close();
            }
        }

        /// <summary>
        /// 計算実行 over the whole input: the L形側溝 section's rows follow from its sizes, and each row
        /// carries the unit-price master's code and unit.
        /// </summary>
        [Fact]
        public void 計算実行は入力と単価マスタから数量と単価を出す()
        {
            var tag = 追加(入力(断面<取付管断面ViewModel>(3)));

            var vm = new 計算実行Service().CreateViewModel(tag);

            var 断面 = vm.取付管断面計算vmList.Single();
            Assert.Equal(CommonConst.取付管_路面状況.L形側溝, 断面.路面状況);
            Assert.Equal("1.400", 断面.計算諸元List.First(a => a.Key == CommonConst.計算Key.計算諸元_復旧面積).計算諸元用_計算値);
            // 1.600 × (1.200 − 0.300) = 1.440; backfill less the new pipe's 0.021 × 2.000
            Assert.Equal("1.440", 値(断面.掘削工_路床掘削List, CommonConst.計算Key.路床掘削工_路床掘削掘削工));
            Assert.Equal("1.398", 値(断面.埋戻工List, CommonConst.計算Key.埋戻工_埋戻埋戻工));
            var 設置工 = 断面.復旧List.First(a => a.Key == CommonConst.計算Key.L形側溝設置工);
            var 単価 = CacheDataStore.単価List.Single(a => a.CIVILコード == "CIVIL-10-152");
            Assert.Equal("0.800", 設置工.計算値);
            Assert.Equal(単価.単価コード, 設置工.単価);
            Assert.Equal(単価.単位, 設置工.単位);
            Assert.Equal("CIVIL-03-180", 断面.復旧List.First(a => a.Key == CommonConst.計算Key.L形側溝材料).CIVILコード);
        }

        /// <summary>
        /// Form14: 計算実行 shows the section's rows with their quantities; a 清算値 typed there is kept by
        /// 編集終了 (データ保存) and comes back when the calculation is run again.
        /// </summary>
        [Fact]
        public void 計算実行画面の清算値は保存して計算し直しても残る()
        {
            var input = 入力(断面<取付管断面ViewModel>(3));
            input.桝断面List.Add(new 桝断面ViewModel { 路面状況CODE = 0, 掘削延長 = "1.000", 掘削深 = "1.000" });
            input.本管断面List.Add(断面<本管断面ViewModel>(7));
            input.本管_新設本管CODE = CacheDataStore.管List.First().ID;
            input.本管_既設本管CODE = CacheDataStore.管List.First().ID;
            var tag = 追加(input);

            (unvell.ReoGrid.Worksheet sheet, int row) 設置工行(Form14計算実行 form)
            {
                var tb = Field<System.Windows.Forms.TabControl>(form, "tb取付管");
                var sheet = ((unvell.ReoGrid.ReoGridControl)tb.TabPages[1].Controls["rg取付管_1"]).CurrentWorksheet;
                int row = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Tag is Model.ViewModel.計算実行.Tag.計算実行GridRowTag t
                    && t.Data is 工種データ d && d.Key == CommonConst.計算Key.L形側溝設置工);
                return (sheet, row);
            }

            using (var form = new Form14計算実行(tag))
            {
                form.Show();
                var (sheet, row) = 設置工行(form);
                Assert.Equal("0.800", sheet.Cells[row, 計算実行Service.行Field.計算値].Data.ToString());
                sheet.Cells[row, 計算実行Service.行Field.清算値].Data = "0.900";
                form.GetType().GetMethod("bt編集終了_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }

            using (var form = new Form14計算実行(tag))
            {
                form.Show();
                var (sheet, row) = 設置工行(form);
                Assert.Equal("0.900", sheet.Cells[row, 計算実行Service.行Field.清算値].Data.ToString());
                form.Close();
            }
        }

        /// <summary>
        /// Form21: an edited formula is written into the row's tag and marks the row as changed, so
        /// データ保存 keeps it.
        /// </summary>
        [Fact]
        public void 計算式の編集はタグの式を書き換える()
        {
            var row = new 埋戻工 { 計算式_文字 = "埋戻面積×平均掘削深", 計算式_数式 = "1.600×1.200＝1.920" };
            row.計算式_文字_原本 = row.計算式_文字;
            row.計算式_数式_原本 = row.計算式_数式;
            var tag = new Model.ViewModel.計算実行.Tag.計算実行GridRowTag { Data = row };

            using (var form = new Form21計算式の編集(tag))
            {
                Field<System.Windows.Forms.TextBox>(form, "tb計算数式").Text = "1.600×1.100＝1.760";
                form.GetType().GetMethod("btOK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }

            Assert.True(row.計算式変更フラグ);
            Assert.Equal("埋戻面積×平均掘削深" + Environment.NewLine + "1.600×1.100＝1.760", row.式);
        }

        /// <summary>Runs a form's private method: an event handler with (null, Empty) unless args are given.</summary>
        private static void Run(object form, string handler, params object[] args)
        {
            var method = form.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            method.Invoke(form, method.GetParameters().Length == 0 ? null : args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        private static IEnumerable<System.Windows.Forms.TreeNode> 葉(System.Windows.Forms.TreeNodeCollection nodes) =>
            nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(n => n.Nodes.Count == 0 ? new[] { n } : 葉(n.Nodes));

        /// <summary>Form16: the leaf whose key starts with key, OK; Form22: the quantity, OK.</summary>
        private static Action<System.Windows.Forms.Form> 単価を選ぶ(string key, string 数量 = null) => f =>
        {
            // A failure closes the dialog, so the test fails instead of waiting on it.
            try
            {
                if (f is Form16単価の選択)
                {
                    var tree = Field<System.Windows.Forms.TreeView>(f, "treeView1");
                    tree.SelectedNode = 葉(tree.Nodes).First(n => n.Name.StartsWith(key));
                    Run(f, "bt選択OK_Click");
                }
                else if (f is Form22数量入力) { Field<System.Windows.Forms.TextBox>(f, "tb数量").Text = 数量; Run(f, "btOK_Click"); }
                else f.Close();
            }
            catch { f.Close(); throw; }
        };

        /// <summary>
        /// Form14's context menu on the 取付管 sheet: 材料追加 (Form16 材料のみ, then Form22's quantity) and
        /// 全単価から追加 (Form16 ALL) put the chosen price on the first free material row, and データ保存
        /// keeps it in 材料List; 材料削除 on that row empties it again.
        /// </summary>
        [Theory]
        [InlineData("材料追加ToolStripMenuItem_Click", "CIVIL-02-005", "2.500")]
        [InlineData("全単価から追加ToolStripMenuItem_Click", "CIVIL-10-149_夜_緊急", "")]
        public void 材料追加した行は保存され材料削除で消える(string handler, string key, string 数量)
        {
            var tag = 追加(入力(断面<取付管断面ViewModel>(3)));
            var civil = key.Split('_')[0];
            using (var form = new Form14計算実行(tag))
            {
                form.Show();
                var rg = (unvell.ReoGrid.ReoGridControl)Field<System.Windows.Forms.TabControl>(form, "tb取付管").TabPages[0].Controls["rg取付管全体"];
                var sheet = rg.CurrentWorksheet;
                var menu = Field<System.Windows.Forms.ContextMenuStrip>(form, "contextMenuStrip1");
                // A right click (WM_CONTEXTMENU) opens the menu on the sheet and makes it its SourceControl.
                typeof(System.Windows.Forms.Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(rg, new object[] { System.Windows.Forms.Message.Create(rg.Handle, 0x7B, rg.Handle, IntPtr.Zero) });
                menu.Close();

                MainScreenTests.操作(() => Run(form, handler), 単価を選ぶ(key, 数量));

                int row = Enumerable.Range(0, sheet.RowCount).Single(r => sheet.Cells[r, 0].Tag is Model.ViewModel.計算実行.Tag.計算実行GridRowTag t && t.Data is 材料 m && m.CIVILコード == civil);
                Assert.Equal(CacheDataStore.単価List.Single(a => a.CIVILコード == civil).単価コード, sheet.Cells[row, 計算実行Service.行Field.単価].Data);
                Assert.Equal(数量, (sheet.Cells[row, 計算実行Service.行Field.清算値].Data ?? "").ToString());
                Run(form, "データ保存");
                Assert.Contains(DataStore.入力情報_保存データ呼出()[tag.Key].桝取本入力.計算実行vm.取付管全体計算vm.材料List, a => a.CIVILコード == civil && a.清算値 == 数量);

                sheet.FocusPos = new unvell.ReoGrid.CellPosition(row, 2);
                Run(form, "材料削除ToolStripMenuItem_Click");
                Assert.Null(sheet.Cells[row, 0].Tag);
                form.Close();
            }
        }

        /// <summary>
        /// A click on a row's 単価 cell opens Form16 (ALL) on its code; the price chosen there becomes the
        /// row's CIVIL code, unit-price code and 単価区分/施工区分.
        /// </summary>
        [Fact]
        public void 単価の選択で行の単価が変わる()
        {
            var tag = 追加(入力(断面<取付管断面ViewModel>(3)));
            using (var form = new Form14計算実行(tag))
            {
                form.Show();
                var sheet = ((unvell.ReoGrid.ReoGridControl)Field<System.Windows.Forms.TabControl>(form, "tb取付管").TabPages[1].Controls["rg取付管_1"]).CurrentWorksheet;
                int row = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Tag is Model.ViewModel.計算実行.Tag.計算実行GridRowTag t
                    && t.Data is 工種データ d && d.Key == CommonConst.計算Key.L形側溝設置工);

                MainScreenTests.操作(() => Run(form, "計算実行Gridイベント", sheet, new unvell.ReoGrid.Events.CellMouseEventArgs(sheet.Cells[row, 計算実行Service.行Field.単価])), 単価を選ぶ("CIVIL-10-149_夜_緊急"));

                var data = ((Model.ViewModel.計算実行.Tag.計算実行GridRowTag)sheet.Cells[row, 0].Tag).Data;
                Assert.Equal("CIVIL-10-149", data.CIVILコード);
                Assert.Equal("A10-149", sheet.Cells[row, 計算実行Service.行Field.単価].Data);
                Assert.Equal(new object[] { "緊", "夜" }, new[] { sheet.Cells[row, 6].Data, sheet.Cells[row, 7].Data });
                form.Close();
            }
        }

        /// <summary>
        /// 本復旧計算: Form06's 計算実行 opens Form14, whose 本復旧計算 opens Form17; 新規追加 there makes a
        /// 舗装集計 from the paved section and sets closeFlag, which closes Form14 and then Form06.
        /// </summary>
        [Fact]
        public void 本復旧計算は舗装集計を作り計算実行と入力画面を閉じる()
        {
            var 舗装 = 断面<取付管断面ViewModel>(0);
            舗装.舗装構成 = new Model.ViewModel.舗装構成.舗装構成ViewModel { 舗装識別番号 = "1", 舗装名称 = "As", 舗装構成_本復旧 = new Model.ViewModel.舗装構成.舗装構成DataModel { 表層1_名称CODE = "1", 表層1_厚 = "50" } };
            var tag = 追加(入力(舗装));
            int 舗装集計数 = DataStore.舗装集計入力一覧取得().Count();
            Form14計算実行 form14 = null;

            var form06 = new Form06桝取本補修工入力(tag);
            form06.Show();
            MainScreenTests.操作(() => Run(form06, "bt計算実行_Click"), f =>
            {
                if (f is Form14計算実行 form) { form14 = form; Run(form, "bt本復旧計算_Click"); }
                else if (f is Form17舗装集計先の選択) Run(f, "bt新規追加_Click");
                else f.Close();
            });

            Assert.True(form14.CloseFlag);
            Assert.True(form06.IsDisposed);
            Assert.Equal(舗装集計数 + 1, DataStore.舗装集計入力一覧取得().Count());
        }

        /// <summary>
        /// The block surfaces share one path for 取付管 and 本管: block area 1.600 − 0.200 = 1.400,
        /// Co 1.400 × 0.150 = 0.210, crushed stone 1.400 × 0.050 = 0.070, setting = width 0.800, one
        /// new block.
        /// </summary>
        [Theory]
        [InlineData(3, "CIVIL-10-152", "CIVIL-03-180")]
        [InlineData(4, "CIVIL-10-149", "CIVIL-03-177")]
        [InlineData(5, "", "")]
        [InlineData(6, "CIVIL-10-157", "CIVIL-03-183")]
        public void ブロック系の断面は面積と厚から数量を出す(int 路面状況CODE, string 設置工CIVIL, string 材料CIVIL)
        {
            var data = 入力(断面<取付管断面ViewModel>(路面状況CODE));
            data.本管断面List.Add(断面<本管断面ViewModel>(路面状況CODE));

            var 取付管List = new 取付管断面計算Service().CreateViewModel(data);
            var 本管List = new 本管断面計算Service().CreateViewModel(data);

            foreach (var (復旧List, 破砕List, 砕石List) in new[]
            {
                (取付管List[0].復旧List, 取付管List[0].舗装版破砕工List, 取付管List[0].掘削工_路盤_砕石_掘削List),
                (本管List[0].復旧List, 本管List[0].舗装版破砕工List, 本管List[0].掘削工_路盤_砕石_掘削List),
            })
            {
                Assert.Equal("0.210", 値(破砕List, CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工));
                Assert.Equal("0.140", 値(破砕List, CommonConst.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工));
                Assert.Equal("0.070", 値(砕石List, CommonConst.計算Key.路盤砕石掘削工_掘削工));
                Assert.Equal(2, 復旧List.Count);
                Assert.Equal("0.800", 復旧List[0].計算値);
                Assert.Equal("1", 復旧List[1].計算値);
                if (設置工CIVIL != "")
                {
                    Assert.Equal(設置工CIVIL, 復旧List[0].CIVILコード);
                    Assert.Equal(材料CIVIL, 復旧List[1].CIVILコード);
                }
            }
        }

        /// <summary>
        /// U字溝 0.300 × 0.300 inside, 0.100 walls: concrete section (0.500 × 0.400 − 0.090) = 0.110,
        /// broken over the 0.800 width = 0.088; rebuilt with the base (1.400 × 0.100) = 0.228; forms
        /// (0.300 + 0.400) × 2 × 0.800 = 1.120; depth below it 1.200 − (0.300 + 0.100 + 0.100 + 0.100).
        /// </summary>
        [Fact]
        public void U字溝の断面は断面Co面積と掘削幅から数量を出す()
        {
            var data = 入力(断面<取付管断面ViewModel>(7));
            data.本管断面List.Add(断面<本管断面ViewModel>(7));

            var 取付管vm = new 取付管断面計算Service().CreateViewModel(data)[0];
            var 本管vm = new 本管断面計算Service().CreateViewModel(data)[0];

            foreach (var vm in new 断面計算Lists[] { new 断面計算Lists(取付管vm.舗装版破砕工List, 取付管vm.復旧List, 取付管vm.掘削工_路床掘削List), new 断面計算Lists(本管vm.舗装版破砕工List, 本管vm.復旧List, 本管vm.掘削工_路床掘削List) })
            {
                Assert.Equal("0.088", 値(vm.破砕, CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工));
                Assert.Equal("0.228", 値(vm.復旧, CommonConst.計算Key.U字溝_コンクリート工));
                Assert.Equal("1.120", 値(vm.復旧, CommonConst.計算Key.U字溝_型枠工));
                Assert.Equal("1.400", 値(vm.復旧, CommonConst.計算Key.U字溝_路盤工));
                Assert.Equal("0.960", 値(vm.路床, CommonConst.計算Key.路床掘削工_路床掘削掘削工));
            }
        }

        private class 断面計算Lists
        {
            public 断面計算Lists(List<舗装版破砕工> 破砕, List<復旧> 復旧, List<掘削工_路床掘削> 路床) { this.破砕 = 破砕; this.復旧 = 復旧; this.路床 = 路床; }
            public List<舗装版破砕工> 破砕;
            public List<復旧> 復旧;
            public List<掘削工_路床掘削> 路床;
        }

        /// <summary>
        /// 植樹帯: topsoil 1.600 × 0.300 = 0.480 dug and refilled on its own; the subgrade and backfill
        /// depths leave it out: 1.600 × (1.200 − 0.300) = 1.440, backfill 1.440 − 0.042 = 1.398.
        /// </summary>
        [Fact]
        public void 植樹帯の取付管断面は客土厚を路床掘削と埋戻から除く()
        {
            var service = new 取付管.植樹帯計算Service();
            var item = 断面<取付管断面ViewModel>(8);
            var 計算諸元 = service.計算諸元作成("0.800", item);

            Assert.Equal("0.480", 値(service.掘削工_客土掘削List作成(item, 計算諸元), CommonConst.計算Key.客土掘削_掘削工));
            Assert.Equal("0.480", 値(service.客土埋戻工List作成(item, 計算諸元), CommonConst.計算Key.客土埋戻工));
            var 路床 = service.掘削工_路床掘削List作成(item, false, -1, 計算諸元)[0];
            Assert.Equal("1.440", 路床.計算値);
            Assert.Equal("1.600×(1.200－0.300)－0.000＝1.440", 路床.計算式_数式);
            Assert.Equal("1.398", service.埋戻工List作成(item, false, -1, 計算諸元)[0].計算値);
        }

        /// <summary>
        /// 特殊堀 (取付管 and 桝): width 1.000 × length 2.000 = 2.000, depth is the 特殊堀 height 1.500, so
        /// subgrade 3.000; the 取付管 backfill also takes the new pipe's 0.042.
        /// </summary>
        [Fact]
        public void 特殊堀は特殊堀の幅と高で掘削する()
        {
            var 取付管Service = new 取付管.特殊堀計算Service();
            var item = 断面<取付管断面ViewModel>(10);
            var 計算諸元 = 取付管Service.計算諸元作成(item);
            var 路床 = 取付管Service.掘削工_路床掘削List作成(item, false, -1, 計算諸元)[0];
            Assert.Equal("3.000", 路床.計算値);
            Assert.Equal("掘削面積×掘削深－掘削控除量", 路床.計算式_文字);
            Assert.Equal("2.958", 取付管Service.埋戻工List作成(item, false, -1, 計算諸元)[0].計算値);

            var 桝Service = new 桝.特殊堀計算Service();
            var 桝断面 = new 桝断面ViewModel { 路面状況CODE = 2, 掘削延長 = "2.000", 特殊堀_幅 = "1.000", 特殊堀_高 = "1.500" };
            var 桝計算諸元 = 桝Service.計算諸元作成(桝断面);
            Assert.Equal("3.000", 値(桝Service.桝用_共通_路床掘削工List作成(桝断面, false, -1, 桝計算諸元), CommonConst.計算Key.路床掘削工_路床掘削掘削工));
        }

        /// <summary>
        /// 土砂堀 (取付管, 本管) and the 桝's セットバック: only excavation and backfill, 0.800 × 2.000 over
        /// the depth; the 桝 uses the paved section's depth when its own is blank.
        /// </summary>
        [Fact]
        public void 土砂堀とセットバックは掘削面積と掘削深だけで計算する()
        {
            var data = 入力(断面<取付管断面ViewModel>(9));
            data.本管断面List.Add(断面<本管断面ViewModel>(9));
            var 取付管vm = new 取付管断面計算Service().CreateViewModel(data)[0];
            var 本管vm = new 本管断面計算Service().CreateViewModel(data)[0];
            Assert.Equal("1.920", 値(取付管vm.掘削工_路床掘削List, CommonConst.計算Key.路床掘削工_路床掘削掘削工));
            Assert.Equal("1.920", 値(本管vm.掘削工_路床掘削List, CommonConst.計算Key.路床掘削工_路床掘削掘削工));
            Assert.Null(取付管vm.復旧List);

            var service = new 桝.セットバック計算Service();
            var 桝断面 = new 桝断面ViewModel { 路面状況CODE = 3, 掘削延長 = "2.000" };
            var 計算諸元 = service.計算諸元作成("0.800", "1.000", 桝断面);
            Assert.Equal("1.600", 値(service.桝用_共通_路床掘削工List作成(桝断面, false, -1, 計算諸元), CommonConst.計算Key.路床掘削工_路床掘削掘削工));
        }

        /// <summary>
        /// A 清算値 typed into the 復旧 sheet is saved (復旧清算値保存データ作成) and put back on the same row
        /// when the calculation is rebuilt; the other rows keep their computed values.
        /// </summary>
        [Fact]
        public void 復旧の清算値は保存して再計算しても残る()
        {
            var 舗装 = 断面<取付管断面ViewModel>(0);
            舗装.舗装構成 = 舗装As();
            var tag = 追加(入力(舗装));
            var service = new 計算実行Service();
            var vm = service.CreateViewModel(tag);
            var 行 = vm.復旧計算vm.仮復旧List.First(a => !a.ヘッダー行フラグ && !string.IsNullOrEmpty(a.タイプ));
            int index = vm.復旧計算vm.仮復旧List.IndexOf(行);
            行.清算値 = "9.999";

            service.復旧清算値保存データ作成(vm);
            DataStore.計算実行_保存(tag.Key, vm);
            var 再計算 = service.CreateViewModel(tag);

            Assert.Equal("9.999", 再計算.復旧計算vm.仮復旧List[index].清算値);
            Assert.Single(再計算.復旧計算vm.仮復旧List, a => a.清算値 == "9.999");
        }

        /// <summary>
        /// 集計 reads the saved sheets (清算値 before 計算値) and totals each unit price per section and
        /// overall; the 合計 tab adds the 復旧 sheet.
        /// </summary>
        [Fact]
        public void 集計は各シートの数量を単価ごとに合計する()
        {
            var input = 入力(断面<取付管断面ViewModel>(3), 断面<取付管断面ViewModel>(3));
            var 単価コード = CacheDataStore.単価List.First(a => a.CIVILコード == "CIVIL-10-152").単価コード;
            object[,] シート(params (string 計算値, string 清算値)[] rows)
            {
                var sheet = new object[rows.Length, 9];
                for (int r = 0; r < rows.Length; r++)
                {
                    sheet[r, 2] = rows[r].計算値;
                    sheet[r, 3] = rows[r].清算値;
                    sheet[r, 5] = "緊";
                    sheet[r, 6] = "昼";
                    sheet[r, 7] = 単価コード;
                }
                return sheet;
            }
            input.計算実行vm = new 計算実行ViewModel
            {
                取付管全体計算vm = new 取付管全体計算ViewModel { SheetData = シート(("1.000", "")) },
                取付管断面計算vmList = new List<取付管断面計算ViewModel>
                {
                    new 取付管断面計算ViewModel { SheetData = シート(("0.800", ""), ("0.200", "0.500")) },
                    new 取付管断面計算ViewModel { SheetData = シート(("0.800", "")) },
                },
                復旧計算vm = new 復旧計算ViewModel { SheetData = シート(("2.000", "")) },
            };
            DataStore.入力情報_追加(new 入力ListViewModel { 計算タイプ = CommonConst.計算タイプ.桝_取付管_本管補修工, 桝取本入力 = input });

            var service = new 桝取本集計Service();
            var vm = service.AdjustData(service.CreateViewModel(DataStore.入力情報_保存データ呼出().Values.Last()));

            var 取付管 = vm.取付管入力集計DataModelList.Single();
            Assert.Equal(new[] { "1.000", "1.300", "0.800", "3.100" }, 取付管.数量);
            Assert.Equal(new[] { "3.100", "2.000", "5.100" }, vm.合計集計DataModelList.Single().数量);
            Assert.Empty(vm.桝入力集計DataModelList);
        }

        /// <summary>An item whose last section was deleted from the tree still opens, with no tab left to select.</summary>
        [Fact]
        public void 断面をすべて削除した項目も入力画面を開く()
        {
            var tag = 追加(入力(断面<取付管断面ViewModel>(3)));
            DataStore.入力情報_削除_小項目(tag.Key, 0, 入力ListViewTag.桝取本_中項目Enum.取付管);

            using (var form = new Form06桝取本補修工入力(new 入力ListViewTag(tag.Key, CommonConst.計算タイプ.桝_取付管_本管補修工, 入力ListViewTag.LevelEnum.大項目, "桝取本")))
                Assert.Empty(Field<System.Windows.Forms.TabControl>(form, "tb桝_取_本").TabPages);
        }

        private static Model.ViewModel.舗装構成.舗装構成ViewModel 舗装As()
        {
            var 舗装 = new Model.ViewModel.舗装構成.舗装構成ViewModel { 舗装識別番号 = "1", 舗装名称 = "As" };
            foreach (var dm in new[] { 舗装.舗装構成_仮復旧_路盤先行なし, 舗装.舗装構成_仮復旧_路盤先行あり, 舗装.舗装構成_本復旧 })
            {
                dm.表層1_名称CODE = "1";
                dm.表層1_厚 = "0.050";
            }
            return 舗装;
        }

        /// <summary>
        /// The 復旧 sheet lists each paved section's area once, whichever of 桝, 取付管 and 本管 share its
        /// pavement group: 仮復旧 (復旧タイプ 0) with a 桝 and an L形側溝 本管 in one group and a 取付管 and a
        /// 本管 on 舗装路面 in the other; 即日復旧 (復旧タイプ 2) with a 取付管 and a 本管, and a 桝 and a 本管
        /// of another 単価区分.
        /// </summary>
        [Theory]
        [InlineData(0, 3, 0, 0)]
        [InlineData(2, 3, 3, 1)]
        public void 復旧は同じ舗装の桝取付管本管の面積を一度ずつ出す(int 復旧タイプCODE, int 本管1路面状況, int 取付管路面状況, int 単価区分CODE)
        {
            var input = 入力(断面<取付管断面ViewModel>(取付管路面状況));
            input.桝断面List.Add(new 桝断面ViewModel { 路面状況CODE = 0, 掘削延長 = "1.000", 掘削深 = "1.000", 単価区分CODE = 単価区分CODE });
            input.本管断面List.Add(断面<本管断面ViewModel>(本管1路面状況));
            input.本管断面List.Add(断面<本管断面ViewModel>(取付管路面状況));
            input.本管断面List[0].単価区分CODE = 単価区分CODE;
            input.本管_新設本管CODE = CacheDataStore.管List.First().ID;
            input.本管_既設本管CODE = CacheDataStore.管List.First().ID;
            input.桝断面List[0].舗装構成 = 舗装As();
            input.桝断面List[0].復旧タイプCODE = 復旧タイプCODE;
            foreach (var 断面 in input.本管断面List.Cast<IBase取付管本管断面ViewModel>().Concat(input.取付管断面List))
            {
                断面.舗装構成 = 舗装As();
                断面.復旧タイプCODE = 復旧タイプCODE;
            }

            var vm = new 計算実行Service().CreateViewModel(追加(input)).復旧計算vm;

            var 式List = (復旧タイプCODE == 2 ? vm.即日復旧List.Select(a => a.式) : vm.仮復旧List.Select(a => a.式)).ToList();
            foreach (var 断面 in new[] { "桝 断面(1)", "取付管 断面(1)", "本管 断面(1)", "本管 断面(2)" })
                Assert.Single(式List, a => a != null && a.StartsWith(断面));
        }

        /// <summary>
        /// A unit price chosen for a 桝断面's 復旧 row is saved (清算値保存データ作成) and put back when the
        /// calculation is run again, as for the other rows.
        /// </summary>
        [Fact]
        public void 桝断面の復旧で変えた単価は保存して再計算しても残る()
        {
            var input = 入力();
            input.桝断面List.Add(new 桝断面ViewModel
            {
                路面状況CODE = 1, 掘削延長 = "1.000", 掘削深 = "1.000",
                境界ブロック_ブロックCODE = 1, 境界ブロック_ブロック厚 = "0.150", 境界ブロック_基礎Co厚 = "0.100", 境界ブロック_砕石厚 = "0.050", 境界ブロック_ブロック施工タイプCODE = 1,
            });
            var tag = 追加(input);
            var service = new 計算実行Service();
            var vm = service.CreateViewModel(tag);
            var 行 = vm.桝断面計算vmList.Single().復旧List.First(a => a.Key != 0 && !string.IsNullOrEmpty(a.CIVILコード));
            var 単価 = CacheDataStore.単価List.First(a => a.CIVILコード != 行.CIVILコード);
            行.単価変更フラグ = true;
            行.CIVILコード = 単価.CIVILコード;
            行.単価 = 単価.単価コード;

            service.清算値保存データ作成(vm);
            DataStore.計算実行_保存(tag.Key, vm);
            var 再計算 = service.CreateViewModel(tag).桝断面計算vmList.Single().復旧List.Single(a => a.Key == 行.Key);

            Assert.Equal(単価.CIVILコード, 再計算.CIVILコード);
            Assert.Equal(単価.単価コード, 再計算.単価);
        }

        /// <summary>
        /// 本管 舗装 section, oblique cut type 1: a blank thickness takes the type's 0.10 and an entered
        /// one is used as it is; As disposal = thickness² × cut length (2.000×2＋0.800×2＝5.600) / 2.
        /// </summary>
        [Theory]
        [InlineData("", "0.028")]
        [InlineData("0.200", "0.112")]
        public void 本管の斜め切断の処分量は入力した厚か既定の厚で出す(string 斜め切断厚, string 処分量)
        {
            var 舗装 = 断面<本管断面ViewModel>(0);
            舗装.舗装構成 = new Model.ViewModel.舗装構成.舗装構成ViewModel { 舗装識別番号 = "1", 舗装名称 = "As" };
            舗装.舗装構成.舗装構成_本復旧.表層1_名称CODE = "1";
            舗装.舗装構成.舗装構成_本復旧.表層1_厚 = "0.050";
            舗装.斜め切断タイプCODE = 1;
            舗装.斜め切断厚 = 斜め切断厚;
            var data = 入力();
            data.本管断面List.Add(舗装);

            var vm = new 本管断面計算Service().CreateViewModel(data)[0];

            Assert.Equal(処分量, 値(vm.舗装版切断工_斜め切断工List, CommonConst.計算Key.舗装版切断工_As処分アスコン等処分工));
        }

        /// <summary>
        /// 本管全体 with 本管基礎掘削 あり and no new main chosen still runs, without foundation rows; a
        /// section 3.000 to 4.000 deep puts its whole 2.000 in the deepest shoring band.
        /// </summary>
        [Fact]
        public void 本管全体は新設本管なしでも計算し深い区間は全延長を山留に入れる()
        {
            var 断面 = 断面<本管断面ViewModel>(9);
            断面.掘削深_上流 = "3.000";
            断面.掘削深_下流 = "4.000";
            var data = 入力();
            data.本管断面List.Add(断面);
            data.本管_基礎掘削CODE = CommonConst.本管_基礎掘削.あり.GetHashCode();
            data.本管_既設本管CODE = CacheDataStore.管List.First().ID;
            data.本管_新設本管CODE = -1;
            data.本管_山留タイプCODE = 1;

            var vm = new 本管全体計算Service().CreateViewModel(data);

            Assert.Empty(vm.本管基礎掘削List);
            Assert.Equal("2.000", vm.山留工List[3].計算値);
        }

        /// <summary>
        /// 布設替取付管: each replaced pipe adds one unit of its material to 桝全体, and a row whose pipe was
        /// left blank (Id −1) with a length entered stops neither the 桝 nor the 本管 calculation.
        /// </summary>
        [Fact]
        public void 布設替取付管は一本ごとに材料一個で空欄の管は計算を止めない()
        {
            var 布設替 = "[{\"Id\":5,\"Length\":\"1.000\"},{\"Id\":6,\"Length\":\"1.000\"},{\"Id\":-1,\"Length\":\"1.000\"}]";
            var input = 入力();
            input.新設取付管CODE = 5;
            input.本管_既設本管CODE = -1;
            input.本管_新設本管CODE = -1;
            input.桝断面List.Add(new 桝断面ViewModel { 路面状況CODE = 0, 掘削延長 = "1.000", 掘削深 = "1.000", 布設替取付管List = 布設替 });
            var 本管 = 断面<本管断面ViewModel>(9);
            本管.布設替取付管List = 布設替;
            input.本管断面List.Add(本管);

            var vm = new 計算実行Service().CreateViewModel(追加(input));

            var 材料 = CacheDataStore.管List.Single(a => a.ID == 5).材料;
            Assert.Equal(new[] { "1.000", "1.000" }, vm.桝全体計算vm.材料List.Where(a => a.CIVILコード == 材料).Select(a => a.計算値));
            Assert.Equal(3, vm.本管断面計算vmList[0].管撤去List.Count(a => a.Key == CommonConst.計算Key.管撤去_Coこわし工));
        }

        /// <summary>Picks text from the dropdown at (row, col) as the user does: the cell takes it, then SelectedItemChanged.</summary>
        private static void 選ぶ(unvell.ReoGrid.Worksheet sheet, int row, int col, string text)
        {
            var cell = sheet.Cells[row, col];
            var body = cell.GetType().GetField("Body", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(cell);
            cell.Data = text;
            body.GetType().GetMethod("RaiseSelectedItemChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(body, null);
        }

        /// <summary>
        /// Form06: a 桝 section's 路面状況 changed twice (桝 → 境界ブロック → 特殊堀) leaves only the 特殊堀 grid
        /// with the section's own 掘削埋戻 and 布設替取付管 grids on its tab.
        /// </summary>
        [Fact]
        public void 桝断面の路面状況を変えると前の路面状況のコントロールは消える()
        {
            var input = 入力();
            input.桝断面List.Add(new 桝断面ViewModel { 路面状況CODE = 0, 掘削延長 = "1.000" });
            var tag = 追加(input);

            using (var form = new Form06桝取本補修工入力(tag))
            {
                form.Show();
                var sheet = Field<unvell.ReoGrid.ReoGridControl>(form, "rg桝断面").CurrentWorksheet;
                選ぶ(sheet, 1, 1, "境界ブロック");
                選ぶ(sheet, 1, 1, "特殊堀");
                var tp = Field<System.Windows.Forms.TabControl>(form, "tb桝断面").TabPages[0];
                Assert.Equal(new[] { "rg掘削埋戻__1", "rg布設替取付管__1", "rg特殊堀__1" }, tp.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Name));
                form.Close();
            }
        }

        /// <summary>
        /// Form06: a restoration type chosen for an L形側溝 本管 section is set back to 即日復旧 in its own
        /// row, and the section's 斜め切断厚 is left as typed.
        /// </summary>
        [Fact]
        public void 本管断面の復旧タイプを変えると復旧タイプの行が即日復旧に戻る()
        {
            var input = 入力();
            var 本管 = 断面<本管断面ViewModel>(3);
            本管.斜め切断厚 = "0.100";
            input.本管断面List.Add(本管);
            var tag = 追加(input);

            using (var form = new Form06桝取本補修工入力(tag))
            {
                form.Show();
                選ぶ(Field<unvell.ReoGrid.ReoGridControl>(form, "rg本管断面").CurrentWorksheet, 12, 1, "仮復旧+本復旧");
                form.Close();
            }

            var 保存 = DataStore.入力情報_保存データ呼出()[tag.Key].桝取本入力.本管断面List[0];
            Assert.Equal("0.100", 保存.斜め切断厚);
            Assert.Equal(2, 保存.復旧タイプCODE);
        }

        /// <summary>
        /// When the 清算値 cannot be collected (here two 復旧 rows of one 桝断面 share a Key), the save
        /// tells its caller so instead of returning as if the values were kept.
        /// </summary>
        [Fact]
        public void 清算値を集められない保存は呼出元に失敗を返す()
        {
            var input = 入力();
            input.桝断面List.Add(new 桝断面ViewModel
            {
                路面状況CODE = 1, 掘削延長 = "1.000", 掘削深 = "1.000",
                境界ブロック_ブロックCODE = 1, 境界ブロック_ブロック厚 = "0.150", 境界ブロック_基礎Co厚 = "0.100", 境界ブロック_砕石厚 = "0.050", 境界ブロック_ブロック施工タイプCODE = 1,
            });
            var service = new 計算実行Service();
            var vm = service.CreateViewModel(追加(input));
            var 復旧List = vm.桝断面計算vmList.Single().復旧List;
            var 行 = 復旧List.First(a => a.Key != 0);
            行.清算値 = "1.000";
            復旧List.Add(new 復旧 { Key = 行.Key, 清算値 = "2.000" });

            Assert.Throws<ArgumentException>(() => service.清算値保存データ作成(vm));
        }

        /// <summary>
        /// 街渠 with 特殊堀 (取付管 and 本管): 1.000 wide, 2.000 long, 1.500 high digs 3.000, and the 発生土処分
        /// row takes that 路床掘削 volume, as its formula says.
        /// </summary>
        [Fact]
        public void 特殊堀ありの街渠は発生土処分に路床掘削量を出す()
        {
            var 取付管 = 断面<取付管断面ViewModel>((int)CommonConst.取付管_路面状況.街渠);
            取付管.街渠_特殊堀タイプCODE = 1;
            var 本管 = 断面<本管断面ViewModel>((int)CommonConst.本管_路面状況.街渠);
            本管.街渠_特殊堀タイプCODE = (int)CommonConst.本管_街渠_特殊堀タイプ.特殊堀あり;
            foreach (var vm in new IBase取付管本管断面ViewModel[] { 取付管, 本管 }) { vm.街渠_特殊堀幅 = "1.000"; vm.街渠_特殊堀高 = "1.500"; }
            var data = 入力(取付管);
            data.本管断面List.Add(本管);

            foreach (var 路床 in new[] { new 取付管断面計算Service().CreateViewModel(data)[0].掘削工_路床掘削List, new 本管断面計算Service().CreateViewModel(data)[0].掘削工_路床掘削List })
            {
                Assert.Equal(new[] { "3.000", "3.000" }, new[] { CommonConst.計算Key.路床掘削工_路床掘削掘削工, CommonConst.計算Key.路床掘削工_土砂処分 }.Select(key => 値(路床, key)));
            }
        }
    }
}
