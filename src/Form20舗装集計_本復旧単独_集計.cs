/*
 * Shows a read-only ReoGrid summary of pavement quantities for a 舗装集計 or 本復旧単独 entry. The
 * constructor loads data and builds a view model through the summary service. Create集計ReoGrid then
 * lays out two header rows, with one quantity column per input model between fixed columns.
 * BindToView fills one sheet row per view-model row. BindToView finds the grid by the name "rg合計",
 * so the grid must be added to Controls first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.舗装集計_本復旧単独_集計;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Graphics;

namespace 精算システム_維持補修
{
	public class Form20舗装集計_本復旧単独_集計 : Form
	{
		private 入力ListViewTag _tag;
		private 入力ListViewModel _data;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private readonly 舗装集計_本復旧単独_集計Service _集計Service = new 舗装集計_本復旧単独_集計Service();

		public Form20舗装集計_本復旧単独_集計(入力ListViewTag tag)
		{
			InitializeComponent();
			FormUtil.AdjustFormSize(this);
			this.Text = FormTitle.集計;

			this._tag = tag;
			this._data = this._集計Service.データ読み込み(tag);
			var vm = this._集計Service.CreateViewModel(this._data,false);

			// Only these two types supply a detail list to size the columns; any other type
			// throws, so the form is never built.
			switch (tag.Type)
			{
				case CommonConst.計算タイプ.舗装集計:
				{
					this.Controls.Add(this.Create集計ReoGrid("rg合計",this._data.舗装集計入力.舗装集計入力DataModelList,vm.集計DataModelList.Count()));
					break;
				}
				case CommonConst.計算タイプ.本復旧単独:
				{
					this.Controls.Add(this.Create集計ReoGrid("rg合計",this._data.本復旧単独入力.舗装集計入力DataModelList,vm.集計DataModelList.Count()));
					break;
				}
				default:
				{
					throw new Exception("エラー");
				}
			}
			this.BindToView(vm);
		}

		/// <summary>
		/// Sizes the sheet as 合計行数 data rows plus two header rows, and 8 + n columns for n =
		/// dml.Count. For example, 3 input models and 10 summary rows give 12 rows and 11 columns:
		/// quantities in columns 5–7, 合計 in 8, and the two 区分 columns in 9 and 10.
		/// </summary>
		private ReoGridControl Create集計ReoGrid(string name,List<Model.ViewModel.舗装集計入力.舗装集計入力DataModel> dml,int 合計行数)
		{
			var 列数明細 = dml.Count();
			var 行数 = 合計行数 + 2;
			var 列数 = 8 + 列数明細;


			var reoGridControl = new ReoGridControl()
				{
					Anchor                  = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left ) | AnchorStyles.Right,
					BackColor               = ReoGridSttings.白,
					ColumnHeaderContextMenuStrip = null,
					LeadHeaderContextMenuStrip = null,
					Location                = new System.Drawing.Point(6,25),
					Name                    = name,
					RowHeaderContextMenuStrip = null,
					Script                  = null,
					SheetTabContextMenuStrip = null,
					SheetTabNewButtonVisible = true,
					SheetTabVisible         = true,
					SheetTabWidth           = 60,
					ShowScrollEndSpacing    = true,
					Size                    = new System.Drawing.Size(1300,650),
					TabIndex                = 146,
					Text                    = "reoGridControl1"
				};
			ReoGridUtil.DefaultSettings(reoGridControl,行数,列数);

			var worksheet = reoGridControl.CurrentWorksheet;

			worksheet[0,0] = string.Empty;
			worksheet[0,1] = string.Empty;
			worksheet[0,2] = string.Empty;
			worksheet[0,3] = string.Empty;
			worksheet[0,4] = string.Empty;
			worksheet[0,5] = "数量";
			for (var i = 0;i < 列数明細;i++)
			{
				worksheet[0,5 + i] = "数量";
			}

			worksheet[0,5 + 列数明細] = string.Empty;
			worksheet[0,6 + 列数明細] = "単価";
			worksheet[0,7 + 列数明細] = "施工";
			worksheet[1,0]       = "";
			worksheet[1,1]       = "単価コード";
			worksheet[1,2]       = "工種";
			worksheet[1,3]       = "形状";
			worksheet[1,4]       = "単位";
			worksheet.AutoFitColumnWidth(3,true);
			worksheet.AutoFitColumnWidth(4,true);
			for (var i = 0;i < 列数明細;i++)
			{
				// Each input model's タイトル heads its column in dml order, and BindToView places 数量
				// values by the same index, so the two orders must agree.
				worksheet[1,5 + i] = dml[i].タイトル;
				worksheet.AutoFitColumnWidth(5 + i,true);
			}

			worksheet[1,5 + 列数明細] = "合計";
			worksheet[1,6 + 列数明細] = "区分";
			worksheet[1,7 + 列数明細] = "区分";

			// The first merge joins column 0 across both header rows. The second puts the n
			// quantity columns plus 合計 (n + 1 cells) under one 数量 heading.
			worksheet.Ranges[0,0,2,1].Merge();
			worksheet.Ranges[0,5,1,列数明細 + 1].Merge();
			worksheet.Ranges[0,0,行数,1].Style.HorizontalAlign = ReoGridHorAlign.Center;
			worksheet.Ranges[0,4,行数,1].Style.HorizontalAlign = ReoGridHorAlign.Center;
			worksheet.Ranges[0,6 + 列数明細,行数,2].Style.HorizontalAlign = ReoGridHorAlign.Center;
			worksheet.Ranges[0,0,2,列数].Style.BackColor = ReoGridSttings.グレー;
			worksheet.Ranges[0,0,行数,1].Style.BackColor = ReoGridSttings.グレー;
			worksheet.Ranges[0,0,2,列数].Style.HorizontalAlign = ReoGridHorAlign.Center;
			worksheet.Ranges[0,0,2,列数].Style.VerticalAlign = ReoGridVerAlign.Middle;

			// The number format covers the quantity and 合計 columns from row 1 down to the sheet's
			// full row count.
			worksheet.SetRangeDataFormat(1,5,worksheet.RowCount,列数明細 + 1,CellDataFormatFlag.Number,ReoGridSttings.小数セル用フォーマット);
			// With 12 rows, rows 2–10 get 1–9 here; BindToView later writes index + 1 into column
			// 0 of every bound row.
			for (var i = 2;i < 行数 - 1;i++)
			{
				worksheet[i,0] = i - 1;
			}

			worksheet.SetColumnsWidth(1,1,(ushort)100);
			worksheet.SetColumnsWidth(2,1,(ushort)300);
			worksheet.SetColumnsWidth(3,1,(ushort)300);

			worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
			// Freezing at B3 keeps the two header rows and the number column in view while
			// scrolling.
			worksheet.FreezeToCell("B3");
			reoGridControl.SetSettings(WorkbookSettings.View_ShowHeaders,true);


			return reoGridControl;
		}

		/// <summary>
		/// Row index i goes to sheet row 2 + i, with code, type, shape and unit in columns 1–4 and
		/// the 数量 values from column 5.
		/// </summary>
		private void BindToView(舗装集計_本復旧単独_集計ViewModel vm)
		{
			var worksheet = ((ReoGridControl)this.Controls["rg合計"]).CurrentWorksheet;

			foreach (var (value,index) in vm.集計DataModelList.Select((value,index) =>(value,index)))
			{
				worksheet.Cells[2 + index,0].Data = index + 1;
				worksheet.Cells[2 + index,1].Data = value.単価コード;
				worksheet.Cells[2 + index,2].Data = value.工種;
				worksheet.Cells[2 + index,3].Data = value.形状;
				worksheet.Cells[2 + index,4].Data = value.単位;
				var cn = value.数量.Count;
				foreach (var (数量value,数量index) in value.数量.Select((数量value,数量index) =>(数量value,数量index)))
				{
					// A quantity that converts to 0 is shown as an empty cell instead of 0.
					worksheet.Cells[2 + index,5 + 数量index].Data = 数量value.ConvertToDecimal().Equals(0m) ? "" : 数量value;
					worksheet.AutoFitColumnWidth(5 + 数量index,true);
				}

				// With cn 数量 values, the categories land in columns 5 + cn and 6 + cn. They sit
				// under the 区分 headings (6 + n, 7 + n) when cn = n + 1, so that the last 数量 value
				// fills 合計.
				worksheet.Cells[2 + index,5 + cn].Data = value.単価区分;
				worksheet.Cells[2 + index,5 + cn + 1].Data = value.施工区分;

				// These columns are refitted after each row, which replaces the fixed 300-pixel
				// widths set when the grid was built.
				worksheet.AutoFitColumnWidth(2,true);
				worksheet.AutoFitColumnWidth(3,true);
			}


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// base.Dispose also disposes child controls, including the grid added in the
			// constructor.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form20舗装集計_本復旧単独_集計));
			this.SuspendLayout();
			// 
			// Form20舗装集計_本復旧単独_集計
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1215,692);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form20舗装集計_本復旧単独_集計";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "舗装集計";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
