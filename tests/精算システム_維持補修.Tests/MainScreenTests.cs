/*
 * Drives the real Windows Forms screens with no user: Call invokes private handlers by reflection,
 * and Get reads private controls. Any modal dialog a handler opens is answered by 操作. Its timer
 * polls Application.OpenForms, records message box text and either sets the reply or passes other
 * forms to an answer callback such as 保存 or 計算タイプ入力. Each test gets a fresh temp data folder,
 * which Dispose undoes. Results are checked through 項目's compact tree text and DataStore's static
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// The main screen (Form01 → Form02) and its jobs: items through Form08 and the パターン dialog, the
    /// tree's context menu, 工事情報, save as new / overwrite and データを開く, the report gates.
    /// Each modal dialog is answered by a timer as it opens.
    /// </summary>
    public class MainScreenTests : IDisposable
    {
        /// <summary>
        /// The per-test data folder, without a trailing separator; AppConfig.DataDirPath gets the
        /// same path with one appended.
        /// </summary>
        private readonly string data;

        public MainScreenTests()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
            data = Path.Combine(Path.GetTempPath(), "main_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            AppConfig.DataDirPath = data + @"\";
        }

        public void Dispose()
        {
            AppConfig.DataDirPath = AppConfig.DefaultDataDirPath;
        }

        /// <summary>
        /// Invokes a private instance handler by name with a null sender; exceptions the handler
        /// throws arrive wrapped in TargetInvocationException.
        /// </summary>
        private static void Call(object form, string handler, EventArgs e = null) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e ?? EventArgs.Empty });

        /// <summary>
        /// Reads a private field, usually a designer control, by name; the cast throws if T does
        /// not match.
        /// </summary>
        private static T Get<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Runs act; every modal form that opens meanwhile goes to answer (message boxes: their text
        /// is kept and they are answered with reply).
        /// </summary>
        internal static List<string> 操作(Action act, Action<Form> answer = null, DialogResult reply = DialogResult.Yes)
        {
            var messages = new List<string>();
            // Counts the ticks on which each open modal form has been seen.
            var seen = new Dictionary<Form, int>();
            // A Windows Forms Timer ticks through the UI thread's message loop, so it fires while
            // a modal dialog's loop is pumping, polling every 30 ms.
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                // The list is copied because answering can open or close forms while the loop
                // runs.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f.IsHandleCreated).ToList())
                {
                    // Answered on the second tick that sees it, once its modal loop has started.
                    seen[f] = seen.TryGetValue(f, out var n) ? n + 1 : 1;
                    // A form seen for the third time or more is skipped, so each dialog is
                    // answered only once even if it stays open.
                    if (seen[f] != 2) continue;
                    // A message box is recognised by its type name, and its text is taken to be
                    // the first non-empty private string field that differs from the caption.
                    if (f.GetType().FullName.Contains("MessageBox"))
                    {
                        messages.Add(f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)).FirstOrDefault(x => !string.IsNullOrEmpty(x) && x != f.Text));
                        // Setting DialogResult ends a modal loop with that value; e.g. No leaves
                        // the tree untouched in the delete test.
                        f.DialogResult = reply;
                    }
                    // Posted, so a dialog the answer opens gets its own ticks.
                    else f.BeginInvoke(new Action(() => { if (answer != null) answer(f); else f.Close(); }));
                }
            };
            timer.Start();
            // act runs synchronously, and the ShowDialog calls inside it pump the messages on
            // which the timer answers; the timer is stopped even if act throws.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Messages are in the order the boxes were answered; a box with no qualifying field
            // adds null.
            return messages;
        }

        /// <summary>Form25: the given choice; Form11: the given name.</summary>
        private static Action<Form> 保存(Form25保存確認.保存 choice, string name = null) => f =>
        {
            // Form25's buttons are named bt plus the enum member, e.g. 新規保存 calls bt新規保存_Click.
            if (f is Form25保存確認) Call(f, "bt" + choice + "_Click");
            else if (f is Form11保存選択) { Get<TextBox>(f, "tx保存先フォルダ名").Text = name; Call(f, "btOK_Click"); }
            else f.Close();
        };

        [Fact]
        public void パスワードが違えば留まり正しければ入力画面を開く()
        {
            var form01 = new Form01パスワード入力();
            // A wrong password only changes the label text and opens nothing, so no dialog
            // handling is needed.
            Get<TextBox>(form01, "txパスワード").Text = "1234";
            Call(form01, "btOK_Click");
            Assert.Equal("パスワードが違います。再入力して下さい。", Get<Label>(form01, "lbパスワード").Text);

            Form02入力画面 opened = null;
            Get<TextBox>(form01, "txパスワード").Text = AppConfig.ソフト起動パスワード_半角;
            // The right password opens the main screen modally; closing it brings up the save
            // choice, answered with 保存せずに閉じる, and exactly one message box, ConfirmMsgNotSave, is
            // expected.
            var messages = 操作(() => Call(form01, "btOK_Click"), f =>
            {
                if (f is Form02入力画面 main) { opened = main; main.Close(); }
                else 保存(Form25保存確認.保存.保存せずに閉じる)(f);
            });

            Assert.NotNull(opened);
            Assert.Equal("維持補修精算システム(令和7年度版)ファイル ： 新規作成", opened.Text);
            Assert.Equal(new[] { SystemMessage.ConfirmMsgNotSave }, messages);
            // Nothing was saved or opened, so 工事名 keeps the unset marker.
            Assert.Equal(AppConfig.工事名未設定, AppConfig.工事名);
        }
        private static TreeView Tree(Form02入力画面 main) => Get<TreeView>(main, "tv入力");

        /// <summary>Each 大項目's title and, per 中項目, the number of its 小項目 ("2,1,0").</summary>
        private static string[] 項目(Form02入力画面 main) =>
            Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Nodes.Count))).ToArray();

        private static void 選択(Form02入力画面 main, params int[] path)
        {
            var nodes = Tree(main).Nodes;
            TreeNode node = null;
            // The path indexes from the root down, e.g. (0, 1, 2) selects the third child of the
            // second child of the first 大項目.
            foreach (var i in path) { node = nodes[i]; nodes = node.Nodes; }
            Tree(main).SelectedNode = node;
        }

        /// <summary>Form08 as a user fills it: the type's radio button, title, then counts and remarks.</summary>
        private static Action<Form> 計算タイプ入力(string rb, string title, params string[] counts) => f =>
        {
            // Any other form that opens meanwhile is closed unanswered.
            if (!(f is Form08計算タイプ)) { f.Close(); return; }
            // A null rb leaves the current type as it is, as when an existing item is edited.
            if (rb != null) Get<RadioButton>(f, rb).Checked = true;
            Get<TextBox>(f, "txタイトル").Text = title;
            // 桝取本 takes three counts, one per grid row; when rb is null, the grid's visible parent
            // shows that this mode is active.
            if (rb == "rb桝取本" || (rb == null && Get<DataGridView>(f, "dgv桝取本").Parent.Visible))
            {
                for (int i = 0; i < 3; i++) Get<DataGridView>(f, "dgv桝取本")[1, i].Value = counts[i];
            }
            else if (rb == "rb陥没_空洞調査")
            {
                // For 陥没_空洞調査, the number of counts becomes 箇所数, and each row gets a remark plus
                // its own count in column 1.
                Get<TextBox>(f, "tx箇所数").Text = counts.Length.ToString();
                for (int i = 0; i < counts.Length; i++) { Get<DataGridView>(f, "dgv箇所数_備考_分割数")[0, i].Value = "調査" + i; Get<DataGridView>(f, "dgv箇所数_備考_分割数")[1, i].Value = counts[i]; }
            }
            else if (counts.Length > 0)
            {
                // For the other types, counts[0] is 箇所数 and that many remark rows are filled; with
                // no counts, the form keeps its defaults.
                Get<TextBox>(f, "tx箇所数").Text = counts[0];
                for (int i = 0; i < int.Parse(counts[0]); i++) Get<DataGridView>(f, "dgv箇所数_備考")[0, i].Value = "備考" + i;
            }
            Call(f, "btOK_Click");
        };

        /// <summary>
        /// The expected text is one 大項目 titled T with one number per 中項目, e.g. T:2,1,0 for 桝取本
        /// counts 2,1,0; the last value is the form bt入力 opens for that type.
        /// </summary>
        [Theory]
        [InlineData("rb桝取本", new[] { "2", "1", "0" }, "T:2,1,0", "Form06桝取本補修工入力")]
        [InlineData("rb本復旧単独", new[] { "2" }, "T:0,0", "Form07舗装集計入力")]
        [InlineData("rb陥没_空洞調査", new[] { "2", "1" }, "T:2,1", "Form27陥没空洞調査入力")]
        [InlineData("rbます上部補修工", new[] { "2" }, "T:0,0", "Form26桝上部入力")]
        [InlineData("rb人孔補修工開削", new[] { "1" }, "T:0", "Form28人孔補修工開削入力")]
        [InlineData("rb人孔補修工機械", new[] { "1" }, "T:0", "Form35人孔補修工機械入力")]
        [InlineData("rb内面被覆", new string[0], "T:0", "Form38内面被覆入力")]
        public void 計算タイプを追加し入力画面を開く(string rb, string[] counts, string expected, string 入力画面)
        {
            var main = new Form02入力画面();
            操作(() => Call(main, "計算タイプの追加ToolStripMenuItem_Click"), 計算タイプ入力(rb, "T", counts));
            Assert.Equal(new[] { expected }, 項目(main));

            string opened = null;
            // The 大項目 itself is selected before bt入力, not one of its children.
            選択(main, 0);
            操作(() => Call(main, "bt入力_Click"), f => { opened = f.GetType().Name; f.Close(); });
            Assert.Equal(入力画面, opened);
        }

        /// <summary>
        /// Editing rebuilds the sections; e.g. 桝取本 going from 2,1,0 to 1,1,1 must end with one 小項目
        /// per 中項目, and 人孔補修工開削 from 3 to 1 gives 改:0.
        /// </summary>
        [Theory]
        [InlineData("rb桝取本", new[] { "2", "1", "0" }, new[] { "1", "1", "1" }, "改:1,1,1")]
        [InlineData("rb陥没_空洞調査", new[] { "2", "1" }, new[] { "1" }, "改:1")]
        [InlineData("rb人孔補修工開削", new[] { "3" }, new[] { "1" }, "改:0")]
        public void 計算タイプの編集で行と断面を合わせる(string rb, string[] before, string[] after, string expected)
        {
            var main = new Form02入力画面();
            操作(() => Call(main, "計算タイプの追加ToolStripMenuItem_Click"), 計算タイプ入力(rb, "T", before));
            選択(main, 0, 0);
            操作(() => Call(main, "計算タイプの編集ToolStripMenuItem_Click"), f =>
            {
                // For 陥没_空洞調査, only 箇所数, the first row's count and the title change; 桝取本 passes
                // null so its radio button is left untouched.
                if (rb == "rb陥没_空洞調査") { Get<TextBox>(f, "tx箇所数").Text = "1"; Get<DataGridView>(f, "dgv箇所数_備考_分割数")[1, 0].Value = after[0]; Get<TextBox>(f, "txタイトル").Text = "改"; Call(f, "btOK_Click"); }
                else 計算タイプ入力(rb == "rb桝取本" ? null : rb, "改", after)(f);
            });
            Assert.Equal(new[] { expected }, 項目(main));
            // The edit replaces the item in DataStore rather than adding a second one.
            Assert.Single(DataStore.入力情報_保存データ呼出());
        }

        [Fact]
        public void パターンを追加しツリーでコピー挿入追加削除する()
        {
            var main = new Form02入力画面();
            // Picks the first pattern, giving one 大項目 whose 中項目 hold 2, 3 and 0 小項目.
            操作(() => Call(main, "パターン追加ToolStripMenuItem_Click"), f => { Get<ListBox>(f, "lbパターン").SelectedIndex = 0; Call(f, "btOK_Click"); });
            Assert.Equal(new[] { "維補・タイプ1:2,3,0" }, 項目(main));

            // 挿入 on the first 小項目 of the first 中項目 and 追加 on the third of the second each add one
            // 小項目, so 2,3,0 becomes 3,4,0.
            選択(main, 0, 0, 0);
            Call(main, "挿入ToolStripMenuItem_Click");
            選択(main, 0, 1, 2);
            Call(main, "追加ToolStripMenuItem_Click");
            Assert.Equal(new[] { "維補・タイプ1:3,4,0" }, 項目(main));

            選択(main, 0);
            Call(main, "コピーToolStripMenuItem_Click");
            Assert.Equal(new[] { "維補・タイプ1:3,4,0", "維補・タイプ1:3,4,0" }, 項目(main));
            // The copy must get new 桝断面ID values rather than sharing the original's.
            var 断面ID = DataStore.入力情報_保存データ呼出().Values.Select(v => v.桝取本入力.桝断面List[0].桝断面ID).ToList();
            Assert.NotEqual(断面ID[0], 断面ID[1]);

            選択(main, 1);
            // Answering No keeps both 大項目; the second call answers Yes and expects the single
            // TitleMsgBoxDelete2 box.
            操作(() => Call(main, "削除ToolStripMenuItem_Click"), reply: DialogResult.No);
            Assert.Equal(2, Tree(main).Nodes.Count);
            var messages = 操作(() => Call(main, "削除ToolStripMenuItem_Click"));
            Assert.Equal(new[] { SystemMessage.TitleMsgBoxDelete2 }, messages);
            Assert.Equal(new[] { "維補・タイプ1:3,4,0" }, 項目(main));
        }

        [Fact]
        public void 工事情報を入力すると出張所と期間に出る()
        {
            var main = new Form02入力画面();
            string 課長 = null;
            操作(() => Call(main, "工事情報ToolStripMenuItem_Click"), f =>
            {
                // Choosing the second 工事番号 fills the 課長 label, which is read before OK and
                // compared with what is stored.
                Get<ComboBox>(f, "cb工事番号").SelectedIndex = 1;
                課長 = Get<Label>(f, "lbお客さまサービス課長").Text;
                Get<TextBox>(f, "tx維補第号").Text = "12";
                Get<TextBox>(f, "tx工期_着手_令和年").Text = "7年";
                Get<TextBox>(f, "tx工期_着手_月").Text = "4";
                Get<TextBox>(f, "tx工期_着手_日").Text = "1";
                Call(f, "btOK_Click");
            });

            var 工事情報 = DataStore.工事情報_保存データ呼出();
            Assert.Equal("12", 工事情報.維補第号);
            // The 年 typed after the year is not kept in the stored value.
            Assert.Equal("7", 工事情報.工期_着手_令和年);
            Assert.Equal(課長, 工事情報.お客さまサービス課長);
            Assert.False(string.IsNullOrEmpty(課長));
            // The main screen's labels are rebuilt from the saved data: 維補第号 12 shows as 維補 12号,
            // and the start date as 7/4/1.
            Assert.Contains(" 出張所 維補 12号", Get<Label>(main, "lb出張所").Text);
            Assert.StartsWith("7/4/1 ～ ", Get<Label>(main, "lb期間").Text);
        }

        [Fact]
        public void お客様サービス課長を一覧から変更する()
        {
            var file = AppConfig.DefDirPath + "初期設定.txt";
            // This test changes 初期設定.txt, so its bytes are kept and written back in finally even
            // if an assertion fails.
            var before = File.ReadAllBytes(file);
            try
            {
                var main = new Form02入力画面();
                string 事務所 = null;
                操作(() => Call(main, "お客様サービス課長ToolStripMenuItem_Click"), f =>
                {
                    // bt変更 opens a nested name dialog, which the else branch fills; because
                    // answers are posted, it gets its own ticks.
                    if (f is Formお客様サービス課長登録)
                    {
                        var lv = Get<ListView>(f, "lvお客様サービス課長");
                        lv.Items[0].Selected = true;
                        事務所 = lv.Items[0].Text;
                        Call(f, "bt変更_Click");
                        Assert.Equal("新課長", lv.Items[0].SubItems[1].Text);
                        f.Close();
                    }
                    else { Get<TextBox>(f, "txお客様サービス課長名").Text = "新課長"; Call(f, "btOK_Click"); }
                });
                // A fresh service Init reads the stored list back, proving the change was written
                // and not only shown.
                Assert.Contains(new Service.お客様サービス課長登録.お客様サービス課長登録Service().Init().お客様サービス課長List, r => r.下水道事務所 == 事務所 && r.お客様サービス課長 == "新課長");
            }
            finally { File.WriteAllBytes(file, before); }
        }

        [Fact]
        public void 新規保存した工事を開くと同じ項目で上書きもできる()
        {
            var main = new Form02入力画面();
            // Pattern index 3 plus a 陥没_空洞調査 item give two 大項目; the values set directly in
            // DataStore make the round trip cover 工事情報 and a nested 舗装構成 thickness.
            操作(() => Call(main, "パターン追加ToolStripMenuItem_Click"), f => { Get<ListBox>(f, "lbパターン").SelectedIndex = 3; Call(f, "btOK_Click"); });
            操作(() => Call(main, "計算タイプの追加ToolStripMenuItem_Click"), 計算タイプ入力("rb陥没_空洞調査", "陥没", "2"));
            DataStore.工事情報_保存データ呼出().維補第号 = "34";
            var 本管 = DataStore.入力情報_保存データ呼出().Values.First(a => a.桝取本入力 != null).桝取本入力.本管断面List[0];
            本管.舗装構成 = new 舗装構成ViewModel { 地区名 = "A", 舗装名称 = "車道", 舗装識別番号 = "1" };
            本管.舗装構成.舗装構成_本復旧.表層1_厚 = "0.05";
            var 保存前 = 項目(main);

            // 新規保存 named 工事A creates data\工事A with the project database and puts the name in the
            // title.
            操作(() => Call(main, "保存ToolStripMenuItem_Click"), 保存(Form25保存確認.保存.新規保存, "工事A"));
            Assert.True(File.Exists(Path.Combine(data, "工事A", AppConfig.工事データDBName)));
            Assert.EndsWith(" ： 工事A", main.Text);

            // 新規作成 clears the tree; any dialog it opens gets 操作's default handling.
            操作(() => Call(main, "新規作成ToolStripMenuItem_Click"));
            Assert.Empty(項目(main));

            開く(main, "工事A");
            Assert.Equal(保存前, 項目(main));
            Assert.Equal("34", DataStore.工事情報_保存データ呼出().維補第号);
            Assert.Equal("0.05", DataStore.入力情報_保存データ呼出().Values.First(a => a.桝取本入力 != null).桝取本入力.本管断面List[0].舗装構成.舗装構成_本復旧.表層1_厚);
            Assert.EndsWith(" ： 工事A", main.Text);

            // The second 大項目 is the 陥没 item; it is renamed and saved with 上書き保存, and reopening
            // must show the new title with its 2 rows.
            選択(main, 1);
            操作(() => Call(main, "計算タイプの編集ToolStripMenuItem_Click"), f => { Get<TextBox>(f, "txタイトル").Text = "陥没2"; Call(f, "btOK_Click"); });
            操作(() => Call(main, "保存ToolStripMenuItem_Click"), 保存(Form25保存確認.保存.上書き保存));
            開く(main, "工事A");
            Assert.Equal(new[] { 保存前[0], "陥没2:2" }, 項目(main));
        }

        /// <summary>ファイル → 開く: the folder dialog opens at the data folder, and the project folder is chosen in it.</summary>
        private void 開く(Form02入力画面 main, string name)
        {
            // at records the Tag of the node the folder dialog starts on, which must be the data
            // folder without its separator.
            object at = null;
            操作(() => Call(main, "開くToolStripMenuItem_Click"), f =>
            {
                var tree = f.Controls.OfType<TreeView>().First();
                at = tree.SelectedNode?.Tag;
                // The project is found by name among the starting node's children; if it is
                // absent, the selection becomes null.
                tree.SelectedNode = tree.SelectedNode?.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name);
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Assert.Equal(data, at);
            Assert.Equal(data + @"\", AppConfig.DataDirPath);
        }

        [Fact]
        public void 保存選択は空白_使えない文字_未設定名_既存の工事名を通さない()
        {
            Directory.CreateDirectory(Path.Combine(data, "既存"));
            // Each bad name (blank, containing a backslash, the unset marker, or an existing
            // folder under data) must raise exactly one message box and leave 登録工事名 null.
            foreach (var name in new[] { " ", "a\\b", AppConfig.工事名未設定, "既存" })
            {
                var form = new Form11保存選択(false);
                Get<TextBox>(form, "tx保存先フォルダ名").Text = name;
                Assert.Single(操作(() => Call(form, "btOK_Click")));
                Assert.Null(form.登録工事名);
            }
            var ok = new Form11保存選択(false);
            Get<TextBox>(ok, "tx保存先フォルダ名").Text = "工事B";
            // A valid new name passes with no message and comes back through 登録工事名.
            Assert.Empty(操作(() => Call(ok, "btOK_Click")));
            Assert.Equal("工事B", ok.登録工事名);
        }

        [Fact]
        public void 帳票出力は保存とデータと着手年度を確かめる()
        {
            var main = new Form02入力画面();
            // Reports need a saved project first: 計算表 on an unsaved screen shows ErrMsgNoSaveData.
            Assert.Equal(new[] { SystemMessage.ErrMsgNoSaveData }, 操作(() => Call(main, "計算表ToolStripMenuItem_Click")));

            操作(() => Call(main, "保存ToolStripMenuItem_Click"), 保存(Form25保存確認.保存.新規保存, "工事C"));
            // Once the project is saved but still has no items, 図面配置 gives ErrMsgNoData2.
            Assert.Equal(new[] { SystemMessage.ErrMsgNoData2 }, 操作(() => Call(main, "図面配置ToolStripMenuItem_Click")));

            var 工事情報 = DataStore.工事情報_保存データ呼出();
            // With 他企業復旧調整費を使用する on, a start in 令和6 is refused with ErrMsgValidStartDate before
            // any 添付ファイル folder is made.
            工事情報.他企業復旧調整費を使用する = true;
            工事情報.工期_着手_令和年 = "6";
            工事情報.工期_着手_月 = "4";
            工事情報.工期_着手_日 = "1";
            Assert.Equal(new[] { SystemMessage.ErrMsgValidStartDate }, 操作(() => Call(main, "添付ファイル作成ToolStripMenuItem_Click")));
            Assert.False(Directory.Exists(Path.Combine(data, "工事C", "添付ファイル")));
        }

        /// <summary>Form08 for a new item: OK with no type chosen is refused with the message of the default 桝取本 mode.</summary>
        [Fact]
        public void 計算タイプを選ばずにOKすると分割数が0と出て追加しない()
        {
            var main = new Form02入力画面();
            var messages = 操作(() => Call(main, "計算タイプの追加ToolStripMenuItem_Click"), f =>
            {
                // finally closes the form even when OK is refused, so the modal loop ends and 操作
                // can return.
                try { if (f is Form08計算タイプ) Call(f, "btOK_Click"); }
                finally { f.Close(); }
            });
            Assert.Equal(new[] { "分割数が0です。" }, messages);
            Assert.Empty(項目(main));
        }
    }
}
