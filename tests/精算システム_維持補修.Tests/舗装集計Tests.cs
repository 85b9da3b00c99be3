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
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// Jobs 12, 20, 27 and 28: Form07 (input saved on closing), Form18 (計算実行 from the input and the
    /// 単価 master), the 集計 of its sheet, and Form17 (a 桝取本 calculation's sections sent to a
    /// 舗装集計: new, added, overwritten), on the DataStore state the main screen leaves.
    /// </summary>
    public class 舗装集計Tests
    {
        public 舗装集計Tests()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            DataStore.データ初期化();
        }

        private static void Call(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static IEnumerable<Control> 全部(Control c) => c.Controls.Cast<Control>().SelectMany(a => new[] { a }.Concat(全部(a)));

        private static Worksheet Grid(Form form, string name) => ((ReoGridControl)全部(form).Single(a => a.Name == name)).CurrentWorksheet;

        /// <summary>Runs act; every message box that opens meanwhile is answered Yes and its text kept.</summary>
        private static List<string> 操作(Action act)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                {
                    messages.Add(f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))
                        .FirstOrDefault(x => x != null && x != f.Text));
                    f.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>密粒度As (M_21 コード 1, CIVIL-10-026 緊急昼) 50mm as the 本復旧 surface.</summary>
        private static 舗装構成ViewModel 舗装(string 地区名 = "千代田区", string 識別番号 = "T1") => new 舗装構成ViewModel
        {
            地区名 = 地区名,
            舗装識別番号 = 識別番号,
            舗装名称 = "車道標準",
            歩車道区分_車道 = true,
            舗装構成_本復旧 = new 舗装構成DataModel { 表層1_名称CODE = "1", 表層1_厚 = "50" },
        };

        private static 入力ListViewTag 舗装集計を登録(CommonConst.舗装集計入力画面Mode mode)
        {
            var vm = new 舗装集計入力ViewModel { 備考 = "舗装集計" };
            vm.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel
            {
                舗装集計入力ID = Guid.NewGuid().ToString(),
                タイトル = "車道",
                復旧タイプCODE = (int)CommonConst.復旧タイプ.仮_本,
                自己負担率 = "100",
                舗装構成 = 舗装(),
            });
            if (mode == CommonConst.舗装集計入力画面Mode.舗装集計)
            {
                return new 入力ListViewTag(DataStore.舗装集計入力_追加(vm), CommonConst.計算タイプ.舗装集計, 入力ListViewTag.LevelEnum.大項目, "舗装集計");
            }
            var key = Guid.NewGuid().ToString();
            DataStore.入力情報_保存(key, new 入力ListViewModel { タイトル = "本復旧単独", 計算タイプ = CommonConst.計算タイプ.本復旧単独, 本復旧単独入力 = vm });
            return new 入力ListViewTag(key, CommonConst.計算タイプ.本復旧単独, 入力ListViewTag.LevelEnum.大項目, "本復旧単独");
        }

        private static 舗装集計入力ViewModel 保存データ(入力ListViewTag tag) =>
            tag.Type == CommonConst.計算タイプ.舗装集計 ? DataStore.舗装集計入力_保存データ呼出(tag.Key) : DataStore.本復旧単独入力_保存データ呼出(tag.Key);

        /// <summary>Own 仮復旧 2×10 and another company's 1×5 (rate 20/25), a 舗装復旧 2×10 with 12 m of cut, 3 m of L形側溝.</summary>
        private static void 入力する(Form07舗装集計入力 form)
        {
            var 仮 = Grid(form, "rg仮復旧面積_0");
            仮[2, 1] = "桝-1"; 仮[2, 3] = "2"; 仮[2, 4] = "10";
            仮[3, 1] = "他社"; 仮[3, 2] = "他企業"; 仮[3, 3] = "1"; 仮[3, 4] = "5";
            var 舗 = Grid(form, "rg舗装復旧_0");
            舗[2, 1] = "車道"; 舗[2, 2] = "2"; 舗[2, 3] = "10"; 舗[2, 18] = "12";
            var 関 = Grid(form, "rg関連補修工事_0");
            関[2, 1] = "L形側溝 250B"; 関[2, 2] = "3";
        }

        [Theory]
        [InlineData("舗装集計")]
        [InlineData("本復旧単独")]
        public void Form07の入力は閉じると保存され開き直すと戻る(string 画面Mode)
        {
            var mode = (CommonConst.舗装集計入力画面Mode)Enum.Parse(typeof(CommonConst.舗装集計入力画面Mode), 画面Mode);
            var tag = 舗装集計を登録(mode);
            using (var form = new Form07舗装集計入力(tag, mode))
            {
                入力する(form);
                Call(form, "bt終了_Click");
            }

            // 保存 writes the project DB; opening it again reads the rows back through the entities.
            var data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "hs_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(data);
            AppConfig.DataDirPath = data + @"\";
            try
            {
                new 精算システム_維持補修.Service.入力画面.入力画面Service().新規保存("P");
                DataStore.DBToDataStore();
            }
            finally
            {
                AppConfig.DataDirPath = AppConfig.DefaultDataDirPath;
                AppConfig.工事名 = AppConfig.工事名未設定;
            }

            var dm = 保存データ(tag).舗装集計入力DataModelList.Single();
            Assert.Equal(("車道", "80.00", "千代田区"), (dm.タイトル, dm.自己負担率, dm.舗装構成.地区名));
            Assert.Equal(new[] { ("桝-1", "", "2", "10", 20m), ("他社", "他企業", "1", "5", 5m) },
                dm.舗装集計_仮復旧面積DataModelList.Select(a => (a.施工箇所, a.他企業チェック, a.幅, a.延長, a.仮復旧_面積.ConvertToDecimal())));
            var 舗装復旧 = dm.舗装集計_舗装復旧DataModelList.Single();
            Assert.Equal(("車道", 20m, 16m, 12m, 9.6m), (舗装復旧.施工箇所, 舗装復旧.舗装復旧_面積.ConvertToDecimal(), 舗装復旧.自己負担_面積.ConvertToDecimal(), 舗装復旧.切断延長.ConvertToDecimal(), 舗装復旧.自己負担切断延長.ConvertToDecimal()));
            var 関連 = dm.舗装集計_関連補修工事DataModelList.Single();
            Assert.Equal(("L形側溝 250B", 2.4m), (関連.タイプ, 関連.自己負担延長.ConvertToDecimal()));
            Assert.Empty(dm.舗装集計_路盤復旧DataModelList);

            using (var form = new Form07舗装集計入力(tag, mode))
            {
                var 仮 = Grid(form, "rg仮復旧面積_0");
                Assert.Equal(("桝-1", "2", "10", "他企業"), (仮[2, 1].ConvertToString(), 仮[2, 3].ConvertToString(), 仮[2, 4].ConvertToString(), 仮[3, 2].ConvertToString()));
                Assert.Equal(12m, Grid(form, "rg舗装復旧_0")[2, 18].ConvertToString().ConvertToDecimal());
            }
        }

        [Fact]
        public void Form18の計算実行は入力と単価マスタから数量と単価を出し集計はその合計を出す()
        {
            var tag = 舗装集計を登録(CommonConst.舗装集計入力画面Mode.舗装集計);
            using (var form = new Form07舗装集計入力(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                入力する(form);
                Call(form, "bt終了_Click");
            }

            using (var form = new Form18舗装集計計算実行(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                var 計算 = Field<舗装集計入力ViewModel>(form, "_data").舗装集計計算実行vm.計算DataList.Single();
                // 表層1: 自己負担の舗装面積 16 m2 × 5 cm (1cm換算), priced by M_21 コード 1's CIVIL code.
                var 表層 = 計算.舗装復旧List.Single(a => a.Key == CommonConst.計算Key.舗装復旧_表層1);
                var 単価 = CacheDataStore.単価List.Single(a => a.CIVILコード == "CIVIL-10-026");
                Assert.Equal((80m, "CIVIL-10-026", 単価.単価コード, 単価.単位), (表層.計算値.ConvertToDecimal(), 表層.CIVILコード, 表層.単価, 表層.単位));
                Assert.NotEmpty(計算.関連補修工事List);
                form.Show();
                form.Close();
            }

            var data = DataStore.入力情報_保存データ呼出()[tag.Key];
            Assert.NotNull(data.舗装集計入力.舗装集計計算実行vm);
            var 集計 = new 舗装集計_本復旧単独_集計Service().CreateViewModel(data).集計DataModelList;
            var 表層集計 = 集計.Single(a => a.単価コード == CacheDataStore.単価List.Single(b => b.CIVILコード == "CIVIL-10-026").単価コード);
            Assert.Equal(80m, 表層集計.数量.Last().ConvertToDecimal());

            using (var form20 = new Form20舗装集計_本復旧単独_集計(tag))
                Assert.Contains(((object[,])Grid(form20, "rg合計").Ranges["B3:B" + (集計.Count + 2)].Data).Cast<object>(), a => a.ConvertToString() == 表層集計.単価コード);
        }

        /// <summary>A 桝取本 entry whose 桝 sections all carry a 舗装構成 (as Form14 leaves it after 計算実行).</summary>
        private static 入力ListViewTag 桝取本を登録(params 桝断面ViewModel[] 断面)
        {
            var key = Guid.NewGuid().ToString();
            var vm = new 入力ListViewModel
            {
                タイトル = "桝取本",
                桝_備考 = "No1",
                計算タイプ = CommonConst.計算タイプ.桝取本,
                桝取本入力 = new 桝取本入力ViewModel { 桝_掘削幅 = "0.8", 桝_新設桝CODE = 2 },
            };
            vm.桝取本入力.桝断面List.AddRange(断面);
            DataStore.入力情報_保存(key, vm);
            return new 入力ListViewTag(key, CommonConst.計算タイプ.桝取本, 入力ListViewTag.LevelEnum.大項目, "桝取本");
        }

        private static 桝断面ViewModel 桝(int index, string 延長 = "1.5", int 施工区分 = 0, int 復旧タイプ = 0, int 単価区分 = 0, string 地区名 = "千代田区", string 識別番号 = "T1") => new 桝断面ViewModel
        {
            桝断面ID = Guid.NewGuid().ToString(),
            Index = index,
            路面状況CODE = -1,
            掘削延長 = 延長,
            施工区分CODE = 施工区分,
            復旧タイプCODE = 復旧タイプ,
            単価区分CODE = 単価区分,
            舗装構成 = 舗装(地区名, 識別番号),
        };

        private static bool Form17(入力ListViewTag tag, string button, Action<Form17舗装集計先の選択> 選択 = null)
        {
            using (var form = new Form17舗装集計先の選択(tag))
            {
                form.Show();
                選択?.Invoke(form);
                操作(() => Call(form, button));
                return form.closeFlag;
            }
        }

        [Theory]
        [InlineData("新規追加")]
        [InlineData("既存に追加")]
        [InlineData("上書き")]
        public void Form17は断面の舗装から舗装集計を作り足し上書きしForm07で開ける(string 操作名)
        {
            var 断面 = 桝(0);
            var tag = 桝取本を登録(断面);
            string key;
            if (操作名 == "既存に追加")
            {
                var 既存 = 舗装集計を登録(CommonConst.舗装集計入力画面Mode.舗装集計);
                Assert.True(Form17(tag, "bt既存に追加_Click", f => Field<ListView>(f, "lv舗装集計").Items[0].Selected = true));
                key = 既存.Key;
            }
            else
            {
                Assert.True(Form17(tag, "bt新規追加_Click"));
                key = DataStore.舗装集計入力一覧取得().Single().Key;
                if (操作名 == "上書き")
                {
                    断面.掘削延長 = "3.0";
                    Assert.True(Form17(tag, "bt上書き_Click"));
                }
            }

            var entry = DataStore.入力情報_保存データ呼出()[key];
            var 集計 = entry.舗装集計入力.舗装集計入力DataModelList.Single();
            Assert.Equal(集計.舗装集計入力ID, DataStore.断面舗装集計_断面紐付舗装集計ID取得(断面.桝断面ID));
            var 延長 = 操作名 == "上書き" ? "3.0" : "1.5";
            Assert.Equal(("桝取本 桝-1:舗(歩)", "0.8", 延長, "雨水ます L30"),
                集計.舗装集計_仮復旧面積DataModelList.Select(a => (a.施工箇所, a.幅, a.延長, a.桝タイプ)).Single());

            // The section's row opens in Form07 with its area (幅 × 延長 less the 桝蓋控除 of M_33).
            var 集計tag = new 入力ListViewTag(key, CommonConst.計算タイプ.舗装集計, 入力ListViewTag.LevelEnum.大項目, entry.タイトル);
            using (var form = new Form07舗装集計入力(集計tag, CommonConst.舗装集計入力画面Mode.舗装集計))
                Assert.Equal(0.8m * 延長.ConvertToDecimal() - 0.09m, Grid(form, "rg仮復旧面積_0")[2, 17].ConvertToString().ConvertToDecimal());

            // A sent section shows its 舗装集計, so another 新規追加 leaves it out.
            using (var form = new Form17舗装集計先の選択(tag))
                Assert.Equal(entry.タイトル, Field<ListView>(form, "lv断面").Items.Cast<ListViewItem>().Single().SubItems[4].Text);
        }

        [Theory]
        [InlineData(0, 0, 0, "千代田区", "T1", 1)]
        [InlineData(1, 0, 0, "千代田区", "T1", 2)]
        [InlineData(0, 2, 0, "千代田区", "T1", 2)]
        [InlineData(0, 0, 1, "千代田区", "T1", 2)]
        [InlineData(0, 0, 0, "中央区", "T1", 2)]
        [InlineData(0, 0, 0, "千代田区", "T2", 2)]
        public void 新規追加は地区名と識別番号と施工区分と復旧タイプと単価区分が同じ断面を一行にまとめる(int 施工区分, int 復旧タイプ, int 単価区分, string 地区名, string 識別番号, int 行数)
        {
            var tag = 桝取本を登録(桝(0), 桝(1, 施工区分: 施工区分, 復旧タイプ: 復旧タイプ, 単価区分: 単価区分, 地区名: 地区名, 識別番号: 識別番号));

            Assert.True(Form17(tag, "bt新規追加_Click"));

            var 集計 = DataStore.舗装集計入力一覧取得().Single().Value;
            Assert.Equal("No1 舗装集計", 集計.タイトル);
            Assert.Equal(行数, 集計.舗装集計入力.舗装集計入力DataModelList.Count);
            Assert.Equal(2, 集計.舗装集計入力.舗装集計入力DataModelList.Sum(a => a.舗装集計_仮復旧面積DataModelList.Count));
        }

        /// <summary>Picking a 街きょ block (M_09: 前厚 0.15, 後厚 0.2) fills the columns headed 前厚 and 後厚 with those thicknesses.</summary>
        [Fact]
        public void 街きょのブロックを選ぶと前厚と後厚の列にその厚さが入る()
        {
            var tag = 舗装集計を登録(CommonConst.舗装集計入力画面Mode.舗装集計);
            using (var form = new Form07舗装集計入力(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                var ws = Grid(form, "rg街きょ面積_0");
                ws[2, 5] = "150X170X200X600";
                Assert.Equal(("前厚", 0.15m, "後厚", 0.2m), (ws[0, 6].ConvertToString(), ws[2, 6].ConvertToString().ConvertToDecimal(), ws[0, 7].ConvertToString(), ws[2, 7].ConvertToString().ConvertToDecimal()));
            }
        }

        /// <summary>
        /// 関連補修工事 rows are each priced by their own block: 歩道止石 180X205X250X600 (M_22 ID 2) 設置工
        /// CIVIL-10-148 and 材料 CIVIL-03-176, 歩道止石 205用 (M_22 ID 4) 148 and 179, not the 150X170X200X600
        /// prices 147 and 175; 植栽ブロック 2号_150X180X600 (M_15 ID 2) 材料 CIVIL-03-184, not the 5号 price 185;
        /// and 植栽ブロック 1号 (C031 CODE 9) and 境界ブロック 150X120X600 (CODE 8) give their own block's lines.
        /// </summary>
        [Fact]
        public void 関連補修工事はそれぞれのブロックの単価で計算する()
        {
            var 行 = new[] { "歩道止石 180X205X250X600", "歩道止石 205用", "植栽ブロック 1号_150X180X900", "植栽ブロック 2号_150X180X600", "境界ブロック 150X120X600" };
            var tag = 舗装集計を登録(CommonConst.舗装集計入力画面Mode.舗装集計);
            using (var form = new Form07舗装集計入力(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                var 仮 = Grid(form, "rg仮復旧面積_0");
                仮[2, 1] = "桝-1"; 仮[2, 3] = "2"; 仮[2, 4] = "10";
                var 関 = Grid(form, "rg関連補修工事_0");
                for (var i = 0; i < 行.Length; i++) { 関[2 + i, 1] = 行[i]; 関[2 + i, 2] = "3"; }
                Call(form, "bt終了_Click");
            }

            using (var form = new Form18舗装集計計算実行(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                var 関連 = Field<舗装集計入力ViewModel>(form, "_data").舗装集計計算実行vm.計算DataList.Single().関連補修工事List;
                Assert.Equal(new[] { "CIVIL-10-148", "CIVIL-03-176", "CIVIL-10-148", "CIVIL-03-179", "CIVIL-03-184" },
                    new[] { CommonConst.計算Key.関連補修工事_タイプ_180X205X250X600_設置工, CommonConst.計算Key.関連補修工事_タイプ_180X205X250X600_材料, CommonConst.計算Key.関連補修工事_タイプ_205用_設置工, CommonConst.計算Key.関連補修工事_タイプ_205用_材料, CommonConst.計算Key.関連補修工事_タイプ_2号_150X180X600_材料 }
                        .Select(key => 関連.Single(a => a.Key == key).CIVILコード));
                Assert.Equal(new[] { "180X205X250X600", "205用", "1号_150X180X900", "2号_150X180X600", "150X120X600" }.Select(a => $"関連補修工事_タイプ_{a}_設置工"),
                    関連.Select(a => a.Key.ToString()).Where(a => a.EndsWith("_設置工")));
            }
        }

        /// <summary>
        /// A reused gutter block in the 影響範囲部 with another company's share (rate 80 as 入力する makes
        /// it): the block removal takes the own-share length 5.000×80/100 = 4.000, as the
        /// installation row does.
        /// </summary>
        [Fact]
        public void 街きょ影響範囲部の再利用ブロック取外は自己負担延長で計算する()
        {
            var tag = 舗装集計を登録(CommonConst.舗装集計入力画面Mode.舗装集計);
            using (var form = new Form07舗装集計入力(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                入力する(form);
                var 街 = Grid(form, "rg街きょ面積_0");
                街[2, 1] = "車道"; 街[2, 2] = "影響範囲部"; 街[2, 3] = "5"; 街[2, 4] = "0.5";
                街[2, 5] = "150X170X200X600"; 街[2, 10] = "再利用";
                Call(form, "bt終了_Click");
            }

            using (var form = new Form18舗装集計計算実行(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                var 街きょ = Field<舗装集計入力ViewModel>(form, "_data").舗装集計計算実行vm.計算DataList.Single().街きょ面積List;
                Assert.Equal("4.000", 街きょ.Single(a => a.Key == CommonConst.計算Key.本復旧_街きょ_影響範囲部_ブロック取外工).計算値);
                Assert.Equal("4.000", 街きょ.Single(a => a.Key == CommonConst.計算Key.本復旧_街きょ_街きょ復旧).計算値);
            }
        }

        /// <summary>
        /// 上書き of a 舗装集計 holding two 桝 sections puts each section's changed row in place of its
        /// own row; the other section's row stays.
        /// </summary>
        [Fact]
        public void 上書きは断面ごとに自分の行を差し替え他の断面の行を残す()
        {
            var 断面 = 桝(1);
            var tag = 桝取本を登録(桝(0), 断面);
            Assert.True(Form17(tag, "bt新規追加_Click"));

            断面.掘削延長 = "3.0";
            Assert.True(Form17(tag, "bt上書き_Click"));

            var 集計 = DataStore.舗装集計入力一覧取得().Single().Value.舗装集計入力.舗装集計入力DataModelList.Single();
            Assert.Equal(new[] { ("桝取本 桝-1:舗(歩)", "1.5"), ("桝取本 桝-2:舗(歩)", "3.0") },
                集計.舗装集計_仮復旧面積DataModelList.Select(a => (a.施工箇所, a.延長)));
        }

        /// <summary>
        /// 既存に追加 puts a section whose 単価区分 differs from the chosen 舗装集計's total into a
        /// total of its own 単価区分, as 新規追加 keeps them apart.
        /// </summary>
        [Fact]
        public void 既存に追加は単価区分の違う断面を別の集計にする()
        {
            var 既存 = 舗装集計を登録(CommonConst.舗装集計入力画面Mode.舗装集計);
            var 断面 = 桝(0, 単価区分: 1);
            var tag = 桝取本を登録(断面);

            Assert.True(Form17(tag, "bt既存に追加_Click", f => Field<ListView>(f, "lv舗装集計").Items[0].Selected = true));

            var 集計ID = DataStore.断面舗装集計_断面紐付舗装集計ID取得(断面.桝断面ID);
            Assert.Equal(1, DataStore.入力情報_保存データ呼出()[既存.Key].舗装集計入力.舗装集計入力DataModelList.Single(a => a.舗装集計入力ID == 集計ID).単価区分CODE);
        }

        /// <summary>
        /// 新規追加 with 桝 sections of one key, the first with 50 mm and two with 40 mm of surface: the
        /// two 40 mm sections go into one total of their own.
        /// </summary>
        [Fact]
        public void 新規追加は同じキーで舗装構成の違う桝断面を構成ごとにまとめる()
        {
            var 断面 = new[] { 桝(0), 桝(1), 桝(2) };
            断面[1].舗装構成.舗装構成_本復旧.表層1_厚 = "40";
            断面[2].舗装構成.舗装構成_本復旧.表層1_厚 = "40";
            var tag = 桝取本を登録(断面);

            Assert.True(Form17(tag, "bt新規追加_Click"));

            var 集計 = DataStore.舗装集計入力一覧取得().Single().Value.舗装集計入力.舗装集計入力DataModelList;
            Assert.Equal(new[] { ("50", 1), ("40", 2) }, 集計.Select(a => (a.舗装構成.舗装構成_本復旧.表層1_厚, a.舗装集計_仮復旧面積DataModelList.Count)));
        }

        /// <summary>
        /// 新規追加 with one key: a 桝 with 50 mm of surface, then a 桝 and two 取付管 with 40 mm. The
        /// two 取付管 join the 40 mm 桝's total rather than each starting one.
        /// </summary>
        [Fact]
        public void 新規追加は同じキーで舗装構成の違う取付管断面を構成ごとにまとめる()
        {
            var 桝断面 = 桝(1);
            桝断面.舗装構成.舗装構成_本復旧.表層1_厚 = "40";
            var tag = 桝取本を登録(桝(0), 桝断面);
            for (int i = 0; i < 2; i++)
            {
                var 舗装40 = 舗装();
                舗装40.舗装構成_本復旧.表層1_厚 = "40";
                DataStore.入力情報_保存データ呼出()[tag.Key].桝取本入力.取付管断面List.Add(new 取付管断面ViewModel
                {
                    取付管断面ID = Guid.NewGuid().ToString(),
                    Index = i,
                    路面状況CODE = (int)CommonConst.取付管_路面状況.舗装_歩,
                    掘削延長 = "1.5",
                    舗装構成 = 舗装40,
                });
            }

            Assert.True(Form17(tag, "bt新規追加_Click"));

            var 集計 = DataStore.舗装集計入力一覧取得().Single().Value.舗装集計入力.舗装集計入力DataModelList;
            Assert.Equal(new[] { ("50", 1), ("40", 3) }, 集計.Select(a => (a.舗装構成.舗装構成_本復旧.表層1_厚, a.舗装集計_仮復旧面積DataModelList.Count)));
        }

        /// <summary>
        /// Two 桝 sections at an L形 ます (新設 L30) with L形側溝 0.300 and 0.500 wide: each 仮復旧 row
        /// deducts its own section's L形面積 from the 計算実行.
        /// </summary>
        [Fact]
        public void 新規追加のL形面積控除は断面ごとの計算値を使う()
        {
            var 断面 = new[] { 桝(0), 桝(1) };
            断面[0].桝_L型側溝_幅 = "0.300";
            断面[1].桝_L型側溝_幅 = "0.500";
            foreach (var a in 断面) { a.路面状況CODE = (int)CommonConst.桝_路面状況.桝; a.掘削深 = "1.000"; }
            var tag = 桝取本を登録(断面);
            var input = DataStore.入力情報_保存データ呼出()[tag.Key].桝取本入力;
            input.計算実行vm = new 精算システム_維持補修.Service.計算実行.計算実行Service().CreateViewModel(tag);

            Assert.True(Form17(tag, "bt新規追加_Click"));

            var L形面積 = input.計算実行vm.桝断面計算vmList.Select(a => a.計算諸元List.Single(b => b.Key == CommonConst.計算Key.計算諸元_L形面積).計算諸元用_計算値);
            var 集計 = DataStore.舗装集計入力一覧取得().Single().Value.舗装集計入力.舗装集計入力DataModelList.Single();
            Assert.Equal(L形面積, 集計.舗装集計_仮復旧面積DataModelList.Select(a => a.舗装控除_面積1));
        }

        /// <summary>
        /// Two 仮復旧部 gutter rows (2×0.5 with 砕石厚 0.1 and 4×0.5 with 0.2) under a 仮復旧 路盤 of 再生クラッシャラン
        /// (M_21 コード 7): each row's 路盤工 takes its own area, 1.000×10 and 2.000×20, not the sum 3.000.
        /// </summary>
        [Fact]
        public void 街きょ仮復旧部の路盤工は行ごとにその行の面積で計算する()
        {
            var tag = 舗装集計を登録(CommonConst.舗装集計入力画面Mode.舗装集計);
            保存データ(tag).舗装集計入力DataModelList.Single().舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_名称CODE = "7";
            using (var form = new Form07舗装集計入力(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                var 仮 = Grid(form, "rg仮復旧面積_0");
                仮[2, 1] = "桝-1"; 仮[2, 3] = "2"; 仮[2, 4] = "10";
                var 街 = Grid(form, "rg街きょ面積_0");
                街[2, 1] = "車道"; 街[2, 2] = "仮復旧部"; 街[2, 3] = "2"; 街[2, 4] = "0.5"; 街[2, 5] = "150X170X200X600"; 街[2, 9] = "0.1";
                街[3, 1] = "車道"; 街[3, 2] = "仮復旧部"; 街[3, 3] = "4"; 街[3, 4] = "0.5"; 街[3, 5] = "150X170X200X600"; 街[3, 9] = "0.2";
                Call(form, "bt終了_Click");
            }

            using (var form = new Form18舗装集計計算実行(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                var 舗装復旧 = Field<舗装集計入力ViewModel>(form, "_data").舗装集計計算実行vm.計算DataList.Single().舗装復旧List;
                Assert.Equal(new[] { "10.000", "40.000" }, 舗装復旧.Where(a => a.Key == CommonConst.計算Key.本復旧_舗装復旧_路盤工).Select(a => a.計算値));
            }
        }

        /// <summary>
        /// An 本復旧 surface of ILB over plain Co 150 mm and reinforced Co 150 mm (M_21 コード 5, 3, 4): the
        /// 影響範囲部 has a Co処分 line for the plain Co, the reinforced Co and the ILB. The 清算値 typed on
        /// each (1, 2, 3) is saved on closing Form18 and each comes back on its own line when Form18 opens
        /// again.
        /// </summary>
        [Fact]
        public void 影響範囲部の無筋Coと有筋CoのCo処分はそれぞれの清算値を保存し戻す()
        {
            var tag = 舗装集計を登録(CommonConst.舗装集計入力画面Mode.舗装集計);
            保存データ(tag).舗装集計入力DataModelList.Single().舗装構成.舗装構成_本復旧 = new 舗装構成DataModel
            {
                表層1_名称CODE = "5", 表層1_厚 = "60", 基層1_名称CODE = "3", 基層1_厚 = "150", 基層2_名称CODE = "4", 基層2_厚 = "150",
            };
            using (var form = new Form07舗装集計入力(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                var 仮 = Grid(form, "rg仮復旧面積_0");
                仮[2, 1] = "桝-1"; 仮[2, 3] = "1"; 仮[2, 4] = "4";
                var 舗 = Grid(form, "rg舗装復旧_0");
                舗[2, 1] = "車道"; 舗[2, 2] = "2"; 舗[2, 3] = "10";
                Call(form, "bt終了_Click");
            }

            Func<Form18舗装集計計算実行, List<Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工>> Co処分 = form =>
                Field<舗装集計入力ViewModel>(form, "_data").舗装集計計算実行vm.計算DataList.Single().影響範囲部_舗装版破砕工List.Where(a => a.タイプ == "Co処分").ToList();
            using (var form = new Form18舗装集計計算実行(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
            {
                form.Show();
                var ws = Grid(form, "rg_計算実行_0");
                foreach (var (行, 清算値) in Co処分(form).Zip(new[] { "1", "2", "3" }, (a, b) => (a, b)))
                    ws[Enumerable.Range(0, ws.Rows).Single(r => (ws.Cells[r, 0].Tag as Model.ViewModel.計算実行.Tag.計算実行GridRowTag)?.Data == 行), 4] = 清算値;
                form.Close();
            }

            using (var form = new Form18舗装集計計算実行(tag, CommonConst.舗装集計入力画面Mode.舗装集計))
                Assert.Equal(new[] { "1.000", "2.000", "3.000" }, Co処分(form).Select(a => a.清算値));
        }

    }
}
