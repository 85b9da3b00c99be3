using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using unvell.ReoGrid;
using Xunit;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// Jobs 13, 15, 16, 17 (input screens Form26/28/35/38), 21, 23, 24 (計算実行 screens Form32/29/36)
    /// and 28 (集計 screens Form33/34/37/39): each item is made in the DataStore as the main screen
    /// makes it, then the screens are opened on its tag and closed as the user closes them.
    /// </summary>
    public class 桝上部人孔内面被覆Tests
    {
        public 桝上部人孔内面被覆Tests()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            if (DataStore.工事情報_保存データ呼出() == null) DataStore.データ初期化();
        }

        private static void Call(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        private static Worksheet Sheet(Control parent, string name) =>
            ((ReoGridControl)parent.Controls.Find(name, true).First()).CurrentWorksheet;

        /// <summary>An item of the type with one row, added by DataStore as the main screen adds rows.</summary>
        private static 入力ListViewTag 項目(CommonConst.計算タイプ type)
        {
            var key = Guid.NewGuid().ToString();
            DataStore.入力情報_保存(key, new 入力ListViewModel
            {
                計算タイプ = type,
                タイトル = type.ToString(),
                桝上部入力 = new 桝上部入力ViewModel { 桝上部入力DataModel = new List<桝上部入力DataModel>() },
                人孔補修工開削入力 = new 人孔補修工開削入力ViewModel { 人孔補修工開削入力DataModel = new List<人孔補修工開削入力DataModel>() },
                人孔補修工機械入力 = new 人孔補修工機械入力ViewModel { 人孔補修工機械入力DataModel = new List<人孔補修工機械入力DataModel>() },
                内面被覆入力 = new 内面被覆入力ViewModel { 内面被覆入力DataModel = new List<内面被覆入力DataModel>() },
            });
            var row = new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.中項目, "");
            switch (type)
            {
                case CommonConst.計算タイプ.ます上部補修工: DataStore.入力情報_追加_桝上部(row); break;
                case CommonConst.計算タイプ.人孔補修工開削: DataStore.入力情報_追加_人孔補修工開削(row); break;
                case CommonConst.計算タイプ.人孔補修工機械: DataStore.入力情報_追加_人孔補修工機械(row); break;
                case CommonConst.計算タイプ.内面被覆: DataStore.入力情報_追加_内面被覆(row); break;
            }
            return new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.大項目, type.ToString());
        }

        private static 入力ListViewModel 保存データ(入力ListViewTag tag) => DataStore.入力情報_保存データ呼出()[tag.Key];

        /// <summary>表層 As (code 1) and 路盤 (code 7) per structure; the 表層 thickness tells which structure a row used.</summary>
        private static 舗装構成ViewModel 舗装() => new 舗装構成ViewModel
        {
            舗装識別番号 = "1",
            地区名 = "千代田区",
            舗装名称 = "As",
            歩車道区分_車道 = true,
            舗装構成_本復旧 = 層("50"),
            舗装構成_仮復旧_路盤先行なし = 層("30"),
            舗装構成_仮復旧_路盤先行あり = 層("40"),
            舗装構成_委託復旧 = 層("60"),
            舗装構成_現況舗装 = 層("50"),
        };

        private static 舗装構成DataModel 層(string 表層厚) => new 舗装構成DataModel { 表層1_名称CODE = "1", 表層1_厚 = 表層厚, 路盤1_名称CODE = "7", 路盤1_厚 = "150" };

        /// <summary>Every structure of the row's pavement gets a 表層 of Co (名称 3), 200 mm.</summary>
        private static void 表層をCo200にする(桝上部入力DataModel dm)
        {
            foreach (var 層 in new[] { dm.舗装構成.舗装構成_本復旧, dm.舗装構成.舗装構成_仮復旧_路盤先行なし, dm.舗装構成.舗装構成_仮復旧_路盤先行あり, dm.舗装構成.舗装構成_委託復旧, dm.舗装構成.舗装構成_現況舗装 })
            {
                層.表層1_名称CODE = "3";
                層.表層1_厚 = "200";
            }
        }

        /// <summary>L30 (L-lid 0.400×0.500 from M_24), repair range 1, dug 1.000×1.000×1.000; 本復旧 opening the same.</summary>
        private static 入力ListViewTag 桝上部(Action<桝上部入力DataModel> set = null)
        {
            var tag = 項目(CommonConst.計算タイプ.ます上部補修工);
            var dm = 保存データ(tag).桝上部入力.桝上部入力DataModel[0];
            dm.タイトル = "No1";
            dm.桝の種類CODE = 1;
            dm.補修範囲CODE = 1;
            dm.掘削幅 = dm.掘削延長 = dm.掘削深 = "1.000";
            dm.舗装_掘削幅 = dm.舗装_掘削延長 = "1.000";
            dm.舗装構成 = 舗装();
            set?.Invoke(dm);
            return tag;
        }

        /// <summary>Every row of a calculation view model, whatever list it sits in.</summary>
        private static List<工種データ> 行(object vm)
        {
            var rows = new List<工種データ>();
            void walk(object o, int depth)
            {
                if (o == null || depth > 8 || o is string || o is IDictionary || o.GetType().IsPrimitive) return;
                if (o is 工種データ row) { rows.Add(row); return; }
                if (o is IEnumerable list) { foreach (var x in list) walk(x, depth + 1); return; }
                foreach (var p in o.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0 && !p.PropertyType.IsArray))
                    walk(p.GetValue(o), depth + 1);
            }
            walk(vm, 0);
            return rows;
        }

        private static 工種データ 行(IEnumerable<工種データ> list, CommonConst.計算Key key) => list.Single(a => a.Key == key);

        /// <summary>
        /// Typing into the 基本情報 grid and closing the screen (FormClosed → データ保存) stores the
        /// values in the item; opening the screen again shows them.
        /// </summary>
        [Theory]
        [InlineData((int)CommonConst.計算タイプ.ます上部補修工, "B21", "掘削深")]
        [InlineData((int)CommonConst.計算タイプ.人孔補修工開削, "B26", "掘削深_m")]
        [InlineData((int)CommonConst.計算タイプ.人孔補修工機械, "B14", "アンカーボルト数")]
        public void 入力画面は閉じると入力を保存し開き直すと表示する(int 計算タイプ, string cell, string property)
        {
            var type = (CommonConst.計算タイプ)計算タイプ;
            var tag = 項目(type);
            Func<Form> open;
            Func<object> model;
            switch (type)
            {
                case CommonConst.計算タイプ.ます上部補修工:
                    open = () => new Form26桝上部入力(tag);
                    model = () => 保存データ(tag).桝上部入力.桝上部入力DataModel[0];
                    break;
                case CommonConst.計算タイプ.人孔補修工開削:
                    open = () => new Form28人孔補修工開削入力(tag);
                    model = () => 保存データ(tag).人孔補修工開削入力.人孔補修工開削入力DataModel[0];
                    break;
                default:
                    open = () => new Form35人孔補修工機械入力(tag);
                    model = () => 保存データ(tag).人孔補修工機械入力.人孔補修工機械入力DataModel[0];
                    break;
            }

            using (var form = open())
            {
                form.Show();
                var sheet = Sheet(form, "rg基本情報_" + ID(model()));
                sheet.Cells["B2"].Data = "桝前面";
                sheet.Cells[cell].Data = "1.200";
                Call(form, "bt終了_Click");
            }

            Assert.Equal("桝前面", model().GetType().GetProperty("補修名称").GetValue(model()));
            Assert.Equal("1.200", model().GetType().GetProperty(property).GetValue(model()));
            using (var form = open())
            {
                form.Show();
                var sheet = Sheet(form, "rg基本情報_" + ID(model()));
                Assert.Equal(("桝前面", "1.200"), (sheet.Cells["B2"].Data?.ToString(), sheet.Cells[cell].Data?.ToString()));
                form.Close();
            }
        }

        private static string ID(object dm) =>
            (string)dm.GetType().GetProperties().First(p => p.Name.EndsWith("ID") && p.Name != "入力情報ID" && p.Name != "舗装構成ID").GetValue(dm);

        /// <summary>
        /// Form38: a quantity typed in one of the twelve grids (3 methods × 緊急/迅速 × 昼/夜) is kept
        /// when the screen closes and comes back when it opens; Form39 totals the 保安要員 of every
        /// method on the unit price of that grid's 単価区分 and 施工区分.
        /// </summary>
        [Theory]
        [InlineData("緊急_昼", "CIVIL-02-001", "緊", "昼")]
        [InlineData("緊急_夜", "CIVIL-02-002", "緊", "夜")]
        [InlineData("迅速_昼", "CIVIL-02-003", "迅", "昼")]
        [InlineData("迅速_夜", "CIVIL-02-004", "迅", "夜")]
        public void 内面被覆は緊急迅速と昼夜の表ごとに保存し保安要員を単価ごとに集計する(string 表, string civil, string 単価区分, string 施工区分)
        {
            var tag = 項目(CommonConst.計算タイプ.内面被覆);
            using (var form = new Form38内面被覆入力(tag))
            {
                form.Show();
                Sheet(form.Controls.Find("tab内面被覆_page_本管形成工法", true)[0], "rg" + 表).Cells["D7"].Data = "2";
                Sheet(form.Controls.Find("tab内面被覆_page_本管止水工法", true)[0], "rg" + 表).Cells["D9"].Data = "3";
                Call(form, "bt終了_Click");
            }
            using (var form = new Form38内面被覆入力(tag))
            {
                form.Show();
                Assert.Equal("2", Sheet(form.Controls.Find("tab内面被覆_page_本管形成工法", true)[0], "rg" + 表).Cells["D7"].Data?.ToString());
                form.Close();
            }

            using (var form = new Form39内面被覆集計(tag))
            {
                var sheet = Sheet(form, "rg合計");
                Assert.Equal(3, sheet.RowCount);
                Assert.Equal(
                    (単価Util.単価情報の取得(civil).単価コード, "2", "3", "5", 単価区分, 施工区分),
                    (sheet.Cells[2, 1].Data?.ToString(), sheet.Cells[2, 5].Data?.ToString(), sheet.Cells[2, 6].Data?.ToString(), sheet.Cells[2, 8].Data?.ToString(), sheet.Cells[2, 9].Data?.ToString(), sheet.Cells[2, 10].Data?.ToString()));
            }
        }

        /// <summary>
        /// Form32 calculates from the saved input and saves its sheets on closing
        /// (DataStore.桝上部_計算実行_保存): 舗装版破砕面積 = 1.000×1.000－L桝蓋 0.400×0.500 = 0.800, the
        /// 汚水桝上部補修工 of L30 / range 1 (CIVIL-09-011), and the 本復旧 sheet paves 1.000 m2 × 5 cm.
        /// </summary>
        [Fact]
        public void 桝上部の計算実行は入力と単価から即日仮復旧と本復旧の数量を作り保存する()
        {
            var tag = 桝上部();

            using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }

            var 計算 = 保存データ(tag).桝上部入力.計算実行vm.計算DataList.Single();
            var 即日 = 行(計算.掘削埋戻_即日仮復旧計算);
            Assert.Equal("0.800", 行(即日, CommonConst.計算Key.舗装版破砕工_As舗装版破砕工).計算値);
            Assert.Equal("0.640", 行(即日, CommonConst.計算Key.路床掘削工_路床掘削掘削工).計算値);
            var 補修工 = 行(即日, CommonConst.計算Key.復旧_汚水桝上部補修工);
            Assert.Equal(("1", "CIVIL-09-011", 単価Util.単価情報の取得("CIVIL-09-011").単価コード), (補修工.計算値, 補修工.CIVILコード, 補修工.単価));
            Assert.Equal("5.000", 行(計算.本復旧計算.舗装復旧List, CommonConst.計算Key.舗装復旧_表層1).計算値);
        }

        /// <summary>
        /// 舗装_復旧方法: 仮復旧 methods pave the 即日 sheet with their 仮復旧 structure and have a 本復旧
        /// sheet only for 仮復旧(As路) (1); 完全復旧 (2) paves the 即日 sheet with the 本復旧 structure.
        /// The 表層 row is 舗装版破砕面積 0.800 × the structure's thickness in cm.
        /// </summary>
        [Theory]
        [InlineData(0, "2.400", false)]
        [InlineData(1, "3.200", true)]
        [InlineData(2, "4.000", false)]
        [InlineData(7, "4.800", false)]
        public void 桝上部の復旧方法で即日仮復旧の舗装構成と本復旧の有無が決まる(int 復旧方法, string 表層, bool 本復旧あり)
        {
            var tag = 桝上部(dm => dm.舗装_復旧方法CODE = 復旧方法);

            using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }

            var 計算 = 保存データ(tag).桝上部入力.計算実行vm.計算DataList.Single();
            Assert.Equal(表層, 行(計算.掘削埋戻_即日仮復旧計算.仮復旧List, CommonConst.計算Key.舗装復旧_表層1).計算値);
            Assert.Equal(本復旧あり, 計算.本復旧計算.舗装復旧List?.Any() == true);
        }

        /// <summary>
        /// 単価区分 (緊急/迅速) and 施工区分 (昼/夜) of the input choose the unit price of each row: the
        /// pavement row takes the 単価区分 table's column for the pair, and is labelled with it.
        /// </summary>
        [Theory]
        [InlineData(0, 0, "緊", "昼")]
        [InlineData(0, 1, "緊", "夜")]
        [InlineData(1, 0, "迅", "昼")]
        [InlineData(1, 1, "迅", "夜")]
        public void 桝上部の単価区分と施工区分で単価が決まる(int 単価区分, int 施工区分, string 単価区分名, string 施工区分名)
        {
            var tag = 桝上部(dm => { dm.単価区分CODE = 単価区分; dm.施工区分CODE = 施工区分; });
            var 区分 = CacheDataStore.単価区分List.First(a => a.緊急昼 == "CIVIL-10-026");
            var civil = new[,] { { 区分.緊急昼, 区分.緊急深夜間 }, { 区分.迅速昼, 区分.迅速深夜間 } }[単価区分, 施工区分];

            using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }

            var 表層 = 行(保存データ(tag).桝上部入力.計算実行vm.計算DataList.Single().掘削埋戻_即日仮復旧計算.仮復旧List, CommonConst.計算Key.舗装復旧_表層1);
            Assert.Equal((civil, 単価区分名, 施工区分名, 単価Util.単価情報の取得(civil).単価コード), (表層.CIVILコード, 表層.単価区分, 表層.施工区分, 表層.単価));
        }

        /// <summary>
        /// Form29 on 掘削縦 × 掘削横 1.000 × 1.000: 切断 (1.000＋1.000)×2 = 4.000, 破砕 1.000, and the 仮復旧
        /// sheet paves 1.000 m2 with the 仮復旧(路盤先行) structure (表層 4 cm, 路盤 15 cm); saved on closing.
        /// </summary>
        [Fact]
        public void 人孔開削の計算実行は入力と単価から数量を作り保存する()
        {
            var tag = 項目(CommonConst.計算タイプ.人孔補修工開削);
            var dm = 保存データ(tag).人孔補修工開削入力.人孔補修工開削入力DataModel[0];
            dm.タイトル = "No1";
            dm.掘削縦_m = dm.掘削横_m = dm.掘削深_m = "1.000";
            dm.本復旧_掘削縦_m = dm.本復旧_掘削横_m = "1.000";
            dm.舗装構成 = 舗装();

            using (var form = new Form29人孔補修工開削計算実行(tag, true)) { form.Show(); form.Close(); }

            var 即日 = 保存データ(tag).人孔補修工開削入力.人孔補修工開削計算vm.計算DataList.Single().掘削埋戻_即日仮復旧計算;
            var rows = 行(即日);
            Assert.Equal("4.000", 行(即日.舗装版切断工List, CommonConst.計算Key.舗装版切断工_As切断舗装版切断工).計算値);
            Assert.Equal("1.000", 行(rows, CommonConst.計算Key.舗装版破砕工_As舗装版破砕工).計算値);
            var 表層 = 行(即日.仮復旧List, CommonConst.計算Key.舗装復旧_表層1);
            Assert.Equal(("4.000", "CIVIL-10-026", 単価Util.単価情報の取得("CIVIL-10-026").単価コード), (表層.計算値, 表層.CIVILコード, 表層.単価));
            Assert.Equal("15.000", 行(即日.仮復旧List, CommonConst.計算Key.舗装復旧_路盤1).計算値);
        }

        /// <summary>
        /// Form36 on 施工径 1.000 (as Form35 leaves it): 施工面積 = 1.000²×π/4 = 0.785, which is also the
        /// 舗装版破砕面積 with no existing frame; its As処分 is 0.785 × 0.05 = 0.039.
        /// </summary>
        [Fact]
        public void 人孔機械の計算実行は施工径から数量を作り保存する()
        {
            var tag = 項目(CommonConst.計算タイプ.人孔補修工機械);
            var dm = 保存データ(tag).人孔補修工機械入力.人孔補修工機械入力DataModel[0];
            dm.タイトル = "No1";
            dm.施工径_m = "1.000";
            dm.舗装構成 = 舗装();

            using (var form = new Form36人孔補修工機械計算実行(tag, true)) { form.Show(); form.Close(); }

            var 即日 = 保存データ(tag).人孔補修工機械入力.人孔補修工機械計算vm.計算DataList.Single().掘削埋戻_即日仮復旧計算;
            Assert.Contains(即日.計算諸元List, a => a.式 == "施工面積＝施工径^2×π／4＝0.785");
            var 処分 = 行(即日.舗装版破砕工List, CommonConst.計算Key.舗装版破砕工_As処分アスコン等処分工);
            Assert.Equal(("0.039", "CIVIL-15-001"), (処分.計算値, 処分.CIVILコード));
        }

        /// <summary>
        /// 集計 (Form33/34/37) totals the saved calculation per unit price: the row of a price carries
        /// the sum of that price's quantities over the sheets of the section.
        /// </summary>
        [Theory]
        [InlineData((int)CommonConst.計算タイプ.ます上部補修工, "CIVIL-10-104")]
        [InlineData((int)CommonConst.計算タイプ.人孔補修工開削, "CIVIL-10-104")]
        [InlineData((int)CommonConst.計算タイプ.人孔補修工機械, "CIVIL-15-001")]
        public void 集計は保存した計算を単価ごとに合計する(int 計算タイプ, string civil)
        {
            var type = (CommonConst.計算タイプ)計算タイプ;
            入力ListViewTag tag;
            Func<object> 計算;
            Func<Form> 集計;
            switch (type)
            {
                case CommonConst.計算タイプ.ます上部補修工:
                    tag = 桝上部();
                    using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }
                    計算 = () => 保存データ(tag).桝上部入力.計算実行vm;
                    集計 = () => new Form33桝上部集計(tag);
                    break;
                case CommonConst.計算タイプ.人孔補修工開削:
                    tag = 項目(type);
                    var 開削 = 保存データ(tag).人孔補修工開削入力.人孔補修工開削入力DataModel[0];
                    開削.掘削縦_m = 開削.掘削横_m = 開削.掘削深_m = 開削.本復旧_掘削縦_m = 開削.本復旧_掘削横_m = "1.000";
                    開削.舗装構成 = 舗装();
                    using (var form = new Form29人孔補修工開削計算実行(tag, true)) { form.Show(); form.Close(); }
                    計算 = () => 保存データ(tag).人孔補修工開削入力.人孔補修工開削計算vm;
                    集計 = () => new Form34人孔補修工開削集計(tag);
                    break;
                default:
                    tag = 項目(type);
                    var 機械 = 保存データ(tag).人孔補修工機械入力.人孔補修工機械入力DataModel[0];
                    機械.施工径_m = "1.000";
                    機械.舗装構成 = 舗装();
                    using (var form = new Form36人孔補修工機械計算実行(tag, true)) { form.Show(); form.Close(); }
                    計算 = () => 保存データ(tag).人孔補修工機械入力.人孔補修工機械計算vm;
                    集計 = () => new Form37人孔補修工機械集計(tag);
                    break;
            }
            var 合計 = 行(計算()).Where(a => a.CIVILコード == civil).Sum(a => a.計算値.ConvertToDecimal());
            Assert.NotEqual(0m, 合計);

            using (var form = 集計())
            {
                var sheet = Sheet(form, "rg合計");
                var row = Enumerable.Range(2, sheet.RowCount - 2).Single(r => sheet.Cells[r, 1].Data?.ToString() == 単価Util.単価情報の取得(civil).単価コード);
                Assert.Equal(合計, sheet.Cells[row, 6].Data.ToString().ConvertToDecimal());
            }
        }

        /// <summary>
        /// Form35 works 施工径 (B10) out of its dropdowns (補修範囲 B6, 新設人孔蓋 B8, 工法 B9, 特殊施工径 B11)
        /// and saves it; the cover's 撤去据付工 price follows from 特殊施工径, 工法 and that 施工径.
        /// </summary>
        [Theory]
        [InlineData("鉄枠まで", "RCH-80UH-CP100 (3)", "スライド工法", "", "1.0", "CIVIL-08-006")]
        [InlineData("調整コンクリートまで", "RCH-70UH-CP100 (9)", "置き換え工法2", "", "1.40", "CIVIL-08-014")]
        [InlineData("鉄枠まで", "RCH-80UH-CP100 (3)", "置き換え工法2", "あり", "1.40", "CIVIL-08-013")]
        public void 人孔機械の施工径は入力画面の選択から決まる(string 補修範囲, string 新設人孔蓋, string 工法, string 特殊施工径, string 施工径, string civil)
        {
            var tag = 項目(CommonConst.計算タイプ.人孔補修工機械);
            var dm = 保存データ(tag).人孔補修工機械入力.人孔補修工機械入力DataModel[0];
            using (var form = new Form35人孔補修工機械入力(tag))
            {
                form.Show();
                var sheet = Sheet(form, "rg基本情報_" + dm.人孔補修工機械ID);
                sheet.Cells["B4"].Data = "緊急";
                sheet.Cells["B6"].Data = 補修範囲;
                sheet.Cells["B8"].Data = 新設人孔蓋;
                sheet.Cells["B9"].Data = 工法;
                sheet.Cells["B11"].Data = 特殊施工径;
                Assert.Equal(施工径, sheet.Cells["B10"].Data?.ToString());
                Call(form, "bt終了_Click");
            }

            dm = 保存データ(tag).人孔補修工機械入力.人孔補修工機械入力DataModel[0];
            Assert.Equal(施工径, dm.施工径_m);
            Assert.Equal(civil, 単価Util.単価情報の取得_機械_人孔蓋撤去据付工(dm.単価区分CODE, dm.特殊施工径CODE, dm.工法CODE, dm.施工径_m.ConvertToDecimal()).CIVILコード);
        }

        /// <summary>The dropdown lists Form28 (開削) and Form35 (機械) load through their services hold the master rows.</summary>
        [Theory]
        [InlineData(false, "補修範囲_人孔補修開削ComboBoxData取得")]
        [InlineData(false, "人孔補修工_再利用タイプComboBoxData取得")]
        [InlineData(false, "副管取付工_本管径ComboBoxData取得")]
        [InlineData(false, "副管高ComboBoxData取得")]
        [InlineData(false, "副管径_人孔形状_落差ComboBoxData取得")]
        [InlineData(true, "補修範囲_機械施工ComboBoxData取得")]
        [InlineData(true, "工法ComboBoxData取得")]
        [InlineData(true, "特殊施工径ComboBoxData取得")]
        public void 人孔の入力画面のコンボボックスに選択肢がある(bool 機械, string 取得)
        {
            Service.BaseService service = 機械 ? (Service.BaseService)new Service.陥没調査入力.人孔補修工機械入力Service() : new Service.陥没調査入力.人孔補修工開削入力Service();
            var data = (Dictionary<int, string>)service.GetType().GetMethod(取得).Invoke(service, null);
            Assert.Equal(string.Empty, data[-1]);
            Assert.Contains(data, a => a.Key >= 0 && a.Value != string.Empty);
        }

        /// <summary>
        /// Form26 with a 丸50・鉄蓋 row (鉄枠 from C054) before a 丸70・鉄蓋 row (C052): closing saves each
        /// row's 鉄枠種類 as chosen, whichever list was bound last.
        /// </summary>
        [Fact]
        public void 桝上部の鉄枠種類は行ごとの桝の種類の一覧で保存する()
        {
            var tag = 桝上部(dm => { dm.桝の種類CODE = 4; dm.鉄枠種類CODE = 3; dm.モルタル型枠高 = ""; });
            DataStore.入力情報_追加_桝上部(new 入力ListViewTag(tag.Key, tag.Type, 入力ListViewTag.LevelEnum.中項目, ""));
            var 二行目 = 保存データ(tag).桝上部入力.桝上部入力DataModel[1];
            二行目.桝の種類CODE = 6;
            二行目.鉄枠種類CODE = 1;
            二行目.モルタル型枠高 = "";
            using (var form = new Form26桝上部入力(tag))
            {
                form.Show();
                Call(form, "bt終了_Click");
            }
            Assert.Equal(new[] { 3, 1 }, 保存データ(tag).桝上部入力.桝上部入力DataModel.Select(a => a.鉄枠種類CODE));
        }

        /// <summary>
        /// 本復旧 sheet of a Co surface (表層 Co 200 mm in every structure): the 仮復旧部 Coこわし is the
        /// 仮復旧面積 0.800, and the 影響範囲部 Co処分 is (舗装復旧面積 1.000－仮復旧面積 0.800)×Co厚 0.200 = 0.040.
        /// </summary>
        [Fact]
        public void 桝上部の本復旧はCo舗装のこわしを仮復旧面積で処分を影響範囲の体積で出す()
        {
            var tag = 桝上部(dm =>
            {
                dm.舗装_復旧方法CODE = 1;
                表層をCo200にする(dm);
            });

            using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }

            var 本復旧 = 保存データ(tag).桝上部入力.計算実行vm.計算DataList.Single().本復旧計算;
            Assert.Equal("0.800", 行(本復旧.仮復旧部_舗装版破砕工List, CommonConst.計算Key.桝上部本復旧_舗装版破砕工_Coこわしコンクリートこわし工).計算値);
            Assert.Equal("0.040", 行(本復旧.影響範囲部_舗装版破砕工List, CommonConst.計算Key.影響範囲部_舗装版破砕工_Co処分アスコン等処分工).計算値);
        }

        /// <summary>
        /// 完全復旧 (舗装_復旧方法 2) of an L桝 whose L形 is broken (L形幅 0.200): the 即日 路床掘削 of the
        /// 舗装部 is 舗装部掘削面積(路床) (1.000×1.000－L桝蓋 0.200－L形 0.120 = 0.680) × (掘削深－既設舗装厚),
        /// and the 計 adds the L形部 0.120×(1.000－L形側溝総厚 0, none entered) = 0.120.
        /// </summary>
        [Fact]
        public void 桝上部の完全復旧は舗装部の路床掘削を舗装部掘削面積路床から出す()
        {
            var tag = 桝上部(dm => { dm.舗装_復旧方法CODE = 2; dm.L形側溝_L形こわしCODE = 1; dm.L形側溝_幅 = "0.200"; });

            using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }

            var 路床 = 保存データ(tag).桝上部入力.計算実行vm.計算DataList.Single().掘削埋戻_即日仮復旧計算.掘削工_路床掘削List;
            Assert.Equal("0.680×(1.000－0.200)＝0.544", 路床[1].計算式_数式);
            Assert.Equal("0.664", 行(路床, CommonConst.計算Key.路床掘削工_路床掘削掘削工).計算値);
        }

        /// <summary>
        /// Night work on a Co surface thicker than 15 cm, broken and loaded by hand (工事情報's default for
        /// ます上部), takes the night code of the day/night pair 108/109, not the daytime 108.
        /// </summary>
        [Fact]
        public void 桝上部の夜間の厚いCoこわしは夜間の単価で計算する()
        {
            var tag = 桝上部(dm =>
            {
                dm.施工区分CODE = (int)CommonConst.施工区分.夜間;
                表層をCo200にする(dm);
            });

            using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }

            var 即日 = 保存データ(tag).桝上部入力.計算実行vm.計算DataList.Single().掘削埋戻_即日仮復旧計算;
            Assert.Equal("CIVIL-10-109", 行(即日.舗装版破砕工List, CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工).CIVILコード);
        }

        /// <summary>
        /// 即日 路床掘削 of an L桝 whose L形 is broken (L形幅 0.200, L形側溝 150＋100＋100 mm): the L形部 is dug
        /// below the L形側溝 (0.120×(1.000－総厚 0.350) = 0.078), not below the existing pavement, so the 計
        /// is 0.544＋0.078 = 0.622 and the 発生土処分 carries the same.
        /// </summary>
        [Fact]
        public void 桝上部のL形部の路床掘削はL形側溝総厚の下を掘る()
        {
            var tag = 桝上部(dm =>
            {
                dm.L形側溝_L形こわしCODE = 1;
                dm.L形側溝_幅 = "0.200";
                dm.L形側溝_ブロック厚 = "0.150";
                dm.L形側溝_基礎Co厚 = dm.L形側溝_砕石厚 = "0.100";
            });

            using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }

            var 路床 = 保存データ(tag).桝上部入力.計算実行vm.計算DataList.Single().掘削埋戻_即日仮復旧計算.掘削工_路床掘削List;
            Assert.Equal("0.120×(1.000－0.350)＝0.078", 路床[3].計算式_数式);
            Assert.Equal("0.622", 行(路床, CommonConst.計算Key.路床掘削工_路床掘削掘削工).計算値);
            Assert.Equal("0.622", 行(路床, CommonConst.計算Key.路床掘削工_土砂処分).計算値);
        }

        /// <summary>
        /// Coこわし of the 鉄蓋 round kinds (丸50・鉄蓋 4, 丸70・鉄蓋 6) is, as for the Co蓋 kinds, 蓋＋縁塊＋異形塊
        /// repaired to 異形塊 (range 2) and 蓋＋縁塊 repaired to 縁塊 (range 1), each part 0.010 in M_28, and its
        /// formula names the parts it sums.
        /// </summary>
        [Theory]
        [InlineData(4, 2, "0.010＋0.010＋0.010＝0.030", "0.030")]
        [InlineData(6, 2, "0.010＋0.010＋0.010＝0.030", "0.030")]
        [InlineData(4, 1, "0.010＋0.010＝0.020", "0.020")]
        [InlineData(6, 1, "0.010＋0.010＝0.020", "0.020")]
        public void 桝上部の鉄蓋丸桝のCoこわしは式に書いた部分を足す(int 桝の種類, int 補修範囲, string 数式, string 量)
        {
            var tag = 桝上部(dm => { dm.桝の種類CODE = 桝の種類; dm.補修範囲CODE = 補修範囲; dm.鉄枠種類CODE = 1; dm.モルタル型枠高 = ""; });

            using (var form = new Form32桝上部計算実行(tag, true)) { form.Show(); form.Close(); }

            var こわし = 行(行(保存データ(tag).桝上部入力.計算実行vm.計算DataList.Single().掘削埋戻_即日仮復旧計算), CommonConst.計算Key.桝こわし_Co処分);
            Assert.Equal((数式, 量), (こわし.計算式_数式, こわし.計算値));
        }
    }
}
