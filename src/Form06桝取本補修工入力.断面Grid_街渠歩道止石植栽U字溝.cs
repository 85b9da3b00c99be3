namespace 精算システム_維持補修
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using unvell.ReoGrid;
    using unvell.ReoGrid.CellTypes;
    using unvell.ReoGrid.DataFormat;
    using unvell.ReoGrid.Events;
    using 精算システム_維持補修.Const;
    using 精算システム_維持補修.Model.EntityDataModel.Master;
    using 精算システム_維持補修.Util.Extension;

    public partial class Form06桝取本補修工入力 : Form
    {
        #region [ComboBoxカラーデータ]

        /// <summary>
        /// Control設定用　街渠ブロック
        /// </summary>
        private Dictionary<int, string> _街渠ブロックComboBoxData;

        /// <summary>
        /// Control設定用　街渠ブロック施工タイプ
        /// </summary>
        private Dictionary<int, string> _街渠ブロック施工タイプComboBoxData;

        /// <summary>
        /// Control設定用　街渠特殊堀
        /// </summary>
        private Dictionary<int, string> _街渠特殊堀ComboBoxData;

        /// <summary>
        /// Control設定用　植栽ブロック
        /// </summary>
        private Dictionary<int, string> _植栽ブロックComboBoxData;

        /// <summary>
        /// Control設定用　植栽ブロック施工タイプ
        /// </summary>
        private Dictionary<int, string> _植栽ブロック施工タイプComboBoxData;

        /// <summary>
        /// Control設定用　歩道止石ブロック
        /// </summary>
        private Dictionary<int, string> _歩道止石ブロックComboBoxData;

        /// <summary>
        /// Control設定用　歩道止石ブロック施工タイプ
        /// </summary>
        private Dictionary<int, string> _歩道止石ブロック施工タイプComboBoxData;

        #endregion [ComboBoxカラーデータ]

        #region [街渠]

        /// <summary>
        /// 街渠データタブ作成
        /// </summary>
        private ReoGridControl CreateControll_街渠_ReoGrid(int num, string name)
        {
            // Builds the 10-row by 2-column 街渠 grid for one section tab, with labels in column A
            // and inputs in column B. The control name joins name and num, so each tab's 街渠 grid
            // gets its own name.
            ReoGridControl _ReoGridControl = new ReoGridControl();

            _ReoGridControl.BackColor = ReoGridSttings.白;
            _ReoGridControl.ColumnHeaderContextMenuStrip = null;
            _ReoGridControl.LeadHeaderContextMenuStrip = null;
            _ReoGridControl.Location = new System.Drawing.Point(15, 39);
            _ReoGridControl.Name = string.Format("rg街渠_{0}_{1}", name, num);
            _ReoGridControl.RowHeaderContextMenuStrip = null;
            _ReoGridControl.Script = null;
            _ReoGridControl.SheetTabContextMenuStrip = null;
            _ReoGridControl.SheetTabNewButtonVisible = false;
            _ReoGridControl.SheetTabVisible = false;
            _ReoGridControl.SheetTabWidth = 60;
            _ReoGridControl.ShowScrollEndSpacing = true;
            _ReoGridControl.Size = new System.Drawing.Size(360, 296);
            _ReoGridControl.TabIndex = 3;

            // シートタブを非表示
            _ReoGridControl.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            // 縦スクロールバーを非表示
            _ReoGridControl.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet _sheet = _ReoGridControl.CurrentWorksheet;

            // 列ヘッダを非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            // グリッド線を非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            // 行ヘッダを非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);

            // Ten rows match the labels A1–A10. A label or input added below row 10 also needs
            // this count raised.
            _sheet.Resize(10, 2);

            //マウスホイールでのスクロール・ズームを禁止
            _sheet.SetSettings(WorksheetSettings.Behavior_MouseWheelToScroll | WorksheetSettings.Behavior_MouseWheelToZoom, false);

            #region 固定セルの設定

            _sheet["A1"] = "街渠";
            _sheet["A2"] = "ブロック";
            _sheet["A3"] = "後厚(m)";
            _sheet["A4"] = "前厚(m)";
            _sheet["A5"] = "調整Co厚(m)";
            _sheet["A6"] = "砕石厚(m)";
            _sheet["A7"] = "ブロック施工タイプ";
            _sheet["A8"] = "特殊堀タイプ";
            _sheet["A9"] = "特殊堀幅(m)";
            _sheet["A10"] = "特殊堀高(m)";
            _sheet["B1"] = "値";

            // フォントサイズ
            _sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            _sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            // 左揃え
            _sheet.Ranges["A1:A10"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            // 上下中央揃え
            _sheet.Ranges["A1:A10"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // 背景色グレー
            _sheet.Ranges["A2:A10"].Style.BackColor = ReoGridSttings.グレー;
            _sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            // 固定値の設定（値）_頭
            _sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            _sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            _sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            _sheet.Ranges["B2:B7"].Style.BackColor = ReoGridSttings.薄黄;
            // 固定値の値の設定
            _sheet.SetRangeDataFormat(2, 1, 4, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            _sheet.Ranges[2, 1, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            // (8, 1, 2, 1) covers B9:B10, the 特殊堀 width and height. No handler sets them, so they
            // are typed in.
            _sheet.SetRangeDataFormat(8, 1, 2, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            _sheet.Ranges[8, 1, 2, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // column幅
            _sheet.SetColumnsWidth(0, 10, 200);
            // Each call sets a run of columns from its start, so this second call overrides column
            // B onward with 150 and column A keeps 200.
            _sheet.SetColumnsWidth(1, 10, 150);

            // 選択不可
            _sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // The whole sheet is locked first and the value column is unlocked afterwards.
            // Swapping the two lines would leave B2–B10 read-only. The heading B1 stays locked.
            _sheet.Ranges["B2:B10"].IsReadonly = false;

            // Border表示
            _sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle()
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            #endregion 固定セルの設定

            #region [イベント設定]

            // 貼付不可
            _sheet.BeforePaste += (s, e) =>
            {
                // Paste, copy and cut are always cancelled, so values enter only by typing or
                // through the dropdown cells.
                e.IsCancelled = true;
            };
            // コピー不可
            _sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };
            // 切り取り不可
            _sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };
            /// ブロックタイプ
            DropdownListCell _街渠ブロックComboBox = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_街渠ブロックComboBoxData));
            _sheet["B2"] = _街渠ブロックComboBox;
            DropdownListCell _街渠ブロック施工タイプComboBox = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_街渠ブロック施工タイプComboBoxData));
            _sheet["B7"] = _街渠ブロック施工タイプComboBox;
            DropdownListCell _街渠特殊堀Comboox = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_街渠特殊堀ComboBoxData));
            // B7 and B8 have no handler of their own. Only a change in B2 updates other cells.
            _sheet["B8"] = _街渠特殊堀Comboox;

            // 各ドロップダウンの動的表示

            _sheet.CellDataChanged += (s, e) =>
            {
                //街渠ブロック変更時
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    // Every cell change reaches this handler, so it reacts only to B2. The values
                    // it writes into B3–B6 itself fall outside that check and are ignored.
                    string 選択値 = e.Cell.Data.ConvertToString();

                    // A blank choice resets B3–B6 to "0.000". A non-blank choice is turned back
                    // into its key, and the first cached 街きょ row with that ID supplies the
                    // thicknesses. First() throws InvalidOperationException if no cached row has
                    // that ID.
                    if (!string.IsNullOrWhiteSpace(選択値))
                    {
                        //選択ブロック
                        街きょEntityDataModel 選択データ = CacheDataStore.街きょList.Where(a => a.ID.Equals(_桝取本入力Service.ConvertValueToKey(_街渠ブロックComboBoxData, 選択値))).First();
                        // The master values overwrite whatever was typed into B3–B6, so manual
                        // edits there last only until B2 changes again.
                        _sheet.Cells["B3"].Data = 選択データ.後厚m;
                        _sheet.Cells["B4"].Data = 選択データ.前厚m;
                        _sheet.Cells["B5"].Data = 選択データ.基礎Co厚m;
                        _sheet.Cells["B6"].Data = 選択データ.砕石厚m;
                    }
                    else
                    {
                        // The reset stores the string "0.000" in each cell rather than a numeric
                        // zero.
                        _sheet.Cells["B3"].Data = "0.000";
                        _sheet.Cells["B4"].Data = "0.000";
                        _sheet.Cells["B5"].Data = "0.000";
                        _sheet.Cells["B6"].Data = "0.000";
                    }
                }
            };

            #endregion [イベント設定]

            ; return _ReoGridControl;
        }

        #endregion [街渠]

        #region [歩道止石]

        /// <summary>
        /// 歩道止石_ReoGrid作成
        /// </summary>
        private ReoGridControl CreateControll_歩道止石_ReoGrid(int num, string name)
        {
            // Builds the 6-row by 2-column 歩道止石 grid for one section tab. B2 picks the block,
            // B3–B5 hold its thicknesses and B6 holds the construction type. The control name
            // joins name and num to keep each tab's grid distinct.
            ReoGridControl _ReoGridControl = new ReoGridControl();

            _ReoGridControl.BackColor = ReoGridSttings.白;
            _ReoGridControl.ColumnHeaderContextMenuStrip = null;
            _ReoGridControl.LeadHeaderContextMenuStrip = null;
            _ReoGridControl.Location = new System.Drawing.Point(15, 39);
            _ReoGridControl.Name = string.Format("rg歩道止石_{0}_{1}", name, num);
            _ReoGridControl.RowHeaderContextMenuStrip = null;
            _ReoGridControl.Script = null;
            _ReoGridControl.SheetTabContextMenuStrip = null;
            _ReoGridControl.SheetTabNewButtonVisible = false;
            _ReoGridControl.SheetTabVisible = false;
            _ReoGridControl.SheetTabWidth = 60;
            _ReoGridControl.ShowScrollEndSpacing = true;
            _ReoGridControl.Size = new System.Drawing.Size(360, 296);
            _ReoGridControl.TabIndex = 3;

            // シートタブを非表示
            _ReoGridControl.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            // 縦スクロールバーを非表示
            _ReoGridControl.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet _sheet = _ReoGridControl.CurrentWorksheet;

            // 列ヘッダを非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            // グリッド線を非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            // 行ヘッダを非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);

            _sheet.Resize(6, 2);

            //マウスホイールでのスクロール・ズームを禁止
            _sheet.SetSettings(WorksheetSettings.Behavior_MouseWheelToScroll | WorksheetSettings.Behavior_MouseWheelToZoom, false);

            #region 固定セルの設定

            _sheet["A1"] = "歩道止石";
            _sheet["A2"] = "ブロック";
            _sheet["A3"] = "ブロック厚(m)";
            _sheet["A4"] = "基礎Co厚(m)";
            _sheet["A5"] = "砕石厚(m)";
            _sheet["A6"] = "ブロック施工タイプ";
            _sheet["B1"] = "値";

            // フォントサイズ
            _sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            _sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            // 左揃え
            _sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            // 上下中央揃え
            _sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // 背景色グレー
            _sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;
            _sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            // Set after the grey fill on A2:A6, so A4 (基礎Co厚) ends up purple like the header
            // instead of grey.
            _sheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;
            // 固定値の設定（値）_頭
            _sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            _sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            _sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // 固定値の値の設定
            _sheet.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            _sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            _sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;

            // column幅
            _sheet.SetColumnsWidth(0, 6, 200);
            // The second call overrides every column from B on with 150, leaving A at 200.
            _sheet.SetColumnsWidth(1, 6, 150);

            // 選択不可
            _sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // Locking the whole sheet must come before unlocking B2:B6, or the value column would
            // end up read-only too.
            _sheet.Ranges["B2:B6"].IsReadonly = false;
            // Border表示
            _sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle()
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            #endregion 固定セルの設定

            #region [イベント設定]

            // 貼付不可
            _sheet.BeforePaste += (s, e) =>
            {
                // Paste, copy and cut are always cancelled, so values enter only by typing or
                // through the dropdown cells.
                e.IsCancelled = true;
            };
            // コピー不可
            _sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };
            // 切り取り不可
            _sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };
            /// ブロックタイプ
            DropdownListCell 歩道止石ブロックComboBox = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_歩道止石ブロックComboBoxData));
            _sheet["B2"] = 歩道止石ブロックComboBox;
            DropdownListCell _歩道止石ブロック施工タイプComboBox = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_歩道止石ブロック施工タイプComboBoxData));
            // B6 has no handler. Only a change in B2 updates other cells.
            _sheet["B6"] = _歩道止石ブロック施工タイプComboBox;

            // 各ドロップダウンの動的表示

            _sheet.CellDataChanged += (s, e) =>
            {
                //歩道止石ブロック変更時
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    // The handler runs for every cell change but acts only on B2, so its own
                    // writes to B3–B5 do not re-enter this branch.
                    string 選択値 = e.Cell.Data.ConvertToString();

                    // A blank choice resets B3–B5 to the string "0.000". A non-blank one is mapped
                    // back to its key through the same dictionary that built the B2 list, and the
                    // first cached 歩道止石 row with that ID fills B3–B5. First() throws
                    // InvalidOperationException when none matches.
                    if (!string.IsNullOrWhiteSpace(選択値))
                    {
                        //選択ブロック
                        歩道止石EntityDataModel 選択データ = CacheDataStore.歩道止石List.Where(a => a.ID.Equals(_桝取本入力Service.ConvertValueToKey(_歩道止石ブロックComboBoxData, 選択値))).First();
                        // Master values replace anything typed into B3–B5, so manual edits there
                        // last only until B2 changes again.
                        _sheet.Cells["B3"].Data = 選択データ.ブロック厚m;
                        _sheet.Cells["B4"].Data = 選択データ.基礎Co厚m;
                        _sheet.Cells["B5"].Data = 選択データ.砕石厚m;
                    }
                    else
                    {
                        _sheet.Cells["B3"].Data = "0.000";
                        _sheet.Cells["B4"].Data = "0.000";
                        _sheet.Cells["B5"].Data = "0.000";
                    }
                }
            };

            #endregion [イベント設定]

            ; return _ReoGridControl;
        }

        #endregion [歩道止石]

        #region [植栽ブロック]

        /// <summary>
        /// 植栽ブロック_ReoGrid作成
        /// </summary>
        private ReoGridControl CreateControll_植栽ブロック_ReoGrid(int num, string name)
        {
            // Uses the same 6×2 layout as the 歩道止石 grid, but takes its block list and thicknesses
            // from the 植栽ブロック master instead.
            ReoGridControl _ReoGridControl = new ReoGridControl();

            _ReoGridControl.BackColor = ReoGridSttings.白;
            _ReoGridControl.ColumnHeaderContextMenuStrip = null;
            _ReoGridControl.LeadHeaderContextMenuStrip = null;
            _ReoGridControl.Location = new System.Drawing.Point(15, 39);
            _ReoGridControl.Name = string.Format("rg植栽ブロック_{0}_{1}", name, num);
            _ReoGridControl.RowHeaderContextMenuStrip = null;
            _ReoGridControl.Script = null;
            _ReoGridControl.SheetTabContextMenuStrip = null;
            _ReoGridControl.SheetTabNewButtonVisible = false;
            _ReoGridControl.SheetTabVisible = false;
            _ReoGridControl.SheetTabWidth = 60;
            _ReoGridControl.ShowScrollEndSpacing = true;
            _ReoGridControl.Size = new System.Drawing.Size(360, 296);
            _ReoGridControl.TabIndex = 3;

            // シートタブを非表示
            _ReoGridControl.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            // 縦スクロールバーを非表示
            _ReoGridControl.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet _sheet = _ReoGridControl.CurrentWorksheet;

            // 列ヘッダを非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            // グリッド線を非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            // 行ヘッダを非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);

            _sheet.Resize(6, 2);

            //マウスホイールでのスクロール・ズームを禁止
            _sheet.SetSettings(WorksheetSettings.Behavior_MouseWheelToScroll | WorksheetSettings.Behavior_MouseWheelToZoom, false);

            #region 固定セルの設定

            _sheet["A1"] = "植栽ブロック";
            _sheet["A2"] = "ブロック";
            _sheet["A3"] = "ブロック厚(m)";
            _sheet["A4"] = "基礎Co厚(m)";
            _sheet["A5"] = "砕石厚(m)";
            _sheet["A6"] = "ブロック施工タイプ";
            _sheet["B1"] = "値";

            // フォントサイズ
            _sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            _sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            // 左揃え
            _sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            // 上下中央揃え
            _sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // 背景色グレー
            _sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;
            _sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            // Applied after the grey label fill, so A4 ends up purple like the header.
            _sheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;
            // 固定値の設定（値）_頭
            _sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            _sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            _sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // 固定値の値の設定
            _sheet.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // The number format set just above, (2, 1, 3, 1), covers B3:B5, the thicknesses the B2
            // handler writes.
            _sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            _sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;

            // column幅
            _sheet.SetColumnsWidth(0, 6, 200);
            _sheet.SetColumnsWidth(1, 6, 150);

            // 選択不可
            _sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // The unlock must follow the whole-sheet lock. Reversed, B2:B6 would be read-only.
            _sheet.Ranges["B2:B6"].IsReadonly = false;
            // Border表示
            _sheet.SetRangeBorders(RangePosition.EntireRange
                                  , BorderPositions.All
                                  , new RangeBorderStyle()
                                  {
                                      Color = System.Drawing.Color.LightGray
                                      ,
                                      Style = BorderLineStyle.Solid
                                  });
            #endregion 固定セルの設定

            #region [イベント設定]

            // 貼付不可
            _sheet.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };
            // コピー不可
            _sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };
            // 切り取り不可
            _sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };
            /// 植栽ブロックタイプ
            DropdownListCell 植栽ブロックComboBox = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_植栽ブロックComboBoxData));
            _sheet["B2"] = 植栽ブロックComboBox;
            DropdownListCell _植栽ブロック施工タイプComboBox = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_植栽ブロック施工タイプComboBoxData));
            // Only B2 drives other cells; B6 has no handler.
            _sheet["B6"] = _植栽ブロック施工タイプComboBox;

            // 各ドロップダウンの動的表示

            _sheet.CellDataChanged += (s, e) =>
            {
                //植栽ブロック変更時
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    string 選択値 = e.Cell.Data.ConvertToString();

                    // A blank choice resets B3–B5 to "0.000". Otherwise the first cached 植栽ブロック
                    // row whose ID matches the mapped key fills them, and First() throws
                    // InvalidOperationException if none does.
                    if (!string.IsNullOrWhiteSpace(選択値))
                    {
                        //選択ブロック
                        植栽ブロックEntityDataModel 選択データ = CacheDataStore.植栽ブロックList.Where(a => a.ID.Equals(_桝取本入力Service.ConvertValueToKey(_植栽ブロックComboBoxData, 選択値))).First();
                        _sheet.Cells["B3"].Data = 選択データ.ブロック厚m;
                        _sheet.Cells["B4"].Data = 選択データ.基礎Co厚m;
                        _sheet.Cells["B5"].Data = 選択データ.砕石厚m;
                    }
                    else
                    {
                        _sheet.Cells["B3"].Data = "0.000";
                        _sheet.Cells["B4"].Data = "0.000";
                        _sheet.Cells["B5"].Data = "0.000";
                    }
                }
            };

            #endregion [イベント設定]

            ; return _ReoGridControl;
        }

        #endregion [植栽ブロック]

        #region [U字溝]

        /// <summary>
        /// U字溝_ReoGrid作成
        /// </summary>
        private ReoGridControl CreateControll_U字溝_ReoGrid(int num, string name)
        {
            // Builds the 6-row by 2-column U字溝 grid. Unlike the other section grids it has no
            // dropdowns and no change handler, so all five values B2–B6 are typed by hand.
            ReoGridControl _ReoGridControl = new ReoGridControl();

            _ReoGridControl.BackColor = ReoGridSttings.白;
            _ReoGridControl.ColumnHeaderContextMenuStrip = null;
            _ReoGridControl.LeadHeaderContextMenuStrip = null;
            _ReoGridControl.Location = new System.Drawing.Point(15, 39);
            _ReoGridControl.Name = string.Format("rgU字溝_{0}_{1}", name, num);
            _ReoGridControl.RowHeaderContextMenuStrip = null;
            _ReoGridControl.Script = null;
            _ReoGridControl.SheetTabContextMenuStrip = null;
            _ReoGridControl.SheetTabNewButtonVisible = false;
            _ReoGridControl.SheetTabVisible = false;
            _ReoGridControl.SheetTabWidth = 60;
            _ReoGridControl.ShowScrollEndSpacing = true;
            _ReoGridControl.Size = new System.Drawing.Size(360, 296);
            _ReoGridControl.TabIndex = 3;

            // シートタブを非表示
            _ReoGridControl.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            // 縦スクロールバーを非表示
            _ReoGridControl.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet _sheet = _ReoGridControl.CurrentWorksheet;

            // 列ヘッダを非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            // グリッド線を非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            // 行ヘッダを非表示
            _sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);

            _sheet.Resize(6, 2);

            //マウスホイールでのスクロール・ズームを禁止
            _sheet.SetSettings(WorksheetSettings.Behavior_MouseWheelToScroll | WorksheetSettings.Behavior_MouseWheelToZoom, false);

            #region 固定セルの設定

            _sheet["A1"] = "U字溝";
            _sheet["A2"] = "U字溝厚(m)";
            _sheet["A3"] = "内空幅(m)";
            _sheet["A4"] = "内空高(m)";
            _sheet["A5"] = "基礎Co厚(m)";
            _sheet["A6"] = "砕石厚(m)";
            _sheet["B1"] = "値";

            // フォントサイズ
            _sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            _sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            // 左揃え
            _sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            // 上下中央揃え
            _sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // 背景色グレー
            _sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;
            _sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            // Applied after the grey label fill, so A4 (内空高) ends up purple like the header.
            _sheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;
            // 固定値の設定（値）_頭
            _sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            _sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            _sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // 固定値の値の設定
            _sheet.SetRangeDataFormat(1, 1, 5, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            _sheet.Ranges[1, 1, 5, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            _sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;

            // column幅
            _sheet.SetColumnsWidth(0, 6, 200);
            _sheet.SetColumnsWidth(1, 6, 150);

            // 選択不可
            _sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // Must follow the whole-sheet lock, or B2:B6 would be read-only too.
            _sheet.Ranges["B2:B6"].IsReadonly = false;
            // Border表示
            _sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle()
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });
            #endregion 固定セルの設定

            #region [イベント設定]

            // 貼付不可
            _sheet.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };
            // コピー不可
            _sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };
            // 切り取り不可
            _sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };

            #endregion [イベント設定]

            ; return _ReoGridControl;
        }

        #endregion [U字溝]
    }
}
