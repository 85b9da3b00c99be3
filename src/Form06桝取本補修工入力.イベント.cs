/*
 * Handles the events of a form for entering repair work on three grids (桝, 取付管 and 本管), where
 * choosing a tab shows only the matching panel. Closing the form, running a calculation, editing
 * the calculation sheet and saving each first commit any cell still being edited, then build a
 * view model from the grids and store it through _桝取本入力Service under _tag. The calculation and
 * sheet buttons hide this form while Form14計算実行 runs modally, then close this form too if that
 * dialog sets CloseFlag. It also swaps the 取付管_新設 drop-down list when the unit-price choice
 * changes, and converts 布設替取付管 grid rows to and from JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.IO.OpenXML.Schema;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行;

namespace 精算システム_維持補修
{
    public partial class Form06桝取本補修工入力 : Form
    {
        //タブ移動
        private void tb桝取本_Selected(object sender, TabControlEventArgs e)
        {
            //「桝データ」タブ選択
            if (e.TabPage.Name == "tab_page_桝")
            {
                // Exactly one of the three panels is visible for each known tab name; any other
                // tab name leaves the panels as they were.
                pl桝.Visible = true;
                pl取付管.Visible = false;
                pl本管.Visible = false;
            }
            //「取付管データ」タブ選択
            else if (e.TabPage.Name == "tab_page_取付管")
            {
                pl桝.Visible = false;
                pl取付管.Visible = true;
                pl本管.Visible = false;
            }
            else if (e.TabPage.Name == "tab_page_本管")
            {
                pl桝.Visible = false;
                pl取付管.Visible = false;
                pl本管.Visible = true;
            }
        }

        //終了
        private void bt終了_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, whose handler saves the grid data, so this exit also
            // persists input.
            Close();
        }

        private void tsm終了_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs after every Close call, including the ones that follow a calculation dialog, so
        /// data is saved again on each path that ends this form.
        /// </summary>
        private void Form06桝取本補修工入力_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The pending cell edit must be committed first, or BindToViewModel would miss the
            // value still being typed.
            ReoGridUtil.ForceEditEnd(this);
            _桝取本入力Service.データ保存(_tag, BindToViewModel());
        }

        #region Load
        /// <summary>
        /// Load定義（このクラスの画面が表示される度に、ここに定義されているコードが実行される。）
        /// </summary>
        private void Form06桝取本補修工入力_Load(object sender, EventArgs e)
        {
            //Gridコントロールの変更イベントを定義
            this.rg桝.CurrentWorksheet.CellDataChanged += new EventHandler<CellEventArgs>(this.桝基本情報Grid変更イベント);

            //ViewModelの値予め設定
            BindToView();
        }
        #endregion

        #region イベント定義
        /// <summary>
        /// 計算実行ボタンイベント
        /// </summary>
        private void bt計算実行_Click(object sender, EventArgs e)
        {
            // The edit is ended after the question whatever the answer, so a pending cell value is
            // committed even when the user picks No.
            DialogResult ret = MessageBox.Show("計算を開始しますか？",
                    AppConfig.システム名,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);

            //編集中のデータがある場合は、編集終了させる。
            ReoGridUtil.ForceEditEnd(this);
            // On No nothing is saved and the form stays visible.
            if (ret == DialogResult.Yes)
            {
                //ViewModelの値を保存して、ViewModelをDBに保存する。
                var vm = BindToViewModel();
                // Saving comes before the input check, so incomplete input is still stored. The
                // check's result only goes to Form14計算実行 and never stops it from opening.
                _桝取本入力Service.データ保存(_tag, vm);

                //画面を非表示
                this.Visible = false;

                //入力内容で計算できない箇所がないか入力値をチェック
                var result = 入力チェック(vm);

                //計算実行画面へ引数渡し
                Form14計算実行 dlg = new Form14計算実行(this._tag, result);

                //計算実行画面を開く
                dlg.ShowDialog();

                // When the dialog asks to close everything, this form closes rather than
                // reappearing, and its FormClosed handler saves once more.
                if (dlg.CloseFlag)
                {
                    Close();
                    return;
                }

                //画面を再表示
                this.Visible = true;
            }
        }

        //計算実行ボタンを押したとき入力値で計算できるか事前にチェック
        private bool 入力チェック(桝取本入力ViewModel vm)
        {
            // Returns false at the first missing value. A section whose list is empty is skipped
            // and counts as passing.
            try
            {
                //桝断面入力チェック
                if (vm.桝断面List.Any())
                {
                    // Every 桝 row needs 掘削延長. 掘削深 is required only on rows whose 路面状況CODE equals
                    // the hash code of the enum member 桝.
                    foreach(var ms in vm.桝断面List)
                    {
                        //掘削延長
                        if (string.IsNullOrWhiteSpace(ms.掘削延長))
                        {
                            return false;
                        }

                        //掘削深
                        if(ms.路面状況CODE == CommonConst.桝_路面状況.桝.GetHashCode())
                        {
                            if (string.IsNullOrWhiteSpace(ms.掘削深))
                            {
                                return false;
                            }
                        }
                        
                    }
                }

                //取付断面入力チェック
                if (vm.取付管断面List.Any())
                {
                    // Every 取付管 row needs 掘削延長, but the depths are checked only at the ends. With
                    // three rows, only row one must have 掘削深_上流 and only row three must have
                    // 掘削深_下流.
                    foreach (var ms in vm.取付管断面List)
                    {
                        //掘削延長
                        if (string.IsNullOrWhiteSpace(ms.掘削延長))
                        {
                            return false;
                        }
                    }

                    //掘削深(上流)
                    if (string.IsNullOrWhiteSpace(vm.取付管断面List.First().掘削深_上流))
                    {
                        return false;
                    }

                    //掘削深(下流)
                    if (string.IsNullOrWhiteSpace(vm.取付管断面List.Last().掘削深_下流))
                    {
                        return false;
                    }
                }

                //本管断面入力チェック
                if (vm.本管断面List.Any())
                {

                    // Uses the same rule as 取付管: a length on every row, the upstream depth on the
                    // first row and the downstream depth on the last.
                    foreach (var ms in vm.本管断面List)
                    {
                        //掘削延長
                        if (string.IsNullOrWhiteSpace(ms.掘削延長))
                        {
                            return false;
                        }
                    }

                    //掘削深(上流)
                    if (string.IsNullOrWhiteSpace(vm.本管断面List.First().掘削深_上流))
                    {
                        return false;
                    }

                    //掘削深(下流)
                    if (string.IsNullOrWhiteSpace(vm.本管断面List.Last().掘削深_下流))
                    {
                        return false;
                    }
                }

                // Reached only when every non-empty section passed all of its checks.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 計算書編集ボタンクリックイベント
        /// </summary>
        private void bt計算書編集_Click(object sender, EventArgs e)
        {
            // Unlike the calculation button, this one asks no question and skips the input check,
            // passing false to Form14計算実行.
            this.Visible = false;

            //編集中のデータがある場合は、編集終了させる。
            ReoGridUtil.ForceEditEnd(this);

            _桝取本入力Service.データ保存(_tag, BindToViewModel());

            //計算実行画面へ引数渡し
            Form14計算実行 dlg = new Form14計算実行(this._tag, false);

            //計算実行画面を開く
            dlg.ShowDialog();

            // Follows the same close-or-reappear rule as the calculation button.
            if (dlg.CloseFlag)
            {
                Close();
                return;
            }

            //画面を再表示
            this.Visible = true;
        }

        /// <summary>
        /// 集計ボタンクリックイベント
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            //編集中のデータがある場合は、編集終了させる。
            ReoGridUtil.ForceEditEnd(this);

            // Here only the pending edit is committed and no view model is saved. This form stays
            // visible behind the modal summary dialog.
            Form19桝取本集計 dlg = new Form19桝取本集計(this._tag);

            //フォーム19を表示
            dlg.ShowDialog();
        }

        /// <summary>
        /// 施工単価使用ドロップダウンリストのSelectedIndexChangedイベント
        /// </summary>
        private void cb施工単価使用_SelectedIndexChanged(object sender, EventArgs e)
        {
            //取付管新設ドロップダウン未設定
            this.cb取付管_新設.SelectedIndex = -1;

            // Index 0 means unit prices are not used. Any other index, including -1 for no
            // selection, takes the else branch.
            int selected = this.cb施工単価使用.SelectedIndex;

            //一度cb取付管_新設のデータを削除しておく。
            this.cb取付管_新設.DataSource = null;
            // The data source is cleared before the binding members are set. The lists are then
            // rebound through properties named Key and Value.
            this.cb取付管_新設.ValueMember = "Key";
            this.cb取付管_新設.DisplayMember = "Value";

            //施工単価使用しないを選択した時
            if (selected.Equals(0))
            {
                //"施工単価使用しない"を選択した時は、"取付管新設"のプルダウンの内容を切り替える。
                this.cb取付管_新設.DataSource = this._取付管新設_施工単価使用しないComboBoxData.ToList();
                // Selects the entry whose Key is 1 as the default for this list.
                this.cb取付管_新設.SelectedValue = 1;
            }
            //施工単価使用するを選択した時
            else
            {
                //"施工単価使用する"を選択した時は、"取付管新設"のプルダウンの内容を切り替える。
                this.cb取付管_新設.DataSource = this._取付管新設_施工単価使用するComboBoxData.ToList();
                //未選択状態にしておく。
                this.cb取付管_新設.SelectedValue = -1;
            }
        }

        /// <summary>
        /// Reads rows from index 1 up to, but not including, the used-range row count. With a count
        /// of 4, rows 1 to 3 are read. Rows whose column 1 is null are skipped. Column 1's display
        /// text is turned back into a key through _本管_新設ComboBoxData, and column 2 becomes Length.
        /// </summary>
        private string ConvertTo布設替取付管DataModelList(unvell.ReoGrid.ReoGridControl rg)
        {
            var ws = rg.CurrentWorksheet;

            var lastRow = ws.UsedRange.Rows;

            //最終行までループし、プルダウンが空白でない行から布設替取付管DataModelを作る。
            var list = new List<布設替取付管DataModel>();
            for (int i = 1; i < lastRow; i++)
            {
                var pullDownString = ws.Cells[i, 1].Data;
                if (pullDownString != null)
                {
                    var model = new 布設替取付管DataModel()
                    {
                        Id = this._桝取本入力Service.ConvertValueToKey(_本管_新設ComboBoxData, pullDownString.ComboBoxConvertToString()),
                        Length = ws.Cells[i, 2].Data.ComboBoxConvertToString(),
                    };

                    // The list keeps grid order, which BindTo布設替取付管 relies on when writing the
                    // rows back.
                    list.Add(model);
                }
            }

            //布設替取付管Modelのリスト　JSON変換
            return (Newtonsoft.Json.JsonConvert.SerializeObject(list, Newtonsoft.Json.Formatting.Indented));
        }

        /// <summary>
        /// Reverses ConvertTo布設替取付管DataModelList: it turns each stored Id back into its drop-down
        /// display text and writes the rows starting at grid row 1.
        /// </summary>
        private void BindTo布設替取付管(unvell.ReoGrid.ReoGridControl rg, string jsonData)
        {

            var arrayData = this._桝取本入力Service.Deserialize布設替取付管(jsonData);

            var ws = rg.CurrentWorksheet;
            int count = arrayData.Count();
           
            // Element i goes to row i + 1, so element 0 lands on row 1, the first row the reader
            // scans.
            for (int i = 0; i < count; i++)
            {
                //プルダウンに表示する文字列を設定
                ws.Cells[i + 1, 1].Data = this._桝取本入力Service.ConvertKeyToValue(_本管_新設ComboBoxData, arrayData[i].Id);
                ws.Cells[i + 1, 2].Data = arrayData[i].Length;
            }
        }

        /// <summary>
        /// 上書き保存ツールストリップメニューのクリックイベント
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //編集中のデータがある場合は、編集終了させる。
            ReoGridUtil.ForceEditEnd(this);

            //保存
            _桝取本入力Service.データ保存(_tag, BindToViewModel());

            #region 保存ダイアログの出力
            // The confirmation dialog is told whether the data is new, which it can use to decide
            // which save choices to offer.
            var dlg = new Form25保存確認(_入力画面Service.IsNewData());
            dlg.ShowDialog();

            try
            {
                // The grid data has already been stored through データ保存 above. This switch only
                // decides whether and how that stored data is saved for real.
                switch (dlg.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        // After the registration dialog closes, the project name it returns drives
                        // the new save.
                        var newDlg = new Form11保存選択(false);

                        //フォーム11を表示
                        newDlg.ShowDialog();

                        //工事名が空白の時は処理を終了
                        if (string.IsNullOrEmpty(newDlg.登録工事名))
                        {
                            // An empty project name ends the handler without a new save; the
                            // earlier データ保存 call still took effect.
                            return;
                        }

                        //新規保存処理
                        _入力画面Service.新規保存(newDlg.登録工事名);

                        //画面のタイトルを生成(工事名が必要)
                        this.Text = _入力画面Service.フォームタイトル生成();
                        // The title is rebuilt only after a new save, because it needs the project
                        // name just registered.
                        break;
                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        break;
                    case Form25保存確認.保存.保存せずに閉じる:
                        // Closing without saving does nothing here; the form stays open.
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the save branches is wrapped with a message, and the original
                // exception is kept as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
