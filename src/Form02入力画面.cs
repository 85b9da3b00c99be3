/*
 * Main window that shows the current work's input items as a tree and opens the matching input
 * form for a chosen node. It routes the file, save, report and master menus to 入力画面Service. The
 * view model _vm is the shared state, and most actions that can change stored data end with
 * RefreshView. RefreshView reloads the temporary input and construction info into _vm, rebuilds
 * the title, and redraws the labels and the tree. Each tree node carries an 入力ListViewTag whose
 * key, calculation type, level and index tell sub-forms and context-menu operations which item to
 * act on. Every close that raises FormClosing goes through the save-confirmation dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.お客様サービス課長登録;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.添付ファイル作成;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 入力画面（メイン画面）クラス
    /// </summary>
    public partial class Form02入力画面 : Form
    {
        /// <summary>
        /// One service instance serves the form for its whole lifetime; most data operations below
        /// go through it.
        /// </summary>
        private 入力画面Service _入力画面Service = new 入力画面Service();

        /// <summary>
        /// State shown on screen; 新規作成 and 開く replace it wholesale, otherwise RefreshView updates
        /// it in place.
        /// </summary>
        private 入力画面ViewModel _vm;

        public Form02入力画面()
        {
            InitializeComponent();

            // 新規作成の状態で開始する
            _vm = _入力画面Service.Init();
            // Only the input information is loaded here and the title stays as Init produced it;
            // RefreshView additionally reloads construction info and regenerates the title.
            _入力画面Service.一時保存入力情報読み込み(_vm);
            BindToView();
        }

        #region 画面表示

        /// <summary>
        /// 保存データから画面を作り直す（サブ画面で新規保存された場合は工事名も変わる）
        /// </summary>
        private void RefreshView()
        {
            // Both loads fill _vm before BindToView reads it, so the labels and tree reflect the
            // latest saved data.
            _入力画面Service.一時保存入力情報読み込み(_vm);
            _入力画面Service.一時保存工事情報読み込み(_vm);
            _vm.FormTitle = _入力画面Service.フォームタイトル生成();
            BindToView();
        }

        private void BindToView()
        {
            Text = _vm.FormTitle;
            lbバージョン.Text = _vm.バージョン;
            lb出張所.Text = _vm.出張所;
            lb期間.Text = _vm.日付;
            RefreshTree();
        }

        /// <summary>
        /// 大項目 → 中項目 → 小項目 のツリーを作成する
        /// </summary>
        private void RefreshTree()
        {
            // The three road-surface lookups are fetched once per rebuild and reused for every
            // cross-section node.
            var 桝路面状況 = _入力画面Service.桝路面状況データ取得();
            var 取付管路面状況 = _入力画面Service.取付管路面状況データ取得();
            var 本管路面状況 = _入力画面Service.本管路面状況データ取得();

            // BeginUpdate and EndUpdate suppress repainting while all nodes are cleared and
            // re-added.
            tv入力.BeginUpdate();
            tv入力.Nodes.Clear();
            // Top-level items appear in ascending 並び順, not dictionary order; each one keeps its
            // dictionary key in its tag so handlers can find it again.
            foreach (var item in _vm.入力情報List.OrderBy(a => a.Value.並び順))
            {
                var key = item.Key;
                var data = item.Value;
                var type = data.計算タイプ;
                var 大項目 = new TreeNode(data.タイトル) { Tag = new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.大項目, data.タイトル) };

                switch (type)
                {
                    case CommonConst.計算タイプ.桝_取付管_本管補修工:
                        // This type always gets three fixed middle nodes (桝, 取付管, 本管), even when a
                        // section list is empty; each node lists its cross-sections by
                        // road-surface name.
                        大項目.Nodes.Add(桝取本Node(key, type, "桝", data.桝_備考, 入力ListViewTag.桝取本_中項目Enum.桝, data.桝取本入力.桝断面List.Select(a => _入力画面Service.ConvertKeyToValue(桝路面状況, a.路面状況CODE))));
                        大項目.Nodes.Add(桝取本Node(key, type, "取付管", data.取付管_備考, 入力ListViewTag.桝取本_中項目Enum.取付管, data.桝取本入力.取付管断面List.Select(a => _入力画面Service.ConvertKeyToValue(取付管路面状況, a.路面状況CODE))));
                        大項目.Nodes.Add(桝取本Node(key, type, "本管", data.本管_備考, 入力ListViewTag.桝取本_中項目Enum.本管, data.桝取本入力.本管断面List.Select(a => _入力画面Service.ConvertKeyToValue(本管路面状況, a.路面状況CODE))));
                        break;

                    case CommonConst.計算タイプ.陥没空洞調査:
                        // Investigations are numbered from zero; the middle tag stores the
                        // investigation ID and that index, and each cross-section tag stores the
                        // ID plus the cross-section's own index.
                        foreach (var (陥没調査, index) in data.陥没調査入力.陥没調査入力DataModel.Select((value, index) => (value, index)))
                        {
                            var 中項目 = new TreeNode(陥没調査.タイトル) { Tag = new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.中項目, 陥没調査.タイトル, 陥没調査.陥没調査ID, index) };
                            foreach (var (断面, 断面index) in 陥没調査.断面List.Select((value, i) => (value, i)))
                            {
                                // Displayed numbers are one-based: the first cross-section with
                                // surface name S is labelled 断面-1 S, while its tag index is 0.
                                var title = string.Format("断面-{0} {1}", 断面index + 1, _入力画面Service.ConvertKeyToValue(取付管路面状況, 断面.路面状況CODE));
                                中項目.Nodes.Add(new TreeNode(title) { Tag = new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.小項目, title, 陥没調査.陥没調査ID, 断面index) });
                            }
                            大項目.Nodes.Add(中項目);
                        }
                        break;

                    case CommonConst.計算タイプ.舗装集計:
                        // Types with a flat row list get numbered middle nodes only, with no third
                        // level.
                        行Node追加(大項目, key, type, data.舗装集計入力.舗装集計入力DataModelList.Select(a => a.タイトル));
                        break;
                    case CommonConst.計算タイプ.本復旧単独:
                        行Node追加(大項目, key, type, data.本復旧単独入力.舗装集計入力DataModelList.Select(a => a.タイトル));
                        break;
                    case CommonConst.計算タイプ.ます上部補修工:
                        行Node追加(大項目, key, type, data.桝上部入力.桝上部入力DataModel.Select(a => a.タイトル));
                        break;
                    case CommonConst.計算タイプ.人孔補修工開削:
                        行Node追加(大項目, key, type, data.人孔補修工開削入力.人孔補修工開削入力DataModel.Select(a => a.タイトル));
                        break;
                    case CommonConst.計算タイプ.人孔補修工機械:
                        行Node追加(大項目, key, type, data.人孔補修工機械入力.人孔補修工機械入力DataModel.Select(a => a.タイトル));
                        break;
                    case CommonConst.計算タイプ.内面被覆:
                        // Every 内面被覆 row shows the fixed text 内面被覆, so rows are told apart only by
                        // their number prefix.
                        行Node追加(大項目, key, type, data.内面被覆入力.内面被覆入力DataModel.Select(a => "内面被覆"));
                        break;
                }
                // A type not handled by the switch still gets its top-level node, just without
                // children.
                tv入力.Nodes.Add(大項目);
            }
            // The tree is fully expanded after every rebuild, so an earlier collapse state is not
            // kept.
            tv入力.ExpandAll();
            tv入力.EndUpdate();
        }

        private TreeNode 桝取本Node(string key, CommonConst.計算タイプ type, string 名称, string 備考, 入力ListViewTag.桝取本_中項目Enum 中項目Enum, IEnumerable<string> 路面状況List)
        {
            var title = string.Format("{0} {1}", 名称, 備考);
            // The middle node's tag carries index 0 and the 中項目Enum that says which of the three
            // sections it is; cross-section children carry their own index plus the same enum.
            var 中項目 = new TreeNode(title) { Tag = new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.中項目, title, 0, 中項目Enum) };
            foreach (var (路面状況, index) in 路面状況List.Select((value, index) => (value, index)))
            {
                // With 名称 桝 and road-surface names A and B this gives 桝-1 A and 桝-2 B.
                var 断面title = string.Format("{0}-{1} {2}", 名称, index + 1, 路面状況);
                中項目.Nodes.Add(new TreeNode(断面title) { Tag = new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.小項目, 断面title, index, 中項目Enum) });
            }
            return 中項目;
        }

        private void 行Node追加(TreeNode 大項目, string key, CommonConst.計算タイプ type, IEnumerable<string> titleList)
        {
            foreach (var (title, index) in titleList.Select((value, index) => (value, index)))
            {
                // Rows titled X and Y become 1 X and 2 Y, while each tag keeps the zero-based
                // index.
                var text = string.Format("{0} {1}", index + 1, title);
                大項目.Nodes.Add(new TreeNode(text) { Tag = new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.中項目, text, index) });
            }
        }

        /// <summary>
        /// 選択されているノードのTag
        /// </summary>
        private 入力ListViewTag 選択Tag()
        {
            // Returns null when nothing is selected or the selected node's tag is not an
            // 入力ListViewTag; every caller returns early on null.
            return tv入力.SelectedNode?.Tag as 入力ListViewTag;
        }

        #endregion

        #region 入力画面

        /// <summary>
        /// 選択された項目の計算タイプの入力画面を開く
        /// </summary>
        private void 入力画面表示(入力ListViewTag tag)
        {
            if (tag == null)
            {
                return;
            }

            Form form;
            // The type is looked up again from saved data by the tag's key instead of being taken
            // from the tag.
            switch (DataStore.入力情報_保存データ呼出()[tag.Key].計算タイプ)
            {
                case CommonConst.計算タイプ.桝_取付管_本管補修工:
                    form = new Form06桝取本補修工入力(tag);
                    break;
                case CommonConst.計算タイプ.舗装集計:
                    // 舗装集計 and 本復旧単独 share one form and are told apart by the mode argument.
                    form = new Form07舗装集計入力(tag, CommonConst.舗装集計入力画面Mode.舗装集計);
                    break;
                case CommonConst.計算タイプ.本復旧単独:
                    form = new Form07舗装集計入力(tag, CommonConst.舗装集計入力画面Mode.本復旧単独);
                    break;
                case CommonConst.計算タイプ.陥没空洞調査:
                    form = new Form27陥没空洞調査入力(tag);
                    break;
                case CommonConst.計算タイプ.ます上部補修工:
                    form = new Form26桝上部入力(tag);
                    break;
                case CommonConst.計算タイプ.人孔補修工開削:
                    form = new Form28人孔補修工開削入力(tag);
                    break;
                case CommonConst.計算タイプ.人孔補修工機械:
                    form = new Form35人孔補修工機械入力(tag);
                    break;
                case CommonConst.計算タイプ.内面被覆:
                    form = new Form38内面被覆入力(tag);
                    break;
                default:
                    // Unknown type: no form is opened and the view is not refreshed.
                    return;
            }
            form.ShowDialog();
            // The sub-form may have changed saved data, so the view is rebuilt after the dialog
            // closes.
            RefreshView();
        }

        private void tv入力_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            入力画面表示(e.Node.Tag as 入力ListViewTag);
        }

        private void bt入力_Click(object sender, EventArgs e)
        {
            入力画面表示(選択Tag());
        }

        private void tv入力_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 右クリックしたノードをコンテキストメニューの対象にする
            if (e.Button == MouseButtons.Right)
            {
                // A right-click does not change a TreeView's selection by itself; without this,
                // the context-menu action would target the previously selected node.
                tv入力.SelectedNode = e.Node;
            }
        }

        #endregion

        #region コンテキストメニュー

        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var tag = 選択Tag();
            if (tag == null) return;
            _入力画面Service.ContextMenu_コピー(tag);
            RefreshView();
        }

        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var tag = 選択Tag();
            if (tag == null) return;
            // Deletion proceeds only on an explicit Yes.
            if (MessageBox.Show(SystemMessage.TitleMsgBoxDelete2, SystemMessage.TitleMsgBoxDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            _入力画面Service.ContextMenu_削除(tag);
            RefreshView();
        }

        private void 挿入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var tag = 選択Tag();
            if (tag == null) return;
            _入力画面Service.ContextMenu_挿入(tag);
            RefreshView();
        }

        private void 追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var tag = 選択Tag();
            if (tag == null) return;
            _入力画面Service.ContextMenu_追加(tag);
            RefreshView();
        }

        #endregion

        #region ファイル

        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(SystemMessage.ConfirmMsgNewData, AppConfig.システム名, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Starts from a fresh view model; unlike the constructor, RefreshView also reloads
            // construction info and regenerates the title.
            _vm = _入力画面Service.Init();
            RefreshView();
        }

        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null result means opening was cancelled, and the current _vm is kept unchanged.
            var vm = _入力画面Service.データを開く();
            // キャンセルされた場合は何もしない
            if (vm == null)
            {
                return;
            }
            _vm = vm;
            RefreshView();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            保存();
        }

        /// <summary>
        /// 保存ダイアログを出して保存する
        /// </summary>
        /// <returns>キャンセルされた場合はfalse</returns>
        private bool 保存()
        {
            // The dialog receives the IsNewData result, and the save type the user picks drives
            // the switch below.
            var dlg = new Form25保存確認(_入力画面Service.IsNewData());
            dlg.ShowDialog();

            try
            {
                switch (dlg.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        var newDlg = new Form11保存選択(false);
                        newDlg.ShowDialog();

                        //工事名が空白の時は処理を終了
                        if (string.IsNullOrEmpty(newDlg.登録工事名))
                        {
                            // An empty or null name ends the save with false and nothing written.
                            return false;
                        }

                        // 開いている工事を別名で保存する場合はExcel図化フォルダも引き継ぐ
                        var isNewData = _入力画面Service.IsNewData();
                        var fromDataDir = AppConfig.DataDirPath;
                        var fromName = AppConfig.工事名;

                        _入力画面Service.新規保存(newDlg.登録工事名);

                        // The old Excel-figure folder is copied only when existing data is being
                        // saved under a new name.
                        if (!isNewData)
                        {
                            _入力画面Service.Excel図化コピー(fromDataDir, fromName);
                        }
                        // Only the new-save path refreshes, since the work name and title can
                        // change; overwrite leaves the view as it is.
                        RefreshView();
                        return true;
                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        return true;
                    case Form25保存確認.保存.保存せずに閉じる:
                        // Returns true without writing anything.
                        return true;
                    default:
                        // Any other choice counts as cancel and returns false.
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Any save failure is wrapped with a fixed message, keeping the original as the
                // inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form02入力画面_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Same dialog as 保存, but here each outcome decides through e.Cancel whether the window
            // may close.
            var dlg = new Form25保存確認(_入力画面Service.IsNewData());
            dlg.ShowDialog();

            switch (dlg.選択保存タイプ)
            {
                case Form25保存確認.保存.新規保存:
                    var newDlg = new Form11保存選択(false);
                    newDlg.ShowDialog();
                    if (string.IsNullOrEmpty(newDlg.登録工事名))
                    {
                        // No name was entered, so closing is cancelled and the window stays open.
                        e.Cancel = true;
                        return;
                    }
                    try
                    {
                        _入力画面Service.新規保存(newDlg.登録工事名);
                    }
                    catch (Exception ex)
                    {
                        // Cancel is set before the wrapped exception is thrown, so the close is
                        // marked as cancelled.
                        e.Cancel = true;
                        throw new Exception("保存処理でエラーが発生しました。", ex);
                    }
                    break;
                case Form25保存確認.保存.上書き保存:
                    try
                    {
                        _入力画面Service.更新();
                    }
                    catch (Exception ex)
                    {
                        e.Cancel = true;
                        throw new Exception("保存処理でエラーが発生しました。", ex);
                    }
                    break;
                case Form25保存確認.保存.保存せずに閉じる:
                    // Discarding changes needs a second confirmation, and any answer but Yes keeps
                    // the window open.
                    if (MessageBox.Show(SystemMessage.ConfirmMsgNotSave, AppConfig.システム名, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                    break;
                default:
                    // キャンセル
                    e.Cancel = true;
                    break;
            }
        }

        #endregion

        #region 計算タイプ・工事情報

        private void 計算タイプの追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null tag opens the calculation-type form for adding a new top-level item.
            new Form08計算タイプ { 選択データTag = null }.ShowDialog();
            RefreshView();
        }

        private void 計算タイプの編集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var tag = 選択Tag();
            if (tag == null) return;
            // 選択されている項目の大項目を編集する
            var data = DataStore.入力情報_保存データ呼出()[tag.Key];
            new Form08計算タイプ { 選択データTag = new 入力ListViewTag(tag.Key, data.計算タイプ, 入力ListViewTag.LevelEnum.大項目, data.タイトル) }.ShowDialog();
            RefreshView();
        }

        private void パターン追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form維補計算パターンの追加().ShowDialog();
            RefreshView();
        }

        private void 工事情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form工事情報().ShowDialog();
            RefreshView();
        }

        #endregion

        #region 帳票出力

        /// <summary>
        /// 保存済みでデータがある場合に出力する
        /// </summary>
        private void 帳票出力(入力画面出力帳票.種類 種類, Action 出力)
        {
            // Reports need saved data; new, unsaved data only gets a warning.
            if (_入力画面Service.IsNewData())
            {
                MessageBox.Show(SystemMessage.ErrMsgNoSaveData, AppConfig.システム名, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The service's check for this report kind decides whether there is data to output;
            // the export action runs only after both checks pass.
            if (!_入力画面Service.帳票出力(種類))
            {
                MessageBox.Show(SystemMessage.ErrMsgNoData2, AppConfig.システム名, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            出力();
        }

        private void 計算表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            帳票出力(入力画面出力帳票.種類.計算表, () => new 計算表出力Service().Export());
        }

        private void 集計表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            帳票出力(入力画面出力帳票.種類.集計表, () => new Form集計表作成().ShowDialog());
        }

        private void 完了届内訳書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            帳票出力(入力画面出力帳票.種類.完了届_内訳書, () => new 完了届内訳書出力Service().Export());
        }

        private void 図面配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            帳票出力(入力画面出力帳票.種類.図面配置, () => new 図面配置CSV出力Service().出力());
        }

        private void 添付ファイル作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 添付ファイルは完了届・内訳書の集計データから作成する
            帳票出力(入力画面出力帳票.種類.完了届_内訳書, () =>
            {
                // 工期着手が今年度の工事のみ作成できる
                var 工事情報 = DataStore.工事情報_保存データ呼出();
                // The start-date parts are converted to int before the check, and the error uses
                // the attachment-file title rather than the system name.
                if (!_入力画面Service.添付ファイル作成チェック(工事情報.工期_着手_令和年.ConvertToInt(), 工事情報.工期_着手_月.ConvertToInt(), 工事情報.工期_着手_日.ConvertToInt()))
                {
                    MessageBox.Show(SystemMessage.ErrMsgValidStartDate, FormTitle.添付ファイル作成, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var service = new 添付ファイル作成Service();
                service.Create添付ファイル();
                // The result message shows the file path, title and body from the service, one per
                // line.
                MessageBox.Show(service.Get添付ファイルPath() + Environment.NewLine + service.Getタイトル() + Environment.NewLine + service.Get本文(), FormTitle.添付ファイル作成, MessageBoxButtons.OK, MessageBoxIcon.Information);
            });
        }

        #endregion

        #region マスタ

        private void 登録されている舗装構成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the one master action with no RefreshView afterwards, so the tree is not
            // rebuilt when this form closes.
            new Form03登録されている舗装構成().ShowDialog();
        }

        private void お客様サービス課長ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Formお客様サービス課長登録().ShowDialog();
            RefreshView();
        }

        #endregion
    }
}
