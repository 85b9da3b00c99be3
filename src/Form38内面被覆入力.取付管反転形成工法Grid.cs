/*
 * Builds the fixed-layout ReoGrid sheet on the 取付管反転形成工法 tab, where quantities and remarks are
 * entered for nine items. The method finds the grid control by name, switches off the sheet tabs,
 * vertical scrollbar and user resizing or dragging, and sizes the sheet to a header row plus nine
 * item rows. It then writes the row numbers, item names and units, applies fonts, alignment,
 * colours, column widths and borders, and leaves only the quantity and remarks cells editable.
 * Each call also attaches new handlers that cancel copy, cut and paste on the sheet.
 */
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Graphics;
using Newtonsoft.Json;
using 精算システム_維持補修.Const;
using unvell.ReoGrid.Events;
using Ookii.Dialogs.WinForms;

namespace 精算システム_維持補修 {
    public partial class Form38内面被覆入力 : Form {

        #region 取付管反転形成工法Grid設定

        /// <summary>内面被覆入力画面の取付管反転形成工法Gridを設定する</summary>
        /// <param name="工法">工法名</param>
        private void Setting取付管反転形成工法Grid(string 工法) {

            #region 変数

            ReoGridControl Rg取付管反転形成工法;
            unvell.ReoGrid.Worksheet sheet;

            #endregion

            // The grid must be named "rg" followed by the 工法 argument. If no such control is on
            // the page, the indexer yields null and the next line throws.
            Rg取付管反転形成工法
                      = (ReoGridControl)tb内面被覆
                                        .Controls["tab内面被覆_page_取付管反転形成工法"]
                                        .Controls["rg" + 工法];
            sheet = Rg取付管反転形成工法.CurrentWorksheet;

            #region 画面設定中

            //タブを表示しない
            Rg取付管反転形成工法.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            //縦のスクロールバーを非表示
            Rg取付管反転形成工法.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            // Fixed widths and heights keep the layout set further down, and blocking drag-to-move
            // stops cells from leaving their rows.
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            sheet.SetSettings(WorksheetSettings.Edit_DragSelectionToMoveCells, false);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight, false);

            #endregion

            #region データ設定中

            // Ten rows by five columns (A–E) gives row 1 for headers and rows 2–10 for the nine
            // items.
            sheet.Resize(10, 5);
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);

            #endregion

            #region ヘッダー設定

            sheet["B1"] = "名称";
            sheet["C1"] = "単位";
            sheet["D1"] = "数量";
            sheet["E1"] = "備考";

            #endregion

            #region 行NO設定

            // Column A holds display row numbers as text, blank above the header, so item n sits
            // in sheet row n+1.
            sheet["A1"] = string.Empty;
            sheet["A2"] = "1";
            sheet["A3"] = "2";
            sheet["A4"] = "3";
            sheet["A5"] = "4";
            sheet["A6"] = "5";
            sheet["A7"] = "6";
            sheet["A8"] = "7";
            sheet["A9"] = "8";
            sheet["A10"] = "9";

            #endregion

            #region 名称設定

            sheet["B2"] = 名称_取付_内面被覆材150;
            sheet["B3"] = 名称_取付_内面被覆材200;
            sheet["B4"] = 名称_取付_挿入設備工;
            sheet["B5"] = 名称_取付_挿入工;
            sheet["B6"] = 名称_取付_硬化設備工;
            sheet["B7"] = 名称_取付_硬化工;
            sheet["B8"] = 名称_取付_ます菅口仕上工;
            sheet["B9"] = "保安要員（交通誘導警備員A）";
            sheet["B10"] = "保安要員（交通誘導警備員B）";

            #endregion

            #region へ工費単位設定

            sheet["C2"] = "ｍ";
            sheet["C3"] = "ｍ";
            sheet["C4"] = "回";
            sheet["C5"] = 単位_箇所;
            sheet["C6"] = 単位_箇所;
            sheet["C7"] = 単位_箇所;
            sheet["C8"] = 単位_箇所;
            sheet["C9"] = "人";
            sheet["C10"] = "人";

            #endregion

            // Font size covers only A1:E10, while the font name is applied to the whole sheet.
            sheet.Ranges["A1:E10"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            #region ヘッダー設定

            sheet.Ranges["A1:A10"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A1:A10"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:A10"].Style.BackColor = ReoGridSttings.グレー;

            sheet.Ranges["B1:E1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1:E1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1:E1"].Style.BackColor = ReoGridSttings.グレー;

            sheet.Ranges["A1:E1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            # endregion

            #region データ部分

            sheet.Ranges["A1:A10"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["C1:C10"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["D1:D10"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            sheet.Ranges["E2:E8"].Style.HorizontalAlign = ReoGridHorAlign.Left;

            #endregion

            #region プロパティ設定

            // Each call sets 13 columns starting at the given index, so later calls overwrite the
            // tail of earlier ones. Column 0 ends at 30 and column 1 at 300; reversing the order
            // would leave every column at 30.
            sheet.SetColumnsWidth(0, 13, 30);
            sheet.SetColumnsWidth(1, 13, 300);
            sheet.SetColumnsWidth(2, 13, 50);
            sheet.SetColumnsWidth(3, 13, 60);
            sheet.SetColumnsWidth(4, 13, 300);
            // Locking everything first and then unlocking D2:E10 leaves only quantity and remarks
            // editable. Swapping these two lines would lock the whole sheet.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["D2:E10"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            #endregion

            #region イベント

            // Cancelling all clipboard operations means values reach the editable cells only by
            // typing, and locked cells cannot be overwritten by paste.
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };

            #endregion

        }

        #endregion

    }

}
