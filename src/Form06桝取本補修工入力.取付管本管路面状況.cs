/*
 * Builds the per-section columns of the main-pipe (本管) section sheet and reacts when a section's
 * road-surface condition or restoration type changes, for both the main pipe and the attached-pipe
 * (取付管) tab sets. 断面レイアウト作成_本管 gives each entry of 本管断面List its own sheet column, formats it, and
 * fills it with dropdown cells. It wires the road-surface and restoration-type dropdowns to the 本管
 * handlers below. The road-surface handler first rebuilds that section's tab page with
 * 本管路面状況変更_Tab更新 and then restyles the column with 本管路面状況変更_断面更新. Tab methods take a zero-based
 * section index, while the 断面更新 and 復旧タイプ変更 methods take the sheet column number, which is that
 * index plus one.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Graphics;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 桝取本補修工入力画面
    /// </summary>
    public partial class Form06桝取本補修工入力 : Form
    {
        #region 断面イベント作成
        /// <summary>
        /// 断面レイアウトを作成（本管）
        /// </summary>
        /// <param name="sheet">シート</param>
        private void 断面レイアウト作成_本管(Worksheet sheet)
        {
            // Pairs each main-pipe section with its zero-based position, so section i fills sheet
            // column i + 1 and column 0 is never written by this loop.
            foreach (var (value, index) in _data.桝取本入力.本管断面List.Select((value, index) => (value, index)))
            {
                // countNum is declared inside the loop body, so each dropdown handler below
                // captures its own column number and not the last one.
                int countNum = index + 1;
                // Header text is "断面" plus the column number, so the first section reads 断面1 and
                // the third reads 断面3.
                sheet[(int)本管_断面_RowNo.ヘッダー, countNum] = ("断面" + countNum.ToString());
                sheet.Ranges[(int)本管_断面_RowNo.ヘッダー, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[(int)本管_断面_RowNo.ヘッダー, countNum, 1, 1].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
                sheet.Ranges[(int)本管_断面_RowNo.ヘッダー, countNum, 1, 1].Style.BackColor = (SolidColor)ReoGridSttings.グレー;
                // Header cells are made read-only so only the data rows below them can be edited.
                sheet.Ranges[(int)本管_断面_RowNo.ヘッダー, countNum, 1, 1].IsReadonly = true;

                // The second header row is cleared to an empty string and given its own purple,
                // read-only style, separate from the grey first header.
                sheet[(int)本管_断面_RowNo.ヘッダー2, countNum] = string.Empty;
                sheet.Ranges[(int)本管_断面_RowNo.ヘッダー2, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[(int)本管_断面_RowNo.ヘッダー2, countNum, 1, 1].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
                sheet.Ranges[(int)本管_断面_RowNo.ヘッダー2, countNum, 1, 1].Style.BackColor = (SolidColor)ReoGridSttings.薄紫;
                sheet.Ranges[(int)本管_断面_RowNo.ヘッダー2, countNum, 1, 1].IsReadonly = true;

                //データ形式（小数点1桁）
                sheet.SetRangeDataFormat((int)本管_断面_RowNo.掘削幅, countNum, 5, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                // The width and length formats each cover five rows starting at their own row,
                // while the depth, step and diagonal-cut rows get a one-row range.
                sheet.SetRangeDataFormat((int)本管_断面_RowNo.掘削延長, countNum, 5, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.SetRangeDataFormat((int)本管_断面_RowNo.掘削深_上流, countNum, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.SetRangeDataFormat((int)本管_断面_RowNo.掘削深_下流, countNum, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.SetRangeDataFormat((int)本管_断面_RowNo.段差, countNum, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.SetRangeDataFormat((int)本管_断面_RowNo.斜め切断厚, countNum, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                // Centering is applied one cell per row. The 布設替管接続数 row is centered even though
                // this method gives it no number format.
                sheet.Ranges[(int)本管_断面_RowNo.掘削幅, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[(int)本管_断面_RowNo.掘削延長, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[(int)本管_断面_RowNo.掘削深_上流, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[(int)本管_断面_RowNo.掘削深_下流, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[(int)本管_断面_RowNo.段差, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[(int)本管_断面_RowNo.布設替管接続数, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[(int)本管_断面_RowNo.斜め切断厚, countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                //コンボボックスデータ設定
                unvell.ReoGrid.CellTypes.DropdownListCell dp = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_本管路面状況ComboBoxData));
                // The handler reads the chosen text from row 1 of this column, not from the event
                // arguments.
                dp.SelectedItemChanged += (s, e) =>
                {
                    // Maps the displayed text back to its numeric key. If no entry matches,
                    // FirstOrDefault yields 0, which the handlers below treat like the 舗装（歩） case.
                    var key = _本管路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum].ToString())).Select(a => a.Key).FirstOrDefault();
                    // The tab is rebuilt first, using the zero-based index. The column restyle
                    // then uses countNum, and may overwrite the restoration-type cell with 即日復旧.
                    本管路面状況変更_Tab更新(index, sheet[1, countNum].ToString());
                    本管路面状況変更_断面更新(countNum, key, sheet);
                };
                unvell.ReoGrid.CellTypes.DropdownListCell dp2 = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
                // The restoration-type handler also looks up its key by matching the row-1 text
                // against the road-surface list. 本管復旧タイプ変更 therefore branches on the section's
                // surface, not on the chosen restoration type.
                dp2.SelectedItemChanged += (s, e) =>
                {
                    var key = _本管路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum].ToString())).Select(a => a.Key).FirstOrDefault();
                    本管復旧タイプ変更(countNum, key, sheet);
                };

                //本管断面テーブル
                sheet[(int)本管_断面_RowNo.路面状況, countNum] = dp;
                sheet[(int)本管_断面_RowNo.同時補修取付管, countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_同時補修取付管ComboBoxData));
                sheet[(int)本管_断面_RowNo.斜め切断タイプ, countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_斜め切断タイプComboBoxData));
                sheet[(int)本管_断面_RowNo.復旧タイプ, countNum] = dp2;
                sheet[(int)本管_断面_RowNo.単価区分, countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
                sheet[(int)本管_断面_RowNo.施工区分, countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
                sheet[(int)本管_断面_RowNo.発生土処分方法, countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
                sheet[(int)本管_断面_RowNo.改良土運搬方法, countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));

                //街渠の場合は背景色黄色
                if (value.路面状況CODE.Equals((int)CommonConst.本管_路面状況.街渠))
                {
                    sheet.Ranges[(int)本管_断面_RowNo.掘削深_上流, countNum, 2, 1].Style.BackColor = (SolidColor)ReoGridSttings.薄黄;
                }


            }
        }
        #endregion


        #region イベントメソッド


        #region 取付管断面
        /// <summary>
        /// 路面状況切り替え時に既存のコントロールを削除し新規のコントロールを作成（取付管）
        /// </summary>
        /// <param name="index">Tabページのインデックス</param>
        private void 取付管路面状況変更_Tab更新(int index, string 選択路面状況)
        {
            // Tab pages are numbered from 1. Control names use this number, so they match the
            // column number passed to 取付管復旧タイプ変更.
            int tabNo = index + 1;
            // For index 2, the page title becomes "3)" followed by the selected road-surface text.
            tb取付管断面.TabPages[index].Text = tabNo.ToString() + ")" + 選択路面状況;

            //断面全てのコントロールを削除
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rgL形側溝_{0}_{1}", _Name取付管, tabNo));
            // Every grid layout name is removed, whatever the previous surface was. This way a
            // page never holds two surface grids after repeated changes.
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg境界ブロック_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg土砂堀_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg特殊堀_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rgU字溝_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg植栽ブロック_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg植樹帯_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg歩道止石_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg舗装_歩_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg舗装_車_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg街渠_{0}_{1}", _Name取付管, tabNo));

            // The three paving-composition controls follow the pattern prefix + 舗装構成番号 + "_" +
            // name + "_" + tab number. 取付管復旧タイプ変更 rebuilds this exact pattern to find them again.
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("lb舗装構成番号_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("bt舗装構成番号_{0}_{1}", _Name取付管, tabNo));
            tb取付管断面.TabPages[index].Controls.RemoveByKey(string.Format("tb舗装構成番号_{0}_{1}", _Name取付管, tabNo));

            //路面状況コントロールを新規作成し追加
            var key = _取付管路面状況ComboBoxData.Where(a => a.Value.Equals(選択路面状況)).Select(a => a.Key).FirstOrDefault();
            // Changing the surface always discards the section's previous paving composition
            // before the new controls are built.
            _data.桝取本入力.取付管断面List[index].舗装構成 = null;
            // Keys 3 to 10 add only a surface grid. Keys 0, 1 and 2 also add the label, text box
            // and button used for a paving-composition number. Keys outside 0 to 10 add nothing,
            // leaving the page empty after the removals above.
            switch (key)
            {
                case 3:
                    //L形側溝
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_L形側溝_ReoGrid(tabNo, _Name取付管));
                    break;
                case 4:
                    //境界ブロック
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_境界ブロック_ReoGrid(tabNo, _Name取付管));
                    break;
                case 9:
                    //土砂堀
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_土砂堀_ReoGrid(tabNo, _Name取付管));
                    break;
                case 10:
                    //特殊堀
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_特殊堀_ReoGrid(tabNo, _Name取付管));
                    break;
                case 7:
                    //U字溝
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_U字溝_ReoGrid(tabNo, _Name取付管));
                    break;
                case 6:
                    //植栽ブロック
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_植栽ブロック_ReoGrid(tabNo, _Name取付管));
                    break;
                case 8:
                    //植樹帯
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_植樹帯_ReoGrid(tabNo, _Name取付管));
                    break;
                case 5:
                    //歩道止石
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_歩道止石_ReoGrid(tabNo, _Name取付管));
                    break;
                case 0:
                    //舗装（歩）
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装歩_ReoGrid(tabNo, _Name取付管));
                    // The label caption differs by surface: 舗装構成番号 here and for key 1, 仮復旧舗装構成番号
                    // for key 2.
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(tabNo, _Name取付管, "舗装構成番号"));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(tabNo, _Name取付管));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(tabNo, _Name取付管));
                    break;
                case 1:
                    //舗装（車）
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装車_ReoGrid(tabNo, _Name取付管));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(tabNo, _Name取付管, "舗装構成番号"));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(tabNo, _Name取付管));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(tabNo, _Name取付管));
                    break;
                case 2:
                    //街渠
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_街渠_ReoGrid(tabNo, _Name取付管));
                    // For 街渠 the label gets a different caption, but it is built by the same
                    // helper with the same tab number and name.
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(tabNo, _Name取付管, "仮復旧舗装構成番号"));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(tabNo, _Name取付管));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(tabNo, _Name取付管));
                    break;
            }
        }

        /// <summary>
        /// ReoGridの表やデータを更新（路面状況に合わせて）
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <param name="sheet">シート</param>
        private void 取付管路面状況変更_断面更新(int index, int key, Worksheet sheet)
        {
            //背景色を白にして同じ背景色に更新させてから変更する
            sheet.Ranges[(int)取付管_断面_RowNo.単管推進工, index, 3, 1].Style.BackColor = (SolidColor)ReoGridSttings.白;

            // The reset to white runs before the switch, so a section moving from 街渠 to any other
            // key loses its yellow band. Keys 0, 1 and unmatched keys end with only this reset.
            switch (key)
            {
                // The yellow band spans three rows starting at 単管推進工 in this section's column.
                case 2:
                    //街渠の場合は背景色黄色
                    sheet.Ranges[(int)取付管_断面_RowNo.単管推進工, index, 3, 1].Style.BackColor = (SolidColor)ReoGridSttings.薄黄;
                    break;
                // Keys 3 to 10 force the restoration-type cell to 即日復旧. Key 2 leaves it as it was.
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    //復旧タイプに即日復旧を設定
                    sheet.Ranges[(int)取付管_断面_RowNo.復旧タイプ, index, 1, 1].Data = "即日復旧";
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 復旧タイプ切り替え時に舗装構成のコントロールの表示を切り替える（取付管）
        /// </summary>
        /// <param name="index">列インデックス</param>
        private void 取付管復旧タイプ変更(int index, int key, Worksheet sheet)
        {

            // Only key 2 touches the paving-composition controls. Keys 3 to 10 rewrite the
            // restoration type, and keys 0, 1 and others do nothing.
            switch (key)
            {
                case 2:
                    //コントロールを取得
                    var bt取付管_舗装構成base = ((System.Windows.Forms.Button)tb取付管断面.TabPages[index - 1].Controls[("bt" + "舗装構成番号" + "_" + _Name取付管 + "_" + index.ToString())]);
                    var tb取付管_舗装構成base = ((System.Windows.Forms.TextBox)tb取付管断面.TabPages[index - 1].Controls[("tb" + "舗装構成番号" + "_" + _Name取付管 + "_" + index.ToString())]);
                    var lb取付管_舗装構成base = ((System.Windows.Forms.Label)tb取付管断面.TabPages[index - 1].Controls[("lb" + "舗装構成番号" + "_" + _Name取付管 + "_" + index.ToString())]);

                    // ComboBoxConvertToString turns the cell's dropdown data into text, so the
                    // comparison is against the displayed item text.
                    if (sheet.Cells[(int)取付管_断面_RowNo.復旧タイプ, index].Data.ComboBoxConvertToString() == "即日復旧")
                    {
                        //即日復旧の場合は舗装構成のコントロールを非表示にする
                        _data.桝取本入力.取付管断面List[index - 1].舗装構成 = null;
                        // The section's paving composition is cleared together with hiding, so no
                        // hidden value is kept.
                        bt取付管_舗装構成base.Visible = false;
                        tb取付管_舗装構成base.Visible = false;
                        lb取付管_舗装構成base.Visible = false;

                        //初期化
                        tb取付管_舗装構成base.Text = string.Empty;
                    }
                    else
                    {
                        //[即日復旧]以外はコントロールを表示する
                        bt取付管_舗装構成base.Visible = true;
                        // Choosing any restoration type other than 即日復旧 shows the controls again.
                        // Their text stays empty if it was cleared earlier.
                        tb取付管_舗装構成base.Visible = true;
                        lb取付管_舗装構成base.Visible = true;
                    }

                    break;
                // For these surfaces the restoration type is pinned to 即日復旧, even if the user just
                // chose another value.
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    //復旧タイプに即日復旧を設定
                    sheet.Ranges[(int)取付管_断面_RowNo.復旧タイプ, index, 1, 1].Data = "即日復旧";
                    break;

                default:
                    break;
            }
        }
        #endregion


        #region 本管断面
        /// <summary>
        /// 路面状況切り替え時に既存のコントロールを削除し新規のコントロールを作成（本管）
        /// </summary>
        /// <param name="index">Tabページのインデックス</param>
        private void 本管路面状況変更_Tab更新(int index, string 選択路面状況)
        {
            // Same numbering as the attached-pipe version. Section index 0 becomes tab 1, and its
            // controls end in "_1" with the main-pipe name.
            int tabNo = index + 1;
            // The page title is rewritten on every surface change, so it always shows the current
            // selection text after the tab number.
            tb本管断面.TabPages[index].Text = tabNo.ToString() + ")" + 選択路面状況;

            //断面全てのコントロールを削除
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rgL形側溝_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg境界ブロック_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg土砂堀_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg特殊堀_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rgU字溝_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg植栽ブロック_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg植樹帯_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg歩道止石_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg舗装_歩_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg舗装_車_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("rg街渠_{0}_{1}", _Name本管, tabNo));

            // These three names must match those rebuilt in 本管復旧タイプ変更, or its lookup and casts
            // would find nothing to toggle.
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("lb舗装構成番号_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("bt舗装構成番号_{0}_{1}", _Name本管, tabNo));
            tb本管断面.TabPages[index].Controls.RemoveByKey(string.Format("tb舗装構成番号_{0}_{1}", _Name本管, tabNo));

            //路面状況コントロールを新規作成し追加
            var key = _本管路面状況ComboBoxData.Where(a => a.Value.Equals(選択路面状況)).Select(a => a.Key).FirstOrDefault();
            // The main-pipe section loses its paving composition on every surface change,
            // including a change to the same surface.
            _data.桝取本入力.本管断面List[index].舗装構成 = null;
            // The key-to-layout mapping is the same as for the attached pipe. Only keys 0, 1 and 2
            // get the paving-composition controls.
            switch (key)
            {
                case 3:
                    //L形側溝
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_L形側溝_ReoGrid(tabNo, _Name本管));
                    break;
                case 4:
                    //境界ブロック
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_境界ブロック_ReoGrid(tabNo, _Name本管));
                    break;
                case 9:
                    //土砂堀
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_土砂堀_ReoGrid(tabNo, _Name本管));
                    break;
                case 10:
                    //特殊堀
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_特殊堀_ReoGrid(tabNo, _Name本管));
                    break;
                case 7:
                    //U字溝
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_U字溝_ReoGrid(tabNo, _Name本管));
                    break;
                case 6:
                    //植栽ブロック
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_植栽ブロック_ReoGrid(tabNo, _Name本管));
                    break;
                case 8:
                    //植樹帯
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_植樹帯_ReoGrid(tabNo, _Name本管));
                    break;
                case 5:
                    //歩道止石
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_歩道止石_ReoGrid(tabNo, _Name本管));
                    break;
                case 0:
                    //舗装（歩）
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装歩_ReoGrid(tabNo, _Name本管));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(tabNo, _Name本管, "舗装構成番号"));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(tabNo, _Name本管));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(tabNo, _Name本管));
                    break;
                case 1:
                    //舗装（車）
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装車_ReoGrid(tabNo, _Name本管));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(tabNo, _Name本管, "舗装構成番号"));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(tabNo, _Name本管));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(tabNo, _Name本管));
                    break;
                case 2:
                    //街渠
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_街渠_ReoGrid(tabNo, _Name本管));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(tabNo, _Name本管, "仮復旧舗装構成番号"));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(tabNo, _Name本管));
                    tb本管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(tabNo, _Name本管));
                    break;
            }
        }


        /// <summary>
        /// ReoGridの表やデータを更新（路面状況に合わせて）
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <param name="sheet">シート</param>
        private void 本管路面状況変更_断面更新(int index, int key, Worksheet sheet)
        {

            //背景色を白にして同じ背景色に更新させてから変更する
            sheet.Ranges[(int)本管_断面_RowNo.単管複合推進工, index, 3, 1].Style.BackColor = (SolidColor)ReoGridSttings.白;
            // Worked case: switching column 2 from 街渠 (key 2) to key 9 first turns the three rows
            // from 単管複合推進工 white. It then sets row 復旧タイプ of column 2 to 即日復旧.
            switch (key)
            {
                // Only key 2 paints the band yellow. Every other key keeps the white reset above.
                case 2:
                    //街渠の場合は背景色黄色
                    sheet.Ranges[(int)本管_断面_RowNo.単管複合推進工, index, 3, 1].Style.BackColor = (SolidColor)ReoGridSttings.薄黄;
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    //復旧タイプに即日復旧を設定
                    sheet.Ranges[(int)本管_断面_RowNo.復旧タイプ, index, 1, 1].Data = "即日復旧";
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 復旧タイプ切り替え時に舗装構成のコントロールの表示を切り替える（本管）
        /// </summary>
        /// <param name="index">列インデックス</param>
        private void 本管復旧タイプ変更(int index, int key, Worksheet sheet)
        {

            // The key comes from the road-surface list, so only a 街渠 section toggles the paving
            // controls here.
            switch (key)
            {
                case 2:

                    //コントロールを取得
                    var bt本管_舗装構成base = ((System.Windows.Forms.Button)tb本管断面.TabPages[index - 1].Controls[("bt" + "舗装構成番号" + "_" + _Name本管 + "_" + index.ToString())]);
                    var tb本管_舗装構成base = ((System.Windows.Forms.TextBox)tb本管断面.TabPages[index - 1].Controls[("tb" + "舗装構成番号" + "_" + _Name本管 + "_" + index.ToString())]);
                    var lb本管_舗装構成base = ((System.Windows.Forms.Label)tb本管断面.TabPages[index - 1].Controls[("lb" + "舗装構成番号" + "_" + _Name本管 + "_" + index.ToString())]);

                    // Only the literal text 即日復旧 in the restoration-type cell hides the controls,
                    // and any other value shows them.
                    if (sheet.Cells[(int)本管_断面_RowNo.復旧タイプ, index].Data.ComboBoxConvertToString() == "即日復旧")
                    {
                        //即日復旧の場合は舗装構成のコントロールを非表示にする
                        _data.桝取本入力.本管断面List[index - 1].舗装構成 = null;
                        // Hiding goes with clearing the section's paving composition and the text
                        // box, so a later switch away from 即日復旧 starts from an empty number.
                        bt本管_舗装構成base.Visible = false;
                        tb本管_舗装構成base.Visible = false;
                        lb本管_舗装構成base.Visible = false;

                        //初期化
                        tb本管_舗装構成base.Text = string.Empty;
                    }
                    else
                    {
                        //[即日復旧]以外はコントロールを表示する
                        bt本管_舗装構成base.Visible = true;
                        // Any other restoration type shows all three controls again. The stored
                        // composition is left as it is.
                        tb本管_舗装構成base.Visible = true;
                        lb本管_舗装構成base.Visible = true;
                    }

                    break;
                // Surfaces 3 to 10 pin the main-pipe restoration type to 即日復旧, matching
                // 本管路面状況変更_断面更新.
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    //復旧タイプに即日復旧を設定
                    sheet.Ranges[(int)本管_断面_RowNo.復旧タイプ, index, 1, 1].Data = "即日復旧";
                    break;

                default:
                    break;
            }
        }
        #endregion
        #endregion
    }



}
