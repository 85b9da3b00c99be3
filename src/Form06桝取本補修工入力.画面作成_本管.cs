/*
 * Builds the 本管 part of the input screen: a fixed two-column grid of settings, a section grid with
 * one column per entry of 本管断面List, and one tab per section. Each tab holds a surface-specific
 * grid, an excavation grid and a lateral-pipe grid. A 1-based section number ties these together:
 * column n of the section grid, TabPages[n - 1] and every control name ending in _n. The section
 * grid's per-column cells come from 断面レイアウト作成_本管, which is called after the sheet is locked and
 * reopened so that the read-only flags it sets are not undone, and before CellDataChanged is wired
 * so that its own writes raise no change events. An edit to 布設替管接続数 resizes the lateral grid on
 * the matching tab, so the tabs must exist before such edits.
 */
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Service.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace 精算システム_維持補修
{
    public partial class Form06桝取本補修工入力 : Form
    {
        /// <summary>
        /// 本管Grid作成
        /// </summary>
        private void Create画面左上_本管Grid()
        {
            // One worksheet is used, so the sheet tab strip is hidden, and the vertical scroll bar
            // is hidden with it.
            rg本管.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg本管.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            Worksheet sheet = rg本管.CurrentWorksheet;
            // With auto row height, auto column width and drag-fill off, edits cannot resize the
            // fixed layout or fill a dragged range with a series.
            sheet.SetSettings(WorksheetSettings.Edit_AutoExpandRowHeight, false);
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            sheet.SetSettings(WorksheetSettings.Edit_AutoExpandColumnWidth, false);
            // 14 rows by 2 columns: labels in column A, values in column B. Row indexes below are
            // 0-based, so row 8 is 掘削幅 and row 12 is 本管補修延長.
            sheet.Resize(14, 2);
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);

            // Column A's label order matches the hard-coded row indexes 8 and 12 used below for
            // the number cells, so moving a label means changing those indexes too.
            sheet["A1"] = string.Empty;

            sheet["A2"] = "単価区分";
            sheet["A3"] = "施工区分";
            sheet["A4"] = "発生土処分方法";
            sheet["A5"] = "改良土運搬方法";
            sheet["A6"] = "復旧タイプ";
            sheet["A7"] = "山留タイプ";
            // Row 8 shows _Name本管 as a section label, and its value cell B8 gets no dropdown and
            // no number format.
            sheet["A8"] = _Name本管;
            sheet["A9"] = "掘削幅(m)";
            sheet["A10"] = "既設 本管";
            sheet["A11"] = "新設 本管";
            sheet["A12"] = "本管基礎掘削";
            sheet["A13"] = "本管補修延長(m)";
            sheet["A14"] = "本管基礎タイプ";

            sheet["B1"] = "値";

            sheet.Ranges["A1:B14"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A14"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A14"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // Labels are gray and the value cells later turn 薄黄, so the colors match which cells
            // are left editable.
            sheet.Ranges["A1:A14"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["B1:B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1:B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1:B1"].Style.BackColor = ReoGridSttings.グレー;

            sheet.Ranges["A8:B8"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A8:B8"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A8:B8"].Style.BackColor = ReoGridSttings.薄紫;

            //掘削幅
            sheet.SetRangeDataFormat(8, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[8, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //本管補修延長
            sheet.SetRangeDataFormat(12, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[12, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // Widths are set for 13 columns from each start, beyond the 2 in the sheet.
            sheet.SetColumnsWidth(0, 13, 200);
            // This call starts at column 1, so it overrides the previous one from column B on:
            // column A ends at 200 and column B at 250.
            sheet.SetColumnsWidth(1, 13, 250);

            // 全体を読取専用
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // The value column is unlocked except B8, which shows the section label row and stays
            // read-only. The lock must come after the unlock to win.
            sheet.Ranges["B2:B14"].IsReadonly = false;
            sheet.Ranges["B8"].IsReadonly = true;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });
            // セルの貼り付け（CTRL+V）無効化
            sheet.BeforePaste += (s, e) =>
            {
                // Cancelling the paste, like the copy and cut below, leaves typing and the
                // dropdowns as the only ways to change a cell. The return adds nothing.
                e.IsCancelled = true;
                return;
            };

            // セルのコピー（CTRL+C）無効化
            sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
                return;
            };

            // セルの切り取り（CTRL+X）無効化
            sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
                return;
            };

            // ドロップダウンリストセルの作成
            var cbx単価区分 = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
            var cbx施工区分 = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
            var cbx発生土処分方法 = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
            var cbx改良土運搬方法 = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));
            var cbx復旧タイプ = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
            var cbx山留タイプ = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_山留タイプ_取付管ComboBoxData));
            var cbx本管_既設 = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_本管_既設ComboBoxData));
            var cbx本管_新設 = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_本管_新設ComboBoxData));
            var cbx本管基礎掘削 = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_本管基礎掘削ComboBoxData));
            var cbx本管基礎タイプ = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_本管基礎タイプComboBoxData));

            // Only B2–B7 and B10, B11, B12 and B14 get dropdowns, ten of the thirteen value cells.
            // B9 and B13 stay number cells and B8 stays the label row.
            sheet["B2"] = cbx単価区分;
            sheet["B3"] = cbx施工区分;
            sheet["B4"] = cbx発生土処分方法;
            sheet["B5"] = cbx改良土運搬方法;
            sheet["B6"] = cbx復旧タイプ;
            sheet["B7"] = cbx山留タイプ;

            sheet["B10"] = cbx本管_既設;
            sheet["B11"] = cbx本管_新設;
            sheet["B12"] = cbx本管基礎掘削;
            sheet["B14"] = cbx本管基礎タイプ;

            sheet.Ranges["B2:B14"].Style.BackColor = ReoGridSttings.薄黄;
            // Re-applied because the yellow fill on B2:B14 just overwrote B8's row color.
            sheet.Ranges["A8:B8"].Style.BackColor = ReoGridSttings.薄紫;

            // セルの値の変更イベント
            sheet.CellDataChanged += 本管Grid変更イベント;
        }

        /// <summary>
        ///　右上断面Grid作成
        /// </summary>
        private void Create画面右上_本管_断面Grid()
        {
            rg本管断面.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg本管断面.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            Worksheet sheet = rg本管断面.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_AutoExpandRowHeight, false);
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            sheet.SetSettings(WorksheetSettings.Edit_AutoExpandColumnWidth, false);

            // dataCount sets the number of section columns and is the width of every range below
            // that spans the section columns.
            var dataCount = _data.桝取本入力.本管断面List.Count();
            if (dataCount > 0)
            {
                // The sheet has the 17 label rows plus one column per section; with none it has
                // just the label column.
                sheet.Resize(17, dataCount + 1);
            }
            else
            {
                sheet.Resize(17, 1);
            }
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);

            // The labels follow the 本管_断面_RowNo rows that 断面レイアウト作成_本管 writes into. A12 is blank
            // and tinted 薄紫, like the ヘッダー2 cells that method writes.
            sheet["A1"] = string.Empty;

            sheet["A2"] = "路面状況";
            sheet["A3"] = "掘削延長(m)";
            sheet["A4"] = "掘削幅(m)";
            sheet["A5"] = "掘削深:上流(m)";
            sheet["A6"] = "掘削深:下流(m)";
            sheet["A7"] = "段差(m)";
            sheet["A8"] = "同時補修取付管";
            sheet["A9"] = "布設替管接続数";
            sheet["A10"] = "斜め切断タイプ";
            sheet["A11"] = "斜め切断厚(m)";
            sheet["A12"] = string.Empty;
            sheet["A13"] = "復旧タイプ";
            sheet["A14"] = "単価区分";
            sheet["A15"] = "施工区分";
            sheet["A16"] = "発生土処分方法";
            sheet["A17"] = "改良土運搬方法";

            sheet["B1"] = "断面";
            // This range is taken from RowCount and ColumnCount after the Resize, so it covers
            // every section column whatever dataCount is.
            sheet.Ranges[0, 0, sheet.RowCount, sheet.ColumnCount].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A17"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A17"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:A17"].Style.BackColor = ReoGridSttings.グレー;

            sheet.Ranges["A12"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A12"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A12"].Style.BackColor = ReoGridSttings.薄紫;

            // 入力項目部分の背景を黄色に
            sheet.Ranges[1, 1, 2, dataCount].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges[4, 1, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges[5, dataCount, 1, 1].Style.BackColor = ReoGridSttings.薄黄;

            // As in the settings grid, the second call overrides the first from column B on, so
            // only the label column keeps 200.
            sheet.SetColumnsWidth(0, 15, 200);    // 1列目の幅
            sheet.SetColumnsWidth(1, 15, 250);    // 2列目の幅

            // 全体を読取専用
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // After the whole sheet is locked, every section column is unlocked below the header,
            // including the label-only rows such as row 12.
            sheet.Ranges[1, 1, 17, dataCount].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });
            // セルの貼り付け（CTRL+V）無効化
            sheet.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
                return;
            };

            // セルのコピー（CTRL+C）無効化
            sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
                return;
            };

            // セルの切り取り（CTRL+X）無効化
            sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
                return;
            };

            // 断面レイアウト作成
            断面レイアウト作成_本管(sheet);

            // セルの値の変更イベント
            sheet.CellDataChanged += 本管断面Grid変更イベント;
        }

        /// <summary>
        /// 左下断面Tab作成
        /// </summary>
        private void Create画面左下_本管_断面Tab()
        {
            // Because the pages are cleared first, TabPages[index] inside the loop is always the
            // page added in the same pass.
            tb本管断面.TabPages.Clear();

            // Tab number 添字 is 1-based and ties each tab to column 添字 of the section grid and to
            // the control names built with that suffix. The change handlers look tabs up by that
            // number.
            foreach (var (value, index) in _data.桝取本入力.本管断面List.Select((value, index) => (value, index)))
            {
                var 添字 = index + 1;
                // This title has a space after ")", while 本管路面状況変更_Tab更新 writes none, so a tab
                // renamed by a surface change loses the space.
                string tabName = 添字 + ") ";
                tabName += 名称Util.本管路面状況名称の取得(value.路面状況CODE);
                var tabpage = new TabPage(tabName);

                tb本管断面.TabPages.Add(tabpage);

                // The lateral count comes from the stored serialized list, so each tab's lateral
                // grid starts with as many rows as saved entries.
                var cnt = _桝取本入力Service.Deserialize布設替取付管(value.布設替取付管List).Count();

                // Only 舗装_歩, 舗装_車 and 街渠 add the pavement-number label, text box and button next
                // to their grid. Every other known code adds a single surface grid.
                switch (value.路面状況CODE)
                {
                    case (int)CommonConst.本管_路面状況.L形側溝: //L形側溝
                        tabpage.Controls.Add(CreateControll_L形側溝_ReoGrid(添字, _Name本管));
                        break;
                    case (int)CommonConst.本管_路面状況.境界ブロック: //境界ブロック
                        tabpage.Controls.Add(CreateControll_境界ブロック_ReoGrid(添字, _Name本管));
                        break;
                    case (int)CommonConst.本管_路面状況.土砂堀: //土砂堀
                        tabpage.Controls.Add(CreateControll_土砂堀_ReoGrid(添字, _Name本管));
                        break;
                    case (int)CommonConst.本管_路面状況.特殊堀: //特殊堀
                        tabpage.Controls.Add(CreateControll_特殊堀_ReoGrid(添字, _Name本管));
                        break;
                    case (int)CommonConst.本管_路面状況.U字溝: //U字溝
                        tabpage.Controls.Add(CreateControll_U字溝_ReoGrid(添字, _Name本管));
                        break;
                    case (int)CommonConst.本管_路面状況.植栽ブロック: //植栽ブロック
                        tabpage.Controls.Add(CreateControll_植栽ブロック_ReoGrid(添字, _Name本管));
                        break;
                    case (int)CommonConst.本管_路面状況.植樹帯: //植樹帯
                        tabpage.Controls.Add(CreateControll_植樹帯_ReoGrid(添字, _Name本管));
                        break;
                    case (int)CommonConst.本管_路面状況.歩道止石: //歩道止石
                        tabpage.Controls.Add(CreateControll_歩道止石_ReoGrid(添字, _Name本管));
                        break;
                    case (int)CommonConst.本管_路面状況.舗装_歩:
                        //舗装歩
                        tabpage.Controls.Add(CreateControll_舗装歩_ReoGrid(添字, _Name本管));
                        tabpage.Controls.Add(CreateControll_舗装構成Label(添字, _Name本管, "舗装構成番号"));
                        tabpage.Controls.Add(CreateControll_舗装構成TextBox(添字, _Name本管));
                        tabpage.Controls.Add(CreateControll_舗装構成Button(添字, _Name本管));
                        break;

                    case (int)CommonConst.本管_路面状況.舗装_車:
                        //舗装車
                        tabpage.Controls.Add(CreateControll_舗装車_ReoGrid(添字, _Name本管));
                        tabpage.Controls.Add(CreateControll_舗装構成Label(添字, _Name本管, "舗装構成番号"));
                        tabpage.Controls.Add(CreateControll_舗装構成TextBox(添字, _Name本管));
                        tabpage.Controls.Add(CreateControll_舗装構成Button(添字, _Name本管));
                        break;

                    case (int)CommonConst.本管_路面状況.街渠:
                        //街渠
                        tabpage.Controls.Add(CreateControll_街渠_ReoGrid(添字, _Name本管));
                        tabpage.Controls.Add(CreateControll_舗装構成Label(添字, _Name本管, "仮復旧舗装構成番号"));
                        tabpage.Controls.Add(CreateControll_舗装構成TextBox(添字, _Name本管));
                        tabpage.Controls.Add(CreateControll_舗装構成Button(添字, _Name本管));

                        //　仮舗装タイプが「切廻し」の場合は、舗装構成番号非表示
                        if (value.復旧タイプCODE == 2)
                        {
                            // These keys spell the middle part as 本管, while the controls were
                            // named with _Name本管, and the two must stay equal for the lookups to
                            // find them. The branch matches the hiding step of 本管復旧タイプ変更 but is
                            // chosen by the stored 復旧タイプCODE instead of the cell text.
                            var bt = (Button)tb本管断面.TabPages[index].Controls["bt舗装構成番号_本管_" + 添字];
                            var tb = (TextBox)tb本管断面.TabPages[index].Controls["tb舗装構成番号_本管_" + 添字];
                            var lb = (Label)tb本管断面.TabPages[index].Controls["lb舗装構成番号_本管_" + 添字];
                            // Clearing 舗装構成 together with hiding and emptying the controls keeps
                            // the model from holding a composition number the user can no longer
                            // see.
                            _data.桝取本入力.本管断面List[index].舗装構成 = null;

                            bt.Visible = false;
                            tb.Visible = false;
                            lb.Visible = false;
                            tb.Text = string.Empty;
                        }
                        break;

                    // An unknown road-surface code only alters the local tabName after the TabPage
                    // was created, so the visible tab title is unchanged. That tab still gets the
                    // excavation and lateral grids.
                    default:
                        tabName += "エラー";
                        break;
                }
                // Every tab, whatever its surface, then gets the excavation grid and the lateral
                // grid built from cnt, placed after the surface controls.
                tabpage.Controls.Add(CreateControll_掘削埋戻_ReoGrid(添字, _Name本管));
                tabpage.Controls.Add(CreateControll_布設替取付管_ReoGrid(添字, _Name本管, cnt));

            }
        }

        /// <summary>
        /// 本管断面Grid変更イベント処理
        /// </summary>
        private void 本管断面Grid変更イベント(object sender, CellEventArgs e)
        {
            // Runs for every cell edit in the section grid, but only a change in the 布設替管接続数 row
            // of a section column does any work. Other rows and the label column fall through.
            var selectCell = e.Cell;

            // 選択したセルの行・列番号
            var row = selectCell.Position.Row;
            var col = selectCell.Position.Col;
            // A non-numeric or blank entry goes through ConvertToInt, so the row count depends on
            // what that conversion returns for such text.
            var 値 = selectCell.Data.ConvertToString().ConvertToInt();
            //TabPageから値の取得（index）

            if (row == (int)本管_断面_RowNo.布設替管接続数 && col != 0)
            {
                // col is also the tab number: an edit in column 2 rebuilds the grid rg布設替取付管_本管_2
                // on TabPages[1].
                var 添字 = col.ToString();
                var tabPage = tb本管断面.TabPages[col - 1];
                var grid = ((ReoGridControl)tabPage.Controls[$"rg布設替取付管_本管_{添字}"]).CurrentWorksheet;
                //Gridの値を入れ替える
                //　新たな値のGRIDを作る
                grid.Resize(値 + 1, 3);
                // The Resize above keeps row 0 as the header and adds one row per connection. 値 =
                // 3 gives rows 0–3 with data in rows 1–3, while 値 = 0 leaves only the header and
                // the loop below does nothing.
                grid.Ranges[RangePosition.EntireRange].IsReadonly = true;
                // Columns 1–2 of the data rows become editable again after the whole sheet is
                // locked. The order matters: locking after this line would lock them too.
                grid.Ranges[1, 1, 値 + 1, 2].IsReadonly = false;
                grid.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });
                //数値入力もできるように
                grid.SetRangeDataFormat(1, 2, 値 + 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                //　値を入れる
                for (int rowcnt = 1; rowcnt < 値 + 1; rowcnt++)
                {
                    // Each data row is painted white in columns 1–2 and numbered in column 0,
                    // giving 1, 2, 3 for 値 = 3. Column 0 stays locked, so those numbers are
                    // display only.
                    grid.Ranges[rowcnt, 1, 1, 2].Style.BackColor = Color.White;
                    grid[rowcnt, 0] = rowcnt;
                    // A fresh dropdown is placed in every data row, so existing rows also get a
                    // new cell object on each count change.
                    grid[rowcnt, 1] = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_本管_新設ComboBoxData));
                }
            }
        }

        /// <summary>
        /// 桝断面Grid変更イベント処理
        /// </summary>
        private void 桝断面Grid変更イベント(object sender, CellEventArgs e)
        {
            // Does the same rebuild as 本管断面Grid変更イベント for the 桝 side: the trigger row is
            // 桝_断面_RowNo.布設替管接続数 and the tab comes from tb桝断面.
            var selectCell = e.Cell;

            // 選択したセルの行・列番号
            var row = selectCell.Position.Row;
            var col = selectCell.Position.Col;
            var 値 = selectCell.Data.ConvertToString().ConvertToInt();
            //TabPageから値の取得（index）

            if (row == (int)桝_断面_RowNo.布設替管接続数 && col != 0)
            {
                var 添字 = col.ToString();
                var tabPage = tb桝断面.TabPages[col - 1];
                // This key has nothing between the two underscores, so it matches only a lateral
                // grid whose name part was empty when it was created.
                var grid = ((ReoGridControl)tabPage.Controls[$"rg布設替取付管__{添字}"]).CurrentWorksheet;
                //Gridの値を入れ替える
                //　新たな値のGRIDを作る
                grid.Resize(値 + 1, 3);
                grid.Ranges[RangePosition.EntireRange].IsReadonly = true;
                grid.Ranges[1, 1, 値 + 1, 2].IsReadonly = false;
                grid.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });
                //数値入力もできるように
                grid.SetRangeDataFormat(1, 2, 値 + 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                //　値を入れる
                for (int rowcnt = 1; rowcnt < 値 + 1; rowcnt++)
                {
                    grid.Ranges[rowcnt, 1, 1, 2].Style.BackColor = Color.White;
                    grid[rowcnt, 0] = rowcnt;
                    // The 桝 rows use the same 本管_新設 dropdown list as the 本管 lateral grid.
                    grid[rowcnt, 1] = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_本管_新設ComboBoxData));
                }
            }
        }

    }
}
