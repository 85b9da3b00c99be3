/*
 * Tests that click the private handlers of the 舗装構成 forms by reflection, on a temporary copy of
 * the 舗装構成 database, and then check the rows in CacheDataStore. The constructor points
 * AppConfig.DBDirPath at the copy and reloads the cache. Dispose puts the earlier path back and
 * reloads again, so every test sees that process-wide state swapped only for its own run. A
 * handler that opens modal dialogs runs inside 操作: its timer answers message boxes Yes and
 * collects their text, and hands any other modal form to a callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 精算システム_維持補修.Dao.舗装構成;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// Jobs 18 and 34: Form15 (元データに上書 / 元データ呼出) and Form03 (登録・上書 / 削除 through Form04 mode 1),
    /// run through their handlers on a copy of the shipped DB_舗装構成.mdb; modal dialogs are answered
    /// by a timer that sees each one open.
    /// </summary>
    public class 舗装構成Tests : IDisposable
    {
        /// <summary>
        /// Holds the DB directory in force before the copy was swapped in, so Dispose can restore
        /// it.
        /// </summary>
        private readonly string shipped;

        public 舗装構成Tests()
        {
            // Start runs only while DBDirPath is still null, so later test instances reuse the
            // first configuration.
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            shipped = AppConfig.DBDirPath;
            // A GUID-named folder under temp gives each test instance its own copy, so saves never
            // write the file under the application's DB folder.
            var db = Path.Combine(Path.GetTempPath(), "hoso_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(db);
            File.Copy(Path.Combine(AppConfig.AppCurrentDirPath, "DB", AppConfig.舗装構成DBName), Path.Combine(db, AppConfig.舗装構成DBName));
            // Given a trailing backslash, the same directory form DataDirPath gets in the
            // aggregate tests.
            AppConfig.DBDirPath = db + @"\";
            // Without this reload the cache would still hold rows loaded from the previous path.
            CacheDataStore.ReLoad舗装構成DataList();
        }

        public void Dispose()
        {
            AppConfig.DBDirPath = shipped;
            // Reloads so that later tests read the shipped data again, not this copy's edits.
            CacheDataStore.ReLoad舗装構成DataList();
        }

        /// <summary>
        /// Invokes a non-public instance handler as a Click would, with a null sender; an exception
        /// inside the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        private static T Field<T>(object form, string name)
        {
            // Walks up to the base types, because GetField on a derived type does not return
            // private fields declared by a base class.
            for (var t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Runs act; each modal form that opens meanwhile goes to answer. Message boxes are answered Yes
        /// and their text collected.
        /// </summary>
        private static List<string> 操作(Action act, Action<Form> answer = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it fires only while act is pumping
            // messages, which a modal dialog's loop does.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // seen.Add is false for a form already handled, so each dialog is answered once
                // even if it stays visible across ticks; ToList snapshots OpenForms before the
                // loop changes it.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                {
                    if (f.GetType().FullName.Contains("MessageBox"))
                    {
                        // Takes the first private string field whose value is not the caption
                        // (f.Text) as the message; the result is null if no such field exists.
                        messages.Add(f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))
                            .FirstOrDefault(x => x != null && x != f.Text));
                        // Setting DialogResult on a modal form closes it, so every confirmation
                        // goes ahead.
                        f.DialogResult = DialogResult.Yes;
                    }
                    // Posted, so the timer (which does not tick inside its own Tick) answers what the answer opens.
                    else if (answer != null) f.BeginInvoke(answer, f);
                }
            };
            timer.Start();
            // The timer is stopped even when act throws, so no later tick can answer another
            // test's dialogs.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>
        /// 歩車道区分_車道 = true is what the save stores as 歩車道区分 1.
        /// </summary>
        private static 舗装構成ViewModel 入力(string 地区名, string 識別番号, string 名称) => new 舗装構成ViewModel
        {
            地区名 = 地区名,
            舗装識別番号 = 識別番号,
            舗装名称 = 名称,
            歩車道区分_車道 = true,
            // 本復旧 and 現況舗装 get layers; the other three stay empty and must still be stored as rows.
            舗装構成_本復旧 = new 舗装構成DataModel { 表層1_名称CODE = "1", 表層1_厚 = "50", 表層1_瀝青材CODE = "10", 路盤1_名称CODE = "7", 路盤1_厚 = "250" },
            舗装構成_現況舗装 = new 舗装構成DataModel { 表層1_名称CODE = "2", 表層1_厚 = "40", 基層1_名称CODE = "1", 基層1_転圧回数 = "2" },
        };

        [Fact]
        public void Form15は元データに上書で新規登録し元データ呼出で読み戻す()
        {
            // A fresh install's DB_舗装構成 already holds one layout, so Form04 opens and hands it back.
            using (var form = new Form15舗装構成(new 舗装構成ViewModel { 地区名 = "千代田区" }))
            {
                // Form04 is answered through its 呼出 button, which passes the selected layout back
                // to Form15.
                操作(() => Call(form, "bt元データ呼出_Click"), f => Call(f, "bt呼出_Click"));
                Call(form, "bt終了_Click");
                var vm = form.選択舗装構成ViewModel;
                Assert.Equal(("1", "As舗装", "1", "50", "7", "250"), (vm.舗装識別番号, vm.舗装名称, vm.舗装構成_本復旧.表層1_名称CODE, vm.舗装構成_本復旧.表層1_厚, vm.舗装構成_本復旧.路盤1_名称CODE, vm.舗装構成_本復旧.路盤1_厚));
            }

            List<string> 保存;
            // Both clicks use the same 地区名 and 識別番号, so the Single below shows that the second
            // click overwrote the row rather than adding one.
            using (var form = new Form15舗装構成(入力("千代田区", "T1", "車道標準")))
                保存 = 操作(() => { Call(form, "bt元データに上書_Click"); Call(form, "bt元データに上書_Click"); });

            Assert.Equal(new[] { "元データに保存しました。", "元データに保存しました。" }, 保存);
            var edm = CacheDataStore.舗装構成List.Single(a => a.識別番号 == "T1");
            Assert.Equal(("千代田区", "車道標準", 1), (edm.地区名, edm.舗装名称, edm.歩車道区分));
            // Five detail rows, 種別CODE 0 to 4: one row for each layout kind, the three empty ones
            // included.
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, CacheDataStore.舗装構成詳細List.Where(a => a.舗装構成ID == edm.ID).Select(a => a.種別CODE).OrderBy(a => a));

            using (var form = new Form15舗装構成(new 舗装構成ViewModel { 地区名 = "千代田区", 舗装識別番号 = "T1" }))
            {
                // Set beforehand, so the assertion below shows that loading from the master clears
                // it.
                form.is今回データ = true;
                操作(() => Call(form, "bt元データ呼出_Click"), f => Call(f, "bt呼出_Click"));
                Call(form, "bt終了_Click");

                var vm = form.選択舗装構成ViewModel;
                Assert.False(form.is今回データ);
                Assert.Equal(("車道標準", false, true), (vm.舗装名称, vm.歩車道区分_歩道, vm.歩車道区分_車道));
                Assert.Equal(("1", "50", "10", "7", "250"), (vm.舗装構成_本復旧.表層1_名称CODE, vm.舗装構成_本復旧.表層1_厚, vm.舗装構成_本復旧.表層1_瀝青材CODE, vm.舗装構成_本復旧.路盤1_名称CODE, vm.舗装構成_本復旧.路盤1_厚));
                Assert.Equal(("2", "40", "1", "2"), (vm.舗装構成_現況舗装.表層1_名称CODE, vm.舗装構成_現況舗装.表層1_厚, vm.舗装構成_現況舗装.基層1_名称CODE, vm.舗装構成_現況舗装.基層1_転圧回数));
                // 委託復旧 was saved empty and comes back with empty values, not with a missing model.
                Assert.True(string.IsNullOrEmpty(vm.舗装構成_委託復旧.表層1_名称CODE) && string.IsNullOrEmpty(vm.舗装構成_委託復旧.表層1_厚));
            }
        }

        [Fact]
        public void Form03は登録しForm04の削除で見出しと詳細を消す()
        {
            using (var form = new Form03登録されている舗装構成())
            {
                // Shown so that the form's controls exist before text is typed and handlers run.
                form.Show();
                Field<TextBox>(form, "tx地区名").Text = "中央区";
                Field<TextBox>(form, "tx識別番号").Text = "D9";
                Field<TextBox>(form, "tx舗装名称").Text = "消す舗装";
                var 登録 = 操作(() => Call(form, "bt登録_上書_Click"));
                Assert.Equal(new[] { "追加して保存してもよろしいですか？", "元データに保存しました。" }, 登録);
                // The second save, with no reload by the test, must find the row it just wrote.
                Assert.Equal(new[] { "同じ識別番号があります。上書きしてもよろしいですか？", "元データに保存しました。" }, 操作(() => Call(form, "bt登録_上書_Click")));

                // The ID is kept before deletion so that both the header and its details can be
                // checked as gone.
                var id = CacheDataStore.舗装構成List.Single(a => a.識別番号 == "D9").ID;
                Assert.Equal(5, CacheDataStore.舗装構成詳細List.Count(a => a.舗装構成ID == id));

                // Form04 is closed after 呼出 so that its modal wait ends and bt削除_Click carries on.
                var 削除 = 操作(() => Call(form, "bt削除_Click"), f => { Call(f, "bt呼出_Click"); f.Close(); });
                Assert.Equal(new[] { "このデータを削除してもよろしいですか？" }, 削除);
                Assert.DoesNotContain(CacheDataStore.舗装構成List, a => a.ID == id);
                Assert.DoesNotContain(CacheDataStore.舗装構成詳細List, a => a.舗装構成ID == id);
                form.Close();
            }
        }

        /// <summary>
        /// 登録チェック keys on 地区名 and 識別番号 together: the same pair overwrites the row (更新), the same
        /// number in another district is a new row.
        /// </summary>
        [Theory]
        [InlineData("千代田区", 1)]
        [InlineData("港区", 2)]
        public void 上書は地区名と識別番号が同じなら更新しほかは新規登録する(string 地区名, int 件数)
        {
            // Inserted through the DAO with five empty detail rows; the reload that follows lets
            // the form see the row.
            new 舗装構成Dao().Insert(new 舗装構成EntityDataModel { 地区名 = "千代田区", 識別番号 = "A1", 舗装名称 = "旧", 歩車道区分 = 0 },
                Enumerable.Range(0, 5).Select(i => new 舗装構成詳細EntityDataModel()).ToList());
            CacheDataStore.ReLoad舗装構成DataList();

            using (var form = new Form15舗装構成(入力(地区名, "A1", "新")))
                操作(() => Call(form, "bt元データに上書_Click"));

            // The same district updates the row (1 row); 港区 adds a second row beside the 千代田区 one
            // (2 rows).
            Assert.Equal(件数, CacheDataStore.舗装構成List.Count(a => a.識別番号 == "A1"));
            var row = CacheDataStore.舗装構成List.Single(a => a.地区名 == 地区名 && a.識別番号 == "A1");
            Assert.Equal(("新", 1), (row.舗装名称, row.歩車道区分));
            // 入力 gives 50 to 本復旧 and 40 to 現況舗装, so 50 on 種別CODE 0 shows that this row holds 本復旧.
            Assert.Equal("50", CacheDataStore.舗装構成詳細List.Single(a => a.舗装構成ID == row.ID && a.種別CODE == 0).表層1_厚);
        }

        /// <summary>
        /// In the second case a blank 識別番号 counts as empty, so a single message names both missing
        /// fields.
        /// </summary>
        [Theory]
        [InlineData("", "T2", "名", "地区名が入力されていません。")]
        [InlineData("千代田区", " ", "", "識別番号、舗装構成名称が入力されていません。")]
        public void 上書は空の項目を挙げて保存しない(string 地区名, string 識別番号, string 名称, string 文言)
        {
            var 件数 = CacheDataStore.舗装構成List.Count;
            using (var form = new Form15舗装構成(入力(地区名, 識別番号, 名称)))
                Assert.Equal(new[] { 文言 }, 操作(() => Call(form, "bt元データに上書_Click")));
            // Reloads from the file, so the count below reflects what was stored, not only the
            // cache.
            CacheDataStore.ReLoad舗装構成DataList();
            Assert.Equal(件数, CacheDataStore.舗装構成List.Count);
        }
    }
}
