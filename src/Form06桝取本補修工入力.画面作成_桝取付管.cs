/*
 * Builds the ReoGrid worksheets and tab pages that let the user edit the 桝 and 取付管 data held in
 * _data.桝取本入力. The two 断面 grids get one label column plus one value column per entry of 桝断面List or
 * 取付管断面List. The 取付管 grid is a fixed label/value pair of columns whose code-valued rows use
 * dropdowns built from the ComboBoxData dictionaries. The two tab builders clear their TabControl
 * and add one page per list entry, choosing the controls for each page by the entry's 路面状況CODE
 * through the CreateControll_ methods. Each grid cancels copy, cut and paste and leaves only its
 * value cells editable, so _data and the dictionaries must be set before these methods run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Service.桝取本入力;
using 精算システム_維持補修.Util;
using static 精算システム_維持補修.Util.名称Util;

namespace 精算システム_維持補修
{
    public partial class Form06桝取本補修工入力 : Form
    {
        /// <summary>
        /// Sheet with one value column per 桝断面List entry, set up by Create画面右上_桝_断面Grid.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl rg桝断面;
        private unvell.ReoGrid.ReoGridControl rg取付管断面;
        /// <summary>
        /// Fixed 9-row, 2-column sheet of shared 取付管 settings, set up by Create画面左上_取付管Grid.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl rg取付管;
        /// <summary>
        /// Holds one tab page per 桝断面List entry; Create画面左下_桝_断面Tab rebuilds it from scratch.
        /// </summary>
        private TabControl tb桝断面;
        private TabControl tb取付管断面;
        /// <summary>
        /// Its list counts size the 断面 grids and decide how many tab pages are created.
        /// </summary>
        private 入力ListViewModel _data;
        /// <summary>
        /// Maps from code to name; Create画面左上_取付管Grid turns each of these six maps into a dropdown
        /// list through _桝取本入力Service.ComboBoxListData作成.
        /// </summary>
        private Dictionary<int, string> _単価区分ComboBoxData;
        private Dictionary<int, string> _施工区分ComboBoxData;
        private Dictionary<int, string> _発生土処分方法ComboBoxData;
        private Dictionary<int, string> _改良土運搬方法ComboBoxData;
        private Dictionary<int, string> _復旧タイプComboBoxData;
        private Dictionary<int, string> _山留タイプ_取付管ComboBoxData;

        /// <summary>
        /// Written as the row 8 label of the 取付管 grid and passed to the 取付管 tab control methods;
        /// the control keys looked up in the 街渠 case contain the same text.
        /// </summary>
        private const string _Name取付管 = "取付管";

        /// <summary>
        /// Sets up the 桝 断面 sheet with 14 label rows in column A and one value column per entry. It
        /// then calls 断面レイアウト作成_桝 and only afterwards attaches 桝断面Grid変更イベント, so that handler does
        /// not receive the writes made while the layout is built.
        /// </summary>
        private void Create画面右上_桝_断面Grid()
        {
            // グリッド設定
            rg桝断面.SetSettings(unvell.ReoGrid.WorkbookSettings.Interaction_AllowUndoRedo, false);
            rg桝断面.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowSheetTabControl, false);
            // シート設定
            var s = rg桝断面.CurrentWorksheet;
            // Headers, grid lines and scroll bars are hidden, so the sheet shows only its cells
            // and the borders drawn below.
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowColumnHeader, false);
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowRowHeader, false);
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowGridLine, false);
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowHorScroll | unvell.ReoGrid.WorksheetSettings.View_ShowVerScroll, false);
            // グリッドサイズ指定
            var cnt = _data.桝取本入力.桝断面List.Count();
            // Column A always holds the labels, so the sheet needs cnt + 1 columns, e.g. 3 entries
            // give columns A to D; an empty list leaves just the label column.
            if (cnt > 0)
                s.Resize(14, cnt + 1);
            else
                s.Resize(14, 1);

            // ラベル列
            s["A1"] = string.Empty;
            s["A2"] = "路面状況";
            s["A3"] = "掘削延長(m)";
            s["A4"] = "掘削幅(m)";
            s["A5"] = "掘削深(m)";
            s["A6"] = "布設替管接続数";
            s["A7"] = "斜め切断タイプ";
            s["A8"] = "斜め切断厚(m)";
            // A9 stays blank and is styled below as the 薄紫 link-title row between the section
            // dimensions and the setting rows.
            s["A9"] = string.Empty;
            s["A10"] = "復旧タイプ";
            s["A11"] = "単価区分";
            s["A12"] = "施工区分";
            s["A13"] = "発生土処分方法";
            s["A14"] = "改良土運搬方法";
            // Ranges take (row, column, rows, columns), so this covers all 14 rows and every
            // column, including the labels.
            s.Ranges[0, 0, 14, cnt + 1].Style.FontSize = ReoGridSttings.FontSize;
            s.Ranges[unvell.ReoGrid.RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            //ラベル列
            s.Ranges["A1:A14"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Left;
            s.Ranges["A1:A14"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            s.Ranges["A1:A14"].Style.BackColor = ReoGridSttings.グレー;

            //リンクタイトル
            s.Ranges["A9"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            s.Ranges["A9"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            s.Ranges["A9"].Style.BackColor = ReoGridSttings.薄紫;

            //背景色
            if (cnt > 0)
                s.Ranges[1, 1, 2, cnt].Style.BackColor = ReoGridSttings.薄黄;
            //カラム幅
            s.SetColumnsWidth(0, 14, 200);
            // Of the widths set here, only column 0 keeps 200; the second call sets the columns
            // from index 1 on to 250.
            s.SetColumnsWidth(1, 14, 250);
            //入力制御
            s.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = true;
            // The whole sheet is locked first, then the value columns from row 2 down are
            // unlocked, which keeps label column A and header row 1 read-only; with no entries
            // nothing is unlocked.
            if (cnt > 0)
                s.Ranges[1, 1, 14, cnt].IsReadonly = false;

            // Paste, copy and cut are all cancelled, so values cannot move into or out of this
            // sheet through the clipboard.
            s.BeforePaste += (sender, e) =>
            {
                //貼り付けをキャンセルする
                e.IsCancelled = true;
            };
            s.BeforeCopy += (sender, e) =>
            {
                e.IsCancelled = true;
            };
            s.BeforeCut += (sender, e) =>
            {
                e.IsCancelled = true;
            };
            var borderStyle = new unvell.ReoGrid.RangeBorderStyle { Color = Color.LightGray, Style = unvell.ReoGrid.BorderLineStyle.Solid };
            // Light-gray solid borders on every cell take the place of the grid lines hidden
            // above.
            s.SetRangeBorders(unvell.ReoGrid.RangePosition.EntireRange, unvell.ReoGrid.BorderPositions.All, borderStyle);

            // 断面レイアウト作成
            断面レイアウト作成_桝(s);

            // グリッドデータ変更イベント
            s.CellDataChanged += 桝断面Grid変更イベント;
        }

        /// <summary>
        /// Rebuilds the 桝 断面 tabs, one page per 桝断面List entry, each titled with its 1-based number
        /// and its 路面状況 name; for example, the second entry's title starts with "2) ".
        /// </summary>
        private void Create画面左下_桝_断面Tab()
        {
            // Clearing first keeps the page order equal to the list order, so page n belongs to
            // entry n - 1.
            tb桝断面.TabPages.Clear();

            foreach (var item in _data.桝取本入力.桝断面List.Select((value, index) => (value, index)))
            {
                var model = item.value;
                var no = item.index + 1;

                var tp = new TabPage(no.ToString() + ") " + 名称Util.桝路面状況名称の取得(model.路面状況CODE));
                tb桝断面.TabPages.Add(tp);

                // Only the count of deserialized 布設替取付管 entries is kept, and it is passed to the
                // 布設替取付管 grid at the end of the loop.
                var 布設替取付管 = _桝取本入力Service.Deserialize布設替取付管(model.布設替取付管List).Count();

                // 路面状況CODE picks the surface grid; the 境界ブロック and 特殊堀 cases add no 舗装構成 label,
                // text box or button, while every other case adds all three.
                switch (model.路面状況CODE)
                {
                    //舗装歩車道境界ブロック
                    case (int)CommonConst.桝_路面状況.桝:
                        tp.Controls.Add(CreateControll_桝_桝_ReoGrid(no));
                        tp.Controls.Add(CreateControll_舗装構成Label(no, "桝", "舗装構成番号"));
                        tp.Controls.Add(CreateControll_舗装構成TextBox(no, ""));
                        tp.Controls.Add(CreateControll_舗装構成Button(no, ""));
                        break;
                    //境界ブロック
                    case (int)CommonConst.桝_路面状況.境界ブロック:
                        tp.Controls.Add(CreateControll_境界ブロック_ReoGrid(no, ""));
                        break;
                    //特殊堀
                    case (int)CommonConst.桝_路面状況.特殊堀:
                        tp.Controls.Add(CreateControll_特殊堀_ReoGrid(no, ""));
                        break;
                    //セットバック舗装
                    case (int)CommonConst.桝_路面状況.セットバック舗装:
                        tp.Controls.Add(CreateControll_セットバック舗装_ReoGrid(no, ""));
                        tp.Controls.Add(CreateControll_舗装構成Label(no, "桝", "舗装構成番号"));
                        tp.Controls.Add(CreateControll_舗装構成TextBox(no, ""));
                        tp.Controls.Add(CreateControll_舗装構成Button(no, ""));
                        break;
                    //セットバック
                    case (int)CommonConst.桝_路面状況.セットバック:
                        tp.Controls.Add(CreateControll_セットバック_ReoGrid(no, ""));
                        tp.Controls.Add(CreateControll_舗装構成Label(no, "桝", "舗装構成番号"));
                        tp.Controls.Add(CreateControll_舗装構成TextBox(no, ""));
                        tp.Controls.Add(CreateControll_舗装構成Button(no, ""));
                        break;
                    //舗装歩
                    default:
                        tp.Controls.Add(CreateControll_舗装歩_ReoGrid(no, ""));
                        tp.Controls.Add(CreateControll_舗装構成Label(no, "桝", "舗装構成番号"));
                        tp.Controls.Add(CreateControll_舗装構成TextBox(no, ""));
                        tp.Controls.Add(CreateControll_舗装構成Button(no, ""));
                        break;
                }
                // Whatever the 路面状況, every page ends with the 掘削埋戻 grid and the 布設替取付管 grid.
                tp.Controls.Add(CreateControll_掘削埋戻_ReoGrid(no, ""));
                tp.Controls.Add(CreateControll_布設替取付管_ReoGrid(no, "", 布設替取付管));
            }
        }

        /// <summary>
        /// Builds the 取付管 settings sheet with labels in A2:A9 and values in B2:B9; the six
        /// code-valued rows become dropdowns.
        /// </summary>
        private void Create画面左上_取付管Grid()
        {
            // グリッド設定
            rg取付管.SetSettings(unvell.ReoGrid.WorkbookSettings.Interaction_AllowUndoRedo, false);
            rg取付管.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowSheetTabControl, false);

            // シート設定
            var s = rg取付管.CurrentWorksheet;
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowColumnHeader, false);
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowRowHeader, false);
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowGridLine, false);

            // グリッドサイズ指定
            s.Resize(9, 2);

            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowHorScroll | unvell.ReoGrid.WorksheetSettings.View_ShowVerScroll, false);
            // ラベル列
            s["A1"] = string.Empty;
            s["A2"] = "単価区分";
            s["A3"] = "施工区分";
            s["A4"] = "発生土処分方法";
            s["A5"] = "改良土運搬方法";
            s["A6"] = "復旧タイプ";
            s["A7"] = "山留タイプ";
            // Row 8 holds the _Name取付管 label and is styled as a 薄紫 link-title row across both
            // columns; B8 is locked again below.
            s["A8"] = _Name取付管;
            s["A9"] = "掘削幅(m)";
            s["B1"] = "値";
            s.Ranges["A1:B9"].Style.FontSize = ReoGridSttings.FontSize;
            s.Ranges[unvell.ReoGrid.RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            //ラベル列
            s.Ranges["A1:A9"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Left;
            s.Ranges["A1:A9"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            s.Ranges["A1:A9"].Style.BackColor = ReoGridSttings.グレー;
            s.Ranges["B1:B1"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            s.Ranges["B1:B1"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            s.Ranges["B1:B1"].Style.BackColor = ReoGridSttings.グレー;
            //リンクタイトル
            s.Ranges["A8:B8"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            s.Ranges["A8:B8"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            s.Ranges["A8:B8"].Style.BackColor = ReoGridSttings.薄紫;

            //掘削幅セル　0.##
            s.SetRangeDataFormat(8, 1, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            //センタリング
            s.Ranges[8, 1, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            //カラム幅
            s.SetColumnsWidth(0, 13, 200);
            // Column 0 keeps the width 200, and the columns from index 1 on are set to 250.
            s.SetColumnsWidth(1, 13, 250);
            //入力制御
            s.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = true;
            // Unlocks the value column. The number format and centering set above, at row index 8
            // and column index 1, apply only to B9, the one cell typed freely.
            s.Ranges["B2:B9"].IsReadonly = false;
            // This line must come after the B2:B9 unlock; with the two lines swapped, the
            // link-title cell B8 would stay editable.
            s.Ranges["B8"].IsReadonly = true;
            var borderStyle = new unvell.ReoGrid.RangeBorderStyle { Color = Color.LightGray, Style = unvell.ReoGrid.BorderLineStyle.Solid };
            s.SetRangeBorders(unvell.ReoGrid.RangePosition.EntireRange, unvell.ReoGrid.BorderPositions.All, borderStyle);

            s.BeforePaste += (sender, e) =>
            {
                //貼り付けをキャンセルする
                e.IsCancelled = true;
            };
            s.BeforeCopy += (sender, e) =>
            {
                e.IsCancelled = true;
            };
            s.BeforeCut += (sender, e) =>
            {
                e.IsCancelled = true;
            };

            // ドロップドリスト
            var dropListCell単価 =
                new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_単価区分ComboBoxData));

            // The service builds each dropdown list from a code-to-name map, and the cell body
            // assigned below offers those names for selection.
            var dropListCell施工 =
                new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_施工区分ComboBoxData));

            var dropListCell処分 =
                new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));

            var dropListCell運搬 =
                new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));

            var dropListCell復旧 =
                new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));

            var dropListCell山留 =
                new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_山留タイプ_取付管ComboBoxData));

            //セル
            s["B2"] = dropListCell単価;
            // B2 to B7 get their dropdowns in the same order as the labels in A2 to A7, so any
            // change to the label order must be matched here.
            s["B3"] = dropListCell施工;
            s["B4"] = dropListCell処分;
            s["B5"] = dropListCell運搬;
            s["B6"] = dropListCell復旧;
            s["B7"] = dropListCell山留;
            //背景色
            s.Ranges["B2:B7"].Style.BackColor = ReoGridSttings.薄黄;
            // Yellow marks the editable cells: the six dropdowns and the 掘削幅 cell B9, but not the
            // locked B8.
            s.Ranges["B9"].Style.BackColor = ReoGridSttings.薄黄;

            // グリッドデータ変更イベント
            s.CellDataChanged += 取付管Grid変更イベント;
        }

        /// <summary>
        /// Sets up the 取付管 断面 sheet the same way as the 桝 sheet, but with 15 label rows, since
        /// depth is split into 上流 and 下流 and a 段差 row is added.
        /// </summary>
        private void Create画面右上_取付管_断面Grid()
        {
            // グリッド設定
            rg取付管断面.SetSettings(unvell.ReoGrid.WorkbookSettings.Interaction_AllowUndoRedo, false);
            rg取付管断面.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowSheetTabControl, false);
            // シート設定
            var s = rg取付管断面.CurrentWorksheet;
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowColumnHeader, false);
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowRowHeader, false);
            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowGridLine, false);

            // グリッドサイズ指定
            var cnt = _data.桝取本入力.取付管断面List.Count();
            // Sized like the 桝 sheet: one label column plus one column per 取付管断面List entry.
            if (cnt > 0)
                s.Resize(15, cnt + 1);
            else
                s.Resize(15, 1);

            s.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowHorScroll | unvell.ReoGrid.WorksheetSettings.View_ShowVerScroll, false);

            // ラベル列
            s["A1"] = string.Empty;
            s["A2"] = "路面状況";
            s["A3"] = "掘削延長(m)";
            s["A4"] = "掘削幅(m)";
            s["A5"] = "掘削深:上流(m)";
            s["A6"] = "掘削深:下流(m)";
            s["A7"] = "段差(m)";
            s["A8"] = "斜め切断タイプ";
            s["A9"] = "斜め切断厚(m)";
            s["A10"] = string.Empty;
            s["A11"] = "復旧タイプ";
            s["A12"] = "単価区分";
            s["A13"] = "施工区分";
            s["A14"] = "発生土処分方法";
            s["A15"] = "改良土運搬方法";
            s["B1"] = "断面";
            s.Ranges[0, 0, 15, cnt + 1].Style.FontSize = ReoGridSttings.FontSize;
            s.Ranges[unvell.ReoGrid.RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            //ラベル列
            s.Ranges["A1:A15"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Left;
            s.Ranges["A1:A15"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            s.Ranges["A1:A15"].Style.BackColor = ReoGridSttings.グレー;
            //リンクタイトル
            s.Ranges["A10"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            s.Ranges["A10"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            s.Ranges["A10"].Style.BackColor = ReoGridSttings.薄紫;

            //背景色
            s.Ranges[1, 1, 2, cnt].Style.BackColor = ReoGridSttings.薄黄;
            // With (row, column, rows, columns), this marks 掘削深:上流 only in the first data column,
            // and the next line marks 掘削深:下流 only in the last data column cnt; with three entries,
            // these are B5 and D6.
            s.Ranges[4, 1, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
            s.Ranges[5, cnt, 1, 1].Style.BackColor = ReoGridSttings.薄黄;

            //カラム幅
            s.SetColumnsWidth(0, 13, 200);
            s.SetColumnsWidth(1, 13, 250);
            //入力制御
            s.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = true;
            // Unlocks the data columns from row 2 down, leaving label column A and header row 1
            // read-only.
            s.Ranges[1, 1, 15, cnt].IsReadonly = false;

            s.BeforePaste += (sender, e) =>
            {
                //貼り付けをキャンセルする
                e.IsCancelled = true;
            };
            s.BeforeCopy += (sender, e) =>
            {
                e.IsCancelled = true;
            };
            s.BeforeCut += (sender, e) =>
            {
                e.IsCancelled = true;
            };
            var borderStyle = new unvell.ReoGrid.RangeBorderStyle { Color = Color.LightGray, Style = unvell.ReoGrid.BorderLineStyle.Solid };
            s.SetRangeBorders(unvell.ReoGrid.RangePosition.EntireRange, unvell.ReoGrid.BorderPositions.All, borderStyle);

            // 断面レイアウト作成
            断面レイアウト作成_取付管(s);
        }

        /// <summary>
        /// Rebuilds the 取付管 断面 tabs, one page per 取付管断面List entry in list order, each titled with
        /// its 1-based number and its 路面状況 name.
        /// </summary>
        private void Create画面左下_取付管_断面Tab()
        {
            tb取付管断面.TabPages.Clear();

            foreach (var item in _data.桝取本入力.取付管断面List.Select((value, index) => (value, index)))
            {
                var model = item.value;
                // id is the 0-based index used to reach both this entry's tab page and its list
                // item; no is the 1-based number shown in the title and passed to the control
                // methods.
                var id = item.index;
                var no = id + 1;

                var str = no.ToString() + ") ";
                str += 名称Util.取付管路面状況名称の取得(model.路面状況CODE);

                var tp = new TabPage(str);
                tb取付管断面.TabPages.Add(tp);

                // Each 路面状況 gets its own grid; only 舗装_歩, 舗装_車 and 街渠 also get the 舗装構成 label,
                // text box and button.
                switch (model.路面状況CODE)
                {
                    //L形側溝
                    case (int)CommonConst.取付管_路面状況.L形側溝:
                        tp.Controls.Add(CreateControll_L形側溝_ReoGrid(no, _Name取付管));
                        break;
                    //境界ブロック
                    case (int)CommonConst.取付管_路面状況.境界ブロック:
                        tp.Controls.Add(CreateControll_境界ブロック_ReoGrid(no, _Name取付管));
                        break;
                    //土砂堀
                    case (int)CommonConst.取付管_路面状況.土砂堀:
                        tp.Controls.Add(CreateControll_土砂堀_ReoGrid(no, _Name取付管));
                        break;
                    //特殊堀
                    case (int)CommonConst.取付管_路面状況.特殊堀:
                        tp.Controls.Add(CreateControll_特殊堀_ReoGrid(no, _Name取付管));
                        break;
                    //U字溝
                    case (int)CommonConst.取付管_路面状況.U字溝:
                        tp.Controls.Add(CreateControll_U字溝_ReoGrid(no, _Name取付管));
                        break;
                    //植栽ブロック
                    case (int)CommonConst.取付管_路面状況.植栽ブロック:
                        tp.Controls.Add(CreateControll_植栽ブロック_ReoGrid(no, _Name取付管));
                        break;
                    //植樹帯
                    case (int)CommonConst.取付管_路面状況.植樹帯:
                        tp.Controls.Add(CreateControll_植樹帯_ReoGrid(no, _Name取付管));
                        break;
                    //歩道止め石
                    case (int)CommonConst.取付管_路面状況.歩道止石:
                        tp.Controls.Add(CreateControll_歩道止石_ReoGrid(no, _Name取付管));
                        break;
                    //舗装歩(仮復旧)
                    case (int)CommonConst.取付管_路面状況.舗装_歩:
                        tp.Controls.Add(CreateControll_舗装歩_ReoGrid(no, _Name取付管));
                        tp.Controls.Add(CreateControll_舗装構成Label(no, _Name取付管, "舗装構成番号"));
                        tp.Controls.Add(CreateControll_舗装構成TextBox(no, _Name取付管));
                        tp.Controls.Add(CreateControll_舗装構成Button(no, _Name取付管));
                        break;
                    //舗装車
                    case (int)CommonConst.取付管_路面状況.舗装_車:
                        tp.Controls.Add(CreateControll_舗装車_ReoGrid(no, _Name取付管));
                        tp.Controls.Add(CreateControll_舗装構成Label(no, _Name取付管, "舗装構成番号"));
                        tp.Controls.Add(CreateControll_舗装構成TextBox(no, _Name取付管));
                        tp.Controls.Add(CreateControll_舗装構成Button(no, _Name取付管));
                        break;
                    //街渠
                    case (int)CommonConst.取付管_路面状況.街渠:
                        tp.Controls.Add(CreateControll_街渠_ReoGrid(no, _Name取付管));

                        // For 街渠 the label reads 仮復旧舗装構成番号 instead of 舗装構成番号.
                        tp.Controls.Add(CreateControll_舗装構成Label(no, _Name取付管, "仮復旧舗装構成番号"));
                        tp.Controls.Add(CreateControll_舗装構成TextBox(no, _Name取付管));
                        tp.Controls.Add(CreateControll_舗装構成Button(no, _Name取付管));

                        //復旧が切削オーバーレイの場合は、施工厚指定
                        if (model.復旧タイプCODE == 2)
                        {
                            // The controls just added are looked up by key on the page at index
                            // id, which is this entry's page because the TabControl was cleared
                            // and one page is added per entry. The keys must match the names the
                            // control methods give; for a key the page does not hold, the indexer
                            // returns null and the property sets below would throw.
                            var button = (Button)tb取付管断面.TabPages[id].Controls[$"bt舗装構成番号_取付管_{no}"];
                            var textBox = (TextBox)tb取付管断面.TabPages[id].Controls[$"tb舗装構成番号_取付管_{no}"];
                            var label = (Label)tb取付管断面.TabPages[id].Controls[$"lb舗装構成番号_取付管_{no}"];

                            // With 復旧タイプCODE 2, the entry's 舗装構成 is cleared in the model as well
                            // as hidden and emptied on screen, so no 舗装構成 is kept for this entry.
                            _data.桝取本入力.取付管断面List[id].舗装構成 = null;
                            button.Visible = false;
                            textBox.Visible = false;
                            label.Visible = false;
                            textBox.Text = string.Empty;
                        }
                        break;
                    default:
                        str += "エラー";
                        break;
                }
                // Every page, including one whose code matched no case, ends with the 掘削埋戻 grid.
                tp.Controls.Add(CreateControll_掘削埋戻_ReoGrid(no, _Name取付管));
            }
        }
    }
}
