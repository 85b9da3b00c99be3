/*
 * Lets the user edit pavement layer data on five worksheets of a ReoGrid control, one for each
 * restoration category: 本復旧, 仮復旧 with and without 路盤先行, 委託復旧 and 現況舗装. Each sheet is an 11×6
 * table: one header row, then ten layer rows (表層 1–2, 基層 1–4, 路盤 1–4), with name, thickness,
 * compaction count and asphalt-material columns. BindToView copies a 舗装構成ViewModel into the text
 * boxes, radio buttons and sheets. BindToViewModel builds a new view model from them and turns
 * dropdown names back into codes through CacheDataStore.舗装List. The five button-style radio
 * buttons pick the visible sheet through SelectSheet. The sheets are set up only when the Load
 * handler calls InitGrid, so binding should happen after Load.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Service.舗装構成;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
    public partial class Form舗装構成Base : Form
    {
        public 舗装構成ViewModel 選択舗装構成ViewModel;

        #region プロパティ
        /// <summary>
        /// Supplies the dropdown item arrays for InitGrid and the code-to-name lookups for
        /// BindToReoGridView; each form instance creates its own.
        /// </summary>
        protected 舗装構成Service _舗装構成Service = new 舗装構成Service();   
        #endregion
        public Form舗装構成Base()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer's controls and its 955×462 client
            // size are already in place when the form is adjusted.
            FormUtil.AdjustFormSize(this);
        }

        /// <summary>
        /// Selects the 本復旧 button first and builds the grid second; the sheet indices used
        /// elsewhere are configured only once InitGrid has run.
        /// </summary>
        private void Form路面復旧単価マスタ設定Base_Load(object sender, EventArgs e)
        {
            this.rb本復旧.Select();
            InitGrid();
        }
        /// <summary>
        /// Sheet tabs are hidden because the radio buttons choose the sheet; scroll-end spacing is
        /// turned off so the fixed 11-row table fills the view.
        /// </summary>
        protected void InitGrid()
        {
            rg舗装構成.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowSheetTabControl, false);
            rg舗装構成.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowScrollEndSpacing, false);
            // Five sheets are added, and the loop below configures indices 0–4 in the order that
            // BindToView, BindToViewModel and SelectSheet use: 0 本復旧, 1 路盤先行なし, 2 路盤先行あり, 3 委託復旧,
            // 4 現況舗装.
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            for (int i = 0; i < 5; i++)
            {
                var sheet = this.rg舗装構成.Worksheets[i];
                sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowColumnHeader, false);
                sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowRowHeader, false);
                sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowGridLine, false);
                // Paste, copy and cut are cancelled on every sheet, so the clipboard cannot put
                // values into cells and cannot copy them out.
                sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
                sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
                sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
                sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_ShowCursor, false);
                // Row 0 is the header and rows 1–10 hold the layers; columns A–B are labels and
                // C–F are data (name, thickness mm, compaction count, asphalt material).
                sheet.Resize(11, 6);
                //グリッド懸からセルの区切り線(境界線)を引く
                sheet.SetRangeBorders(unvell.ReoGrid.RangePosition.EntireRange, unvell.ReoGrid.BorderPositions.All, new unvell.ReoGrid.RangeBorderStyle() { Color = Color.LightGray, Style = unvell.ReoGrid.BorderLineStyle.Solid });

                //フォントの初期化
                sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
                sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
                sheet["A1"] = string.Empty;
                sheet["B1"] = string.Empty;
                sheet["C1"] = "名称";
                sheet["D1"] = "厚" + Environment.NewLine + "mm";
                sheet["E1"] = "転圧" + Environment.NewLine + "回数";
                sheet["F1"] = "瀝青材";
                // Group labels go in the first row of each group (rows 1, 3 and 7), and column B
                // numbers the layers within the group; the merges below stretch the labels over
                // rows 1–2, 3–6 and 7–10.
                sheet[1, 0] = "表層";
                sheet[3, 0] = "基層";
                sheet[7, 0] = "路盤";
                sheet[1, 1] = "1";
                sheet[2, 1] = "2";
                sheet[3, 1] = "1";
                sheet[4, 1] = "2";
                sheet[5, 1] = "3";
                sheet[6, 1] = "4";
                sheet[7, 1] = "1";
                sheet[8, 1] = "2";
                sheet[9, 1] = "3";
                sheet[10, 1] = "4";
                // The A1:B1 merge makes a blank corner above the two label columns, and the
                // A-column merges match the three layer groups.
                sheet.MergeRange("A1:B1");
                sheet.MergeRange("A2:A3");
                sheet.MergeRange("A4:A7");
                sheet.MergeRange("A8:A11");
                // The header row is 40 high because the thickness and compaction headers contain a
                // line break.
                sheet.SetRowsHeight(0, 1, 40);
                sheet.Ranges["A1:F1"].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges["A1:B11"].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges["A1:F1"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges["A1:F1"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
                sheet.Ranges["A1:B11"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges["A1:B11"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
                sheet.SetColumnsWidth(1, 1, 50);
                sheet.SetColumnsWidth(2, 1, 300);
                sheet.SetColumnsWidth(3, 1, 100);
                sheet.SetColumnsWidth(4, 1, 100);
                sheet.SetColumnsWidth(5, 1, 300);
                sheet.SetRowsHeight(1, 10, 25);
                // The whole sheet is made read-only first and then C2:F11 is reopened; in the
                // other order the data area would stay locked.
                sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = true;
                sheet.Ranges["C2:F11"].IsReadonly = false;


                // Each cell gets its own DropdownListCell with a freshly built array. Rows 1–6 (表層
                // and 基層) use the surface/base name list, and rows 7–10 (路盤) use the roadbed list.
                sheet[1, 2] = CreateDropdownListCell(this._舗装構成Service.表基層舗装名称ComboBoxListData作成());
                sheet[2, 2] = CreateDropdownListCell(this._舗装構成Service.表基層舗装名称ComboBoxListData作成());
                sheet[3, 2] = CreateDropdownListCell(this._舗装構成Service.表基層舗装名称ComboBoxListData作成());
                sheet[4, 2] = CreateDropdownListCell(this._舗装構成Service.表基層舗装名称ComboBoxListData作成());
                sheet[5, 2] = CreateDropdownListCell(this._舗装構成Service.表基層舗装名称ComboBoxListData作成());
                sheet[6, 2] = CreateDropdownListCell(this._舗装構成Service.表基層舗装名称ComboBoxListData作成());
                sheet[7, 2] = CreateDropdownListCell(this._舗装構成Service.路盤舗装名称ComboBoxListData作成());
                sheet[8, 2] = CreateDropdownListCell(this._舗装構成Service.路盤舗装名称ComboBoxListData作成());
                sheet[9, 2] = CreateDropdownListCell(this._舗装構成Service.路盤舗装名称ComboBoxListData作成());
                sheet[10, 2] = CreateDropdownListCell(this._舗装構成Service.路盤舗装名称ComboBoxListData作成());

                // Every layer row takes its asphalt material from the same list; columns D and E
                // stay plain cells for typed values.
                sheet[1, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[2, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[3, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[4, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[5, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[6, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[7, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[8, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[9, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
                sheet[10, 5] = CreateDropdownListCell(this._舗装構成Service.瀝青材料ComboBoxListData作成());
            }

        }


        /// <summary>
        /// Takes the item array as given; the cell shows these objects as its choices.
        /// </summary>
        private DropdownListCell CreateDropdownListCell(System.Object[] data)
        {
            return new DropdownListCell(data);
        }

        /// <summary>
        /// Text fields and road-type radio buttons are copied as they are, and each category's
        /// layer data goes to the sheet index matching InitGrid's order.
        /// </summary>
        protected void BindToView(舗装構成ViewModel viewModel) 
        {
            tx地区名.Text = viewModel.地区名;
            rd歩道.Checked = viewModel.歩車道区分_歩道;
            rd車道.Checked = viewModel.歩車道区分_車道;
            tx舗装名称.Text = viewModel.舗装名称;
            tx識別番号.Text = viewModel.舗装識別番号;
            BindToReoGridView(0, viewModel.舗装構成_本復旧);
            BindToReoGridView(1, viewModel.舗装構成_仮復旧_路盤先行なし);
            BindToReoGridView(2, viewModel.舗装構成_仮復旧_路盤先行あり);
            BindToReoGridView(3, viewModel.舗装構成_委託復旧);
            BindToReoGridView(4, viewModel.舗装構成_現況舗装);
        }
        /// <summary>
        /// Overwrites the data of all 40 editable cells. Name and asphalt columns both show the
        /// name that 舗装名称取得 returns for the stored code. Example: data.基層2_名称CODE goes to sheet[4,
        /// 2], which is cell C5.
        /// </summary>
        protected void BindToReoGridView(int sheetNo, 舗装構成DataModel data)
        {
            var sheet = rg舗装構成.Worksheets[sheetNo];
            sheet[1, 2] = this._舗装構成Service.舗装名称取得(data.表層1_名称CODE);
            sheet[2, 2] = this._舗装構成Service.舗装名称取得(data.表層2_名称CODE);
            sheet[3, 2] = this._舗装構成Service.舗装名称取得(data.基層1_名称CODE);
            sheet[4, 2] = this._舗装構成Service.舗装名称取得(data.基層2_名称CODE);
            sheet[5, 2] = this._舗装構成Service.舗装名称取得(data.基層3_名称CODE);
            sheet[6, 2] = this._舗装構成Service.舗装名称取得(data.基層4_名称CODE);
            sheet[7, 2] = this._舗装構成Service.舗装名称取得(data.路盤1_名称CODE);
            sheet[8, 2] = this._舗装構成Service.舗装名称取得(data.路盤2_名称CODE);
            sheet[9, 2] = this._舗装構成Service.舗装名称取得(data.路盤3_名称CODE);
            sheet[10, 2] = this._舗装構成Service.舗装名称取得(data.路盤4_名称CODE);

            sheet[1, 3] = data.表層1_厚;
            sheet[2, 3] = data.表層2_厚;
            sheet[3, 3] = data.基層1_厚;
            sheet[4, 3] = data.基層2_厚;
            sheet[5, 3] = data.基層3_厚;
            sheet[6, 3] = data.基層4_厚;
            sheet[7, 3] = data.路盤1_厚;
            sheet[8, 3] = data.路盤2_厚;
            sheet[9, 3] = data.路盤3_厚;
            sheet[10, 3] = data.路盤4_厚;

            sheet[1, 4] = data.表層1_転圧回数;
            sheet[2, 4] = data.表層2_転圧回数;
            sheet[3, 4] = data.基層1_転圧回数;
            sheet[4, 4] = data.基層2_転圧回数;
            sheet[5, 4] = data.基層3_転圧回数;
            sheet[6, 4] = data.基層4_転圧回数;
            sheet[7, 4] = data.路盤1_転圧回数;
            sheet[8, 4] = data.路盤2_転圧回数;
            sheet[9, 4] = data.路盤3_転圧回数;
            sheet[10, 4] = data.路盤4_転圧回数;

            sheet[1, 5] = this._舗装構成Service.舗装名称取得(data.表層1_瀝青材CODE);
            sheet[2, 5] = this._舗装構成Service.舗装名称取得(data.表層2_瀝青材CODE);
            sheet[3, 5] = this._舗装構成Service.舗装名称取得(data.基層1_瀝青材CODE);
            sheet[4, 5] = this._舗装構成Service.舗装名称取得(data.基層2_瀝青材CODE);
            sheet[5, 5] = this._舗装構成Service.舗装名称取得(data.基層3_瀝青材CODE);
            sheet[6, 5] = this._舗装構成Service.舗装名称取得(data.基層4_瀝青材CODE);
            sheet[7, 5] = this._舗装構成Service.舗装名称取得(data.路盤1_瀝青材CODE);
            sheet[8, 5] = this._舗装構成Service.舗装名称取得(data.路盤2_瀝青材CODE);
            sheet[9, 5] = this._舗装構成Service.舗装名称取得(data.路盤3_瀝青材CODE);
            sheet[10, 5] = this._舗装構成Service.舗装名称取得(data.路盤4_瀝青材CODE);
        }
        /// <summary>
        /// Builds a fresh view model from the current control state; it is the reverse of
        /// BindToView, with the same sheet-to-category mapping.
        /// </summary>
        protected 舗装構成ViewModel BindToViewModel()
        {
            return new 舗装構成ViewModel()
            {
                地区名 = tx地区名.Text,
                歩車道区分_歩道 = rd歩道.Checked,
                歩車道区分_車道 = rd車道.Checked,
                舗装識別番号 = this.tx識別番号.Text,
                舗装名称 = this.tx舗装名称.Text,
                舗装構成_本復旧 = ReoGridBindToViewModel(0),
                舗装構成_仮復旧_路盤先行なし = ReoGridBindToViewModel(1),
                舗装構成_仮復旧_路盤先行あり = ReoGridBindToViewModel(2),
                舗装構成_委託復旧 = ReoGridBindToViewModel(3),
                舗装構成_現況舗装 = ReoGridBindToViewModel(4)
            };

        }
        /// <summary>
        /// Reads the same 40 cells that BindToReoGridView writes. Columns C and F are turned from
        /// shown names back into codes, and columns D and E are kept as strings from
        /// ConvertToString.
        /// </summary>
        private 舗装構成DataModel ReoGridBindToViewModel(int sheetNo)
        {
            舗装構成DataModel data = new 舗装構成DataModel();
            var sheet = rg舗装構成.Worksheets[sheetNo];

            // ComboBoxConvertToString reads the dropdown cell's value as text, which 舗装名称のコード変換
            // then matches against the cached pavement list.
            data.表層1_名称CODE = 舗装名称のコード変換(sheet.Cells[1, 2].Data.ComboBoxConvertToString());
            data.表層2_名称CODE = 舗装名称のコード変換(sheet.Cells[2, 2].Data.ComboBoxConvertToString());
            data.基層1_名称CODE = 舗装名称のコード変換(sheet.Cells[3, 2].Data.ComboBoxConvertToString());
            data.基層2_名称CODE = 舗装名称のコード変換(sheet.Cells[4, 2].Data.ComboBoxConvertToString());
            data.基層3_名称CODE = 舗装名称のコード変換(sheet.Cells[5, 2].Data.ComboBoxConvertToString());
            data.基層4_名称CODE = 舗装名称のコード変換(sheet.Cells[6, 2].Data.ComboBoxConvertToString());
            data.路盤1_名称CODE = 舗装名称のコード変換(sheet.Cells[7, 2].Data.ComboBoxConvertToString());
            data.路盤2_名称CODE = 舗装名称のコード変換(sheet.Cells[8, 2].Data.ComboBoxConvertToString());
            data.路盤3_名称CODE = 舗装名称のコード変換(sheet.Cells[9, 2].Data.ComboBoxConvertToString());
            data.路盤4_名称CODE = 舗装名称のコード変換(sheet.Cells[10, 2].Data.ComboBoxConvertToString());

            // Thickness and compaction count are saved as text without any numeric check here.
            data.表層1_厚 = sheet.Cells[1, 3].Data.ConvertToString();
            data.表層2_厚 = sheet.Cells[2, 3].Data.ConvertToString();
            data.基層1_厚 = sheet.Cells[3, 3].Data.ConvertToString();
            data.基層2_厚 = sheet.Cells[4, 3].Data.ConvertToString();
            data.基層3_厚 = sheet.Cells[5, 3].Data.ConvertToString();
            data.基層4_厚 = sheet.Cells[6, 3].Data.ConvertToString();
            data.路盤1_厚 = sheet.Cells[7, 3].Data.ConvertToString();
            data.路盤2_厚 = sheet.Cells[8, 3].Data.ConvertToString();
            data.路盤3_厚 = sheet.Cells[9, 3].Data.ConvertToString();
            data.路盤4_厚 = sheet.Cells[10, 3].Data.ConvertToString();

            data.表層1_転圧回数 = sheet.Cells[1, 4].Data.ConvertToString();
            data.表層2_転圧回数 = sheet.Cells[2, 4].Data.ConvertToString();
            data.基層1_転圧回数 = sheet.Cells[3, 4].Data.ConvertToString();
            data.基層2_転圧回数 = sheet.Cells[4, 4].Data.ConvertToString();
            data.基層3_転圧回数 = sheet.Cells[5, 4].Data.ConvertToString();
            data.基層4_転圧回数 = sheet.Cells[6, 4].Data.ConvertToString();
            data.路盤1_転圧回数 = sheet.Cells[7, 4].Data.ConvertToString();
            data.路盤2_転圧回数 = sheet.Cells[8, 4].Data.ConvertToString();
            data.路盤3_転圧回数 = sheet.Cells[9, 4].Data.ConvertToString();
            data.路盤4_転圧回数 = sheet.Cells[10, 4].Data.ConvertToString();

            data.表層1_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[1, 5].Data.ComboBoxConvertToString());
            data.表層2_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[2, 5].Data.ComboBoxConvertToString());
            data.基層1_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[3, 5].Data.ComboBoxConvertToString());
            data.基層2_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[4, 5].Data.ComboBoxConvertToString());
            data.基層3_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[5, 5].Data.ComboBoxConvertToString());
            data.基層4_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[6, 5].Data.ComboBoxConvertToString());
            data.路盤1_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[7, 5].Data.ComboBoxConvertToString());
            data.路盤2_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[8, 5].Data.ComboBoxConvertToString());
            data.路盤3_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[9, 5].Data.ComboBoxConvertToString());
            data.路盤4_瀝青材CODE = 舗装名称のコード変換(sheet.Cells[10, 5].Data.ComboBoxConvertToString());
            return data;
        }
        /// <summary>
        /// Returns "" for null or "-1". Otherwise it returns the コード of the first
        /// CacheDataStore.舗装List entry whose 名称1 and 名称2 joined together equal the text; for
        /// example, 名称1 "X" and 名称2 "Y" match "XY". With no match, FirstOrDefault gives the default
        /// of コード's type.
        /// </summary>
        private string 舗装名称のコード変換(string name)
        {
            if (name == "-1" || name == null) { return ""; }
            return CacheDataStore.舗装List
                .Where(a => (a.名称1 + a.名称2).Equals(name))
                .Select(a => a.コード).FirstOrDefault();
        }

        /// <summary>
        /// CheckedChanged fires both for the button being unchecked and for the one being checked;
        /// SelectSheet reads the current states, so both calls end on the checked button's sheet.
        /// </summary>
        private void rb本復旧_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb仮復旧_路盤先行なし_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb仮復旧_路盤先行あり_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb委託復旧_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb現況舗装_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        /// <summary>
        /// Checks the buttons in a fixed order and stops at the first checked one. If none is
        /// checked, CurrentWorksheet stays as it is.
        /// </summary>
        private void SelectSheet()
        {
            if (rb本復旧.Checked) { rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[0]; return; }
            if (rb仮復旧_路盤先行なし.Checked) { rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[1]; return; }
            if (rb仮復旧_路盤先行あり.Checked) { rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[2]; return; }
            if (rb委託復旧.Checked) { rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[3]; return; }
            if (rb現況舗装.Checked) { rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[4]; return; }
        }
    }
}
