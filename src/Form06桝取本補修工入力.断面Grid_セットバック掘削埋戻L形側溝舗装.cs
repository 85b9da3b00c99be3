/*
 * Builds the ReoGrid spreadsheet controls for the form's section panels: setback paving,
 * excavation and backfill, replacement connection pipes, the L-shaped gutter, and walkway and
 * roadway paving. Each factory method creates a control with its context menus and sheet tabs
 * turned off, then fixes the current worksheet to a set number of rows and columns. It writes the
 * labels and styles, locks the whole sheet, reopens only the input cells, and cancels copy, cut
 * and paste. No method adds its control to a container, and the methods share no state except the
 * form fields they read to fill dropdown lists. Only the L-shaped gutter grid reacts to edits:
 * choosing a block fills its thickness cells from the cached master list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Service.桝取本入力;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;

namespace 精算システム_維持補修
{
    public partial class Form06桝取本補修工入力 : Form
    {
        #region メソッド
        /// <summary>
        /// セットバック必要量用のReoGridのインスタンスを生成する
        /// </summary>
        /// <param name="num">連番</param>
        /// <param name="name">文工・単工</param>
        /// <returns>入力画面用ReoGrid</returns>
        private ReoGridControl CreateControll_セットバック_ReoGrid(int num, string name)
        {
            // Everything about the control is set here and in the steps below, and the control is
            // returned without being added to any container. Its Name joins name and num, so name
            // 単工 with num 2 gives rgセットバック舗装_単工_2, and several panels of one kind can be told
            // apart by Name. The point (15, 39) is also used by the L-shaped gutter grid and both
            // paving grids.
            ReoGridControl reoGrid = new ReoGridControl()
            {
                // 背景色
                BackColor = ReoGridSttings.白,
                // 列ヘッダの右クリックメニュー
                ColumnHeaderContextMenuStrip = null,
                // 左上ヘッダの右クリックメニュー
                LeadHeaderContextMenuStrip = null,
                // 座標
                Location = new System.Drawing.Point(15, 39),
                // コントロール名称
                Name = $"rgセットバック舗装_{name}_{num}",
                // 行ヘッダの右クリックメニュー
                RowHeaderContextMenuStrip = null,
                // スクリプト設定
                Script = null,
                // ワークシートタブの右クリックメニュー
                SheetTabContextMenuStrip = null,
                // ワークシートタブの新規作成ボタンを表示するかどうか
                SheetTabNewButtonVisible = false,
                // ワークシートタブを表示するか
                SheetTabVisible = false,
                // ワークシートタブの幅
                SheetTabWidth = 60,
                // スクロール末尾に余白を表示するかどうか
                ShowScrollEndSpacing = true,
                // サイズ
                Size = new System.Drawing.Size(360, 296),
                // タブオーダのインデックス
                TabIndex = 3
            };

            // シートタブを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            // 縦スクロールバーを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            // All further setup goes to this single current worksheet. With the sheet tab control
            // hidden above, the user never sees or switches to another sheet.
            unvell.ReoGrid.Worksheet sheet = reoGrid.CurrentWorksheet;

            // ドラッグによる連続データ入力を無効
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);

            // 列ヘッダを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);

            // 格子線を非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            // 行数/列数を設定　これは不要な範囲は選択不可にするのに有効
            sheet.Resize(1, 2);

            // アウトライン表示を無効
            sheet.SetSettings(WorksheetSettings.View_AllowShowOutlines, false);

            // データを設定
            sheet["A1"] = "セットバック舗装";
            // Only a heading and the caption 値 are written. Resize(1, 2) leaves one row of two
            // columns, so this grid has no cell for a value at all.
            sheet["B1"] = "値";

            // 文字サイズを設定
            sheet.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;

            //　全体にフォントって感じにする
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            // 横位置を左にする
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;

            // 縦位置を中央にする
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(薄紫)
            sheet.Ranges["A1"].Style.BackColor = (ReoGridSttings.薄紫);

            // 横位置を中央にする
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 縦位置を中央にする
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(グレー)
            sheet.Ranges["B1"].Style.BackColor = (ReoGridSttings.グレー);

            // 列幅を設定
            sheet.SetColumnsWidth(0, 1, 200);
            // Column A is 200 and column B is 150 pixels wide. Together that is 350, which fits
            // inside the control's 360-pixel width.
            sheet.SetColumnsWidth(1, 1, 150);

            // 編集を不可にする
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // 格子線を引く
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // ペースト操作の前に発生
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;

            // コピー操作の前に発生
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;

            // カット(切り取り)操作の前に発生
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            // Every cell is read-only, and copy, cut and paste are all cancelled, so the user
            // cannot change anything in this grid.
            return reoGrid;
        }

        /// <summary>
        /// 掘削・埋戻用のReoGridのインスタンスを生成する
        /// </summary>
        /// <param name="num">連番</param>
        /// <param name="name">文工・単工</param>
        /// <returns>入力画面用ReoGrid</returns>
        private ReoGridControl CreateControll_掘削埋戻_ReoGrid(int num, string name)
        {
            // Placed at x = 375, which is 15 plus the 360-pixel width of the setback grid. When
            // both are in one container, this grid starts exactly at the setback grid's right
            // edge. Its Name follows the same name and num pattern with the rg掘削埋戻 prefix.
            ReoGridControl reoGrid = new ReoGridControl()
            {
                // 背景色
                BackColor = ReoGridSttings.白,
                // 列ヘッダの右クリックメニュー
                ColumnHeaderContextMenuStrip = null,
                // 左上ヘッダの右クリックメニュー
                LeadHeaderContextMenuStrip = null,
                // 座標
                Location = new System.Drawing.Point(375, 39),
                // コントロール名称
                Name = $"rg掘削埋戻_{name}_{num}",
                // 行ヘッダの右クリックメニュー
                RowHeaderContextMenuStrip = null,
                // スクリプト設定
                Script = null,
                // ワークシートタブの右クリックメニュー
                SheetTabContextMenuStrip = null,
                // ワークシートタブの新規作成ボタンを表示するかどうか
                SheetTabNewButtonVisible = false,
                // ワークシートタブを表示するか
                SheetTabVisible = false,
                // ワークシートタブの幅
                SheetTabWidth = 60,
                // スクロール末尾に余白を表示するかどうか
                ShowScrollEndSpacing = true,
                // サイズ
                Size = new System.Drawing.Size(360, 296),
                // タブオーダのインデックス
                TabIndex = 3
            };

            // シートタブを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            // 縦スクロールバーを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            // Resize(5, 2) below fixes the sheet at five rows. Row 1 holds the headings, and rows
            // 2 to 5 hold the four deduction values in column B.
            unvell.ReoGrid.Worksheet sheet = reoGrid.CurrentWorksheet;

            // ドラッグによる連続データ入力を無効
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);

            // 列ヘッダを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);

            // 格子線を非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            // 行数/列数を設定　これは不要な範囲は選択不可にするのに有効
            sheet.Resize(5, 2);

            // アウトライン表示を無効
            sheet.SetSettings(WorksheetSettings.View_AllowShowOutlines, false);

            // データを設定
            sheet["A1"] = "掘削・埋戻";
            // The labels in A2 to A5 line up one for one with the editable cells B2 to B5. Column
            // A stays read-only.
            sheet["A2"] = "切断・控除長(m)";
            sheet["A3"] = "舗装・控除面積(m2)";
            sheet["A4"] = "掘削・路面控除量(m3)";
            sheet["A5"] = "埋戻・控除量(m3)";
            // B1 is only a caption and stays read-only, unlike B2:B5 further down.
            sheet["B1"] = "値";

            // 文字サイズを設定
            sheet.Ranges["A1:B5"].Style.FontSize = ReoGridSttings.FontSize;

            //　全体にフォントって感じにする
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            // 横位置を左にする
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;

            // 縦位置を中央にする
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(薄紫)
            sheet.Ranges["A1"].Style.BackColor = (ReoGridSttings.薄紫);

            // 横位置を左にする
            sheet.Ranges["A2:A5"].Style.HorizontalAlign = ReoGridHorAlign.Left;

            // 縦位置を中央にする
            sheet.Ranges["A2:A5"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(グレー)
            sheet.Ranges["A2:A5"].Style.BackColor = (ReoGridSttings.グレー);

            // 横位置を中央にする
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 縦位置を中央にする
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(グレー)
            sheet.Ranges["B1"].Style.BackColor = (ReoGridSttings.グレー);

            // Arguments are zero-based (row, column, row count, column count). Row 1, column 1,
            // four rows and one column cover B2:B5, the same cells opened for input below, so
            // every value typed there is shown in the decimal format.
            sheet.SetRangeDataFormat(1, 1, 4, 1,
                               CellDataFormatFlag.Number,
                               ReoGridSttings.小数セル用フォーマット);
            // 横位置を中央にする
            sheet.Ranges[1, 1, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 列幅を設定
            sheet.SetColumnsWidth(0, 5, 200);
            // Each call sets a run of columns starting at the given index. The second call runs
            // after the first, so column B ends at 150 pixels and column A keeps 200.
            sheet.SetColumnsWidth(1, 5, 150);

            // 編集を不可にする
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // 入力箇所のみ入力可能にする
            sheet.Ranges["B2:B5"].IsReadonly = false;

            // 格子線を引く
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // ペースト操作の前に発生
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;

            // コピー操作の前に発生
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;

            // カット(切り取り)操作の前に発生
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            // The whole sheet is locked first and B2:B5 is reopened afterwards. Reversing those
            // two steps would leave the input cells read-only too. With paste cancelled, values
            // can only be typed in.
            return reoGrid;
        }

        /// <summary>
        /// 布設替取付管用のReoGridのインスタンスを生成する
        /// </summary>
        /// <param name="num">連番</param>
        /// <param name="name">文工・単工</param>
        /// <param name="dataCount">入力行数</param>
        /// <returns>入力画面用ReoGrid</returns>
        private ReoGridControl CreateControll_布設替取付管_ReoGrid(int num, string name, int dataCount)
        {
            // Placed at x = 775, which is 40 pixels right of where the excavation grid ends (375 +
            // 360 = 735). It is 20 pixels wider than the other grids to hold a third column.
            ReoGridControl reoGrid = new ReoGridControl()
            {
                // 背景色
                BackColor = ReoGridSttings.白,
                // 列ヘッダの右クリックメニュー
                ColumnHeaderContextMenuStrip = null,
                // 左上ヘッダの右クリックメニュー
                LeadHeaderContextMenuStrip = null,
                // 座標
                Location = new System.Drawing.Point(775, 39),
                // コントロール名称
                Name = $"rg布設替取付管_{name}_{num}",
                // 行ヘッダの右クリックメニュー
                RowHeaderContextMenuStrip = null,
                // スクリプト設定
                Script = null,
                // ワークシートタブの右クリックメニュー
                SheetTabContextMenuStrip = null,
                // ワークシートタブの新規作成ボタンを表示するかどうか
                SheetTabNewButtonVisible = false,
                // ワークシートタブを表示するか
                SheetTabVisible = false,
                // ワークシートタブの幅
                SheetTabWidth = 60,
                // スクロール末尾に余白を表示するかどうか
                ShowScrollEndSpacing = true,
                // サイズ
                Size = new System.Drawing.Size(380, 296),
                // タブオーダのインデックス
                TabIndex = 3
            };


            // シートタブを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            // 縦スクロールバーを表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, true);

            // 横スクロールバーを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowHorScroll, false);

            // Unlike the other grids, this one shows a column header and a vertical scroll bar.
            // The row count follows dataCount while the control's height stays at 296 pixels, so
            // any rows below that height are reached by scrolling.
            unvell.ReoGrid.Worksheet sheet = reoGrid.CurrentWorksheet;

            // ドラッグによる連続データ入力を無効
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);

            // 列ヘッダを表示
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, true);

            // 格子線を非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            // 行数/列数を設定　これは不要な範囲は選択不可にするのに有効
            sheet.Resize(dataCount+1, 3);

            // アウトライン表示を無効
            sheet.SetSettings(WorksheetSettings.View_AllowShowOutlines, false);

            // データを設定
            sheet["A1"] = "布設替\r\n取付管";
            // Row 1 is the header. The embedded line break splits the A1 title into two lines for
            // the narrow column A, and B1 and C1 caption the pipe type and length columns.
            sheet["B1"] = "既設管種";
            sheet["C1"] = "延長(m)";

            // 文字サイズを設定
            sheet.Ranges[$"A1:C{dataCount + 1}"].Style.FontSize = ReoGridSttings.FontSize;

            //　全体にフォントって感じにする
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            // 横位置を左にする
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;

            // 縦位置を中央にする
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(薄紫)
            sheet.Ranges["A1"].Style.BackColor = (ReoGridSttings.薄紫);

            // 横位置を中央にする
            sheet.Ranges["B1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 縦位置を中央にする
            sheet.Ranges["B1:C1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(グレー)
            sheet.Ranges["B1:C1"].Style.BackColor = (ReoGridSttings.グレー);

            // 横位置を中央にする
            sheet.Ranges[1, 0, dataCount + 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 縦位置を中央にする
            sheet.Ranges[1, 0, dataCount + 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(グレー)
            sheet.Ranges[1, 0, dataCount + 1, 1].Style.BackColor = (ReoGridSttings.グレー);

            // 表示上の数値フォーマットを指定する 
            sheet.SetRangeDataFormat(1, 2, dataCount, 1,
                               CellDataFormatFlag.Number,
                               ReoGridSttings.小数セル用フォーマット);
            // 横位置を中央にする
            sheet.Ranges[1, 2, dataCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 列幅を設定
            sheet.SetColumnsWidth(0, 1, 60);
            // The widths 60, 200 and 100 total 360 pixels inside the 380-pixel control, leaving 20
            // pixels beside the columns.
            sheet.SetColumnsWidth(1, 1, 200);
            sheet.SetColumnsWidth(2, 1, 100);

            // 編集を不可にする
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // 入力箇所のみ入力可能にする
            sheet.Ranges[$"B2:C{dataCount + 1}"].IsReadonly = false;

            // 格子線を引く
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // 必要数分行追加
            for (int i = 1; i < dataCount + 1; i++)
            {
                // 連番
                sheet[i, 0] = i;

                // 既設管種
                sheet[i, 1] = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_本管_新設ComboBoxData));
            }

            // ペースト操作の前に発生
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;

            // コピー操作の前に発生
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;

            // カット(切り取り)操作の前に発生
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            // Resize(dataCount + 1, 3) gives one header row plus dataCount input rows. With
            // dataCount = 3 the sheet is A1:C4: the loop runs for i = 1 to 3, writing 1, 2 and 3
            // into A2:A4 and a dropdown into B2:B4. B2:C4 is editable, and C2:C4 uses the decimal
            // format. Each row gets its own DropdownListCell from a fresh ComboBoxListData作成 call
            // over _本管_新設ComboBoxData, not one shared instance. With dataCount = 0 only the header
            // row exists and the loop does not run.
            return reoGrid;
        }

        /// <summary>
        /// L形側溝用のReoGridのインスタンスを生成する
        /// </summary>
        /// <param name="num">連番</param>
        /// <param name="name">文工・単工</param>
        /// <returns>入力画面用ReoGrid</returns>
        private ReoGridControl CreateControll_L形側溝_ReoGrid(int num, string name)
        {
            // Uses the same point (15, 39) as the setback grid and both paving grids, so two of
            // them in one container would overlap.
            ReoGridControl reoGrid = new ReoGridControl()
            {
                // 背景色
                BackColor = ReoGridSttings.白,
                // 列ヘッダの右クリックメニュー
                ColumnHeaderContextMenuStrip = null,
                // 左上ヘッダの右クリックメニュー
                LeadHeaderContextMenuStrip = null,
                // 座標
                Location = new System.Drawing.Point(15, 39),
                // コントロール名称
                Name = $"rgL形側溝_{name}_{num}",
                // 行ヘッダの右クリックメニュー
                RowHeaderContextMenuStrip = null,
                // スクリプト設定
                Script = null,
                // ワークシートタブの右クリックメニュー
                SheetTabContextMenuStrip = null,
                // ワークシートタブの新規作成ボタンを表示するかどうか
                SheetTabNewButtonVisible = false,
                // ワークシートタブを表示するか
                SheetTabVisible = false,
                // ワークシートタブの幅
                SheetTabWidth = 60,
                // スクロール末尾に余白を表示するかどうか
                ShowScrollEndSpacing = true,
                // サイズ
                Size = new System.Drawing.Size(360, 296),
                // タブオーダのインデックス
                TabIndex = 3
            };

            // シートタブを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            // 縦スクロールバーを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            // The sheet has six rows of two columns. Row 1 holds the headings, rows 2 to 6 hold
            // the block choice, the three thicknesses and the construction type, and column B
            // carries the values.
            unvell.ReoGrid.Worksheet sheet = reoGrid.CurrentWorksheet;

            // ドラッグによる連続データ入力を無効
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);

            // 列ヘッダを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);

            // 格子線を非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            // 行数/列数を設定　これは不要な範囲は選択不可にするのに有効
            sheet.Resize(6, 2);

            // アウトライン表示を無効
            sheet.SetSettings(WorksheetSettings.View_AllowShowOutlines, false);

            // データを設定
            sheet["A1"] = "L形側溝";
            sheet["A2"] = "ブロック";
            sheet["A3"] = "ブロック厚(m)";
            sheet["A4"] = "基礎Co厚(m)";
            sheet["A5"] = "砕石厚(m)";
            sheet["A6"] = "ブロック施工タイプ";
            sheet["B1"] = "値";

            // 文字サイズを設定
            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;

            //　全体にフォントって感じにする
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            // 文字の位置設定
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            // Column A is aligned as one range, A1:A6. A1 then gets 薄紫 after A2:A6 gets グレー, the
            // same heading colour the other grids use.
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // グレー色効果
            sheet.Ranges["A2:A6"].Style.BackColor = (ReoGridSttings.グレー);

            // 薄紫色
            sheet.Ranges["A1"].Style.BackColor = (ReoGridSttings.薄紫);

            // 横位置を中央にする
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 縦位置を中央にする
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(グレー)
            sheet.Ranges["B1"].Style.BackColor = (ReoGridSttings.グレー);

            // (2, 1, 3, 1) means row 2, column 1, three rows and one column, which is B3:B5, the
            // three thickness cells. B2 and B6 are left out because they hold dropdowns, not
            // numbers.
            sheet.SetRangeDataFormat(2, 1, 3, 1,
                               CellDataFormatFlag.Number,
                               ReoGridSttings.小数セル用フォーマット);
            // 横位置を中央にする
            sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 背景色効果
            sheet.Ranges["B2:B6"].Style.BackColor = (ReoGridSttings.薄黄);

            // 列幅を設定
            sheet.SetColumnsWidth(0, 10, 200);
            // Both calls cover ten columns from their start index. The second call runs later, so
            // column B ends at 150 pixels while column A keeps 200.
            sheet.SetColumnsWidth(1, 10, 150);

            // 編集を不可にする
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // 入力箇所のみ入力可能にする
            sheet.Ranges["B2:B6"].IsReadonly = false;

            // 格子線を引く
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // ペースト操作の前に発生
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;

            // コピー操作の前に発生
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;

            // カット(切り取り)操作の前に発生
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            // Block list for B2, built from _L形側溝ブロックComboBoxData. The handler below converts the
            // chosen text back to a key through this same data.
            DropdownListCell L形側溝ブロックCell = new DropdownListCell(
                _桝取本入力Service.ComboBoxListData作成(_L形側溝ブロックComboBoxData)
            );

            // Construction-type list for B6, built separately from _L形側溝ブロック施工タイプComboBoxData.
            // Nothing in this method reacts when it changes.
            DropdownListCell L形側溝ブロック施工タイプCell = new DropdownListCell(
                _桝取本入力Service.ComboBoxListData作成(_L形側溝ブロック施工タイプComboBoxData)
            );

            // Both dropdowns sit inside the editable range B2:B6, so the user can pick from them.
            // B3 to B5 between them are plain editable cells that the handler below also fills.
            sheet["B2"] = L形側溝ブロックCell;
            sheet["B6"] = L形側溝ブロック施工タイプCell;

            // This handler fires on every cell change in the sheet, including its own writes to
            // B3:B5. Those re-entries fail the B2 test and do nothing, so there is no loop. The
            // handler captures this grid's own sheet, so each L-shaped gutter grid updates only
            // itself.
            sheet.CellDataChanged += (s, e) =>
            {
                // L形側溝ブロックB2の値が変更された場合
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    // The new B2 content is read as text through the ConvertToString extension.
                    // This is the displayed item, not its key.
                    string 選択値 = e.Cell.Data.ConvertToString();

                    // 空欄入力時は0.000を設定
                    if (string.IsNullOrWhiteSpace(選択値))
                    {
                        // A blank or whitespace selection resets all three thicknesses to the text
                        // 0.000 and returns early, so no master lookup is tried with an empty
                        // value.
                        sheet.Cells["B3"].Data = "0.000";
                        sheet.Cells["B4"].Data = "0.000";
                        sheet.Cells["B5"].Data = "0.000";

                        return;
                    }

                    // The displayed text is turned back into a key by ConvertValueToKey over the
                    // block combo box data. The first CacheDataStore.L形側溝List entry whose ID
                    // equals that key is then taken. First throws InvalidOperationException when
                    // no entry matches, and the exception leaves this event handler.
                    L形側溝EntityDataModel L形側溝 =
                        CacheDataStore.L形側溝List
                            .Where(a => a.ID.Equals(_桝取本入力Service.ConvertValueToKey(_L形側溝ブロックComboBoxData, 選択値)))
                            .First();

                    // The matching entry's block, base concrete and crushed stone thicknesses
                    // overwrite B3, B4 and B5 in that order. These cells stay editable, so a value
                    // the user types there is kept until B2 changes again.
                    sheet.Cells["B3"].Data = L形側溝.ブロック厚m;
                    sheet.Cells["B4"].Data = L形側溝.基礎Co厚m;
                    sheet.Cells["B5"].Data = L形側溝.砕石厚m;

                }
            };

            // Returns the grid with both dropdowns placed and the B2 handler attached.
            return reoGrid;
        }

        /// <summary>
        /// 舗装（歩）用のReoGridのインスタンスを生成する
        /// </summary>
        /// <param name="num">連番</param>
        /// <param name="name">文工・単工</param>
        /// <returns>入力画面用ReoGrid</returns>
        private ReoGridControl CreateControll_舗装歩_ReoGrid(int num, string name)
        {
            // Has the same layout as the setback grid: a read-only one-row heading with no input
            // cell. It differs only in its labels and the rg舗装_歩_ Name prefix, and it also sits at
            // (15, 39).
            ReoGridControl reoGrid = new ReoGridControl()
            {
                // 背景色
                BackColor = ReoGridSttings.白,
                // 列ヘッダの右クリックメニュー
                ColumnHeaderContextMenuStrip = null,
                // 左上ヘッダの右クリックメニュー
                LeadHeaderContextMenuStrip = null,
                // 座標
                Location = new System.Drawing.Point(15, 39),
                // コントロール名称
                Name = $"rg舗装_歩_{name}_{num}",
                // 行ヘッダの右クリックメニュー
                RowHeaderContextMenuStrip = null,
                // スクリプト設定
                Script = null,
                // ワークシートタブの右クリックメニュー
                SheetTabContextMenuStrip = null,
                // ワークシートタブの新規作成ボタンを表示するかどうか
                SheetTabNewButtonVisible = false,
                // ワークシートタブを表示するか
                SheetTabVisible = false,
                // ワークシートタブの幅
                SheetTabWidth = 60,
                // スクロール末尾に余白を表示するかどうか
                ShowScrollEndSpacing = true,
                // サイズ
                Size = new System.Drawing.Size(360, 296),
                // タブオーダのインデックス
                TabIndex = 3
            };

            // シートタブを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            // 縦スクロールバーを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            // Settings go to the current worksheet. With the tab control hidden, it stays the only
            // visible sheet.
            unvell.ReoGrid.Worksheet sheet = reoGrid.CurrentWorksheet;

            // ドラッグによる連続データ入力を無効
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);

            // 列ヘッダを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);

            // 格子線を非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            // 行数/列数を設定　これは不要な範囲は選択不可にするのに有効
            sheet.Resize(1, 2);

            // アウトライン表示を無効
            sheet.SetSettings(WorksheetSettings.View_AllowShowOutlines, false);

            // データを設定
            sheet["A1"] = "舗装(歩)";
            // B1 holds only the caption 値. With Resize(1, 2) there is no row below it for a value.
            sheet["B1"] = "値";

            // 文字サイズを設定
            sheet.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;

            //　全体にフォントって感じにする
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            // 横位置を左にする
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;

            // 縦位置を中央にする
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(薄紫)
            sheet.Ranges["A1"].Style.BackColor = (ReoGridSttings.薄紫);

            // 横位置を中央にする
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 縦位置を中央にする
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(グレー)
            sheet.Ranges["B1"].Style.BackColor = (ReoGridSttings.グレー);

            // 列幅を設定
            sheet.SetColumnsWidth(0, 1, 200);
            // 200 plus 150 pixels fill the 360-pixel control with 10 pixels to spare.
            sheet.SetColumnsWidth(1, 1, 150);

            // 編集を不可にする
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // 格子線を引く
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // ペースト操作の前に発生
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;

            // コピー操作の前に発生
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;

            // カット(切り取り)操作の前に発生
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            // Every cell is read-only, and copy, cut and paste are cancelled, so the grid is for
            // display only.
            return reoGrid;
        }

        /// <summary>
        /// 舗装（車）用のReoGridのインスタンスを生成する
        /// </summary>
        /// <param name="num">連番</param>
        /// <param name="name">文工・単工</param>
        /// <returns>入力画面用ReoGrid</returns>
        private ReoGridControl CreateControll_舗装車_ReoGrid(int num, string name)
        {
            // Built the same way as the walkway paving grid apart from its labels and the rg舗装_車_
            // Name prefix. Both use the point (15, 39).
            ReoGridControl reoGrid = new ReoGridControl()
            {
                // 背景色
                BackColor = ReoGridSttings.白,
                // 列ヘッダの右クリックメニュー
                ColumnHeaderContextMenuStrip = null,
                // 左上ヘッダの右クリックメニュー
                LeadHeaderContextMenuStrip = null,
                // 座標
                Location = new System.Drawing.Point(15, 39),
                // コントロール名称
                Name = $"rg舗装_車_{name}_{num}",
                // 行ヘッダの右クリックメニュー
                RowHeaderContextMenuStrip = null,
                // スクリプト設定
                Script = null,
                // ワークシートタブの右クリックメニュー
                SheetTabContextMenuStrip = null,
                // ワークシートタブの新規作成ボタンを表示するかどうか
                SheetTabNewButtonVisible = false,
                // ワークシートタブを表示するか
                SheetTabVisible = false,
                // ワークシートタブの幅
                SheetTabWidth = 60,
                // スクロール末尾に余白を表示するかどうか
                ShowScrollEndSpacing = true,
                // サイズ
                Size = new System.Drawing.Size(360, 296),
                // タブオーダのインデックス
                TabIndex = 3
            };

            // シートタブを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            // 縦スクロールバーを非表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            // All styling below targets this single current worksheet. The sheet tab control is
            // already hidden.
            unvell.ReoGrid.Worksheet sheet = reoGrid.CurrentWorksheet;

            // ドラッグによる連続データ入力を無効
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);

            // 列ヘッダを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);

            // 格子線を非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            // 行数/列数を設定　これは不要な範囲は選択不可にするのに有効
            sheet.Resize(1, 2);

            // アウトライン表示を無効
            sheet.SetSettings(WorksheetSettings.View_AllowShowOutlines, false);

            // データを設定
            sheet["A1"] = "舗装(車)";
            // Font size here is applied to the entire range instead of A1:B1. On this one-row,
            // two-column sheet both cover the same two cells.
            sheet["B1"] = "値";

            // 文字サイズを設定
            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;

            //　全体にフォントって感じにする
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            // 横位置を左にする
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;

            // 縦位置を中央にする
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(薄紫)
            sheet.Ranges["A1"].Style.BackColor = (ReoGridSttings.薄紫);

            // 横位置を中央にする
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 縦位置を中央にする
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 背景色を設定(グレー)
            sheet.Ranges["B1"].Style.BackColor = (ReoGridSttings.グレー);

            // 列幅を設定
            sheet.SetColumnsWidth(0, 1, 200);
            // Column A is 200 and column B 150 pixels wide, matching the setback and walkway
            // paving grids.
            sheet.SetColumnsWidth(1, 1, 150);

            // 編集を不可にする
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // 格子線を引く
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // ペースト操作の前に発生
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;

            // コピー操作の前に発生
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;

            // カット(切り取り)操作の前に発生
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            // Every cell is locked and the clipboard operations are cancelled, so nothing in this
            // grid can be edited.
            return reoGrid;
        }
        #endregion
    }
}
