/*
 * Builds the per-section controls of the basin, attached-pipe and main-pipe input form and reacts
 * to changes in the section grid. Factory methods create a small planting-strip grid, a label, a
 * read-only text box and a button. Each control is named from a prefix, a name part and the
 * 1-based section number, and 桝路面状況変更_Tab更新 later uses those names with RemoveByKey to delete
 * them. The button opens the pavement-composition dialog for the section selected on the current
 * tab, stores the result in a freshly bound view model and rebinds the view. 断面レイアウト作成_桝 fills one
 * worksheet column per basin section with headers, number formats and dropdown cells. The dropdown
 * handlers rebuild that section's tab and recolor or fill cells in the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 行No,文字列はExcelの行No、文字列に合わせております
    /// </summary>
    public partial class Form06桝取本補修工入力 : Form
    {
        /// <summary>
        /// Returns a two-by-two planting-strip grid with labels in column A and a value header in
        /// B1, where B2 is the only editable cell and holds a decimal value.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl CreateControll_植樹帯_ReoGrid(int num, string name)
        {
          unvell.ReoGrid.ReoGridControl control = new unvell.ReoGrid.ReoGridControl()
          {
          BackColor = ReoGridSttings.白,
          ColumnHeaderContextMenuStrip = null,
          LeadHeaderContextMenuStrip = null,
          Location = new System.Drawing.Point(15, 39),
          Name = string.Format("rg植樹帯_{0}_{1}", name, num),
          RowHeaderContextMenuStrip = null,
          Script = null,
          SheetTabContextMenuStrip = null,
          SheetTabNewButtonVisible = false,
          SheetTabVisible = false,
          SheetTabWidth = 60,
          ShowScrollEndSpacing = true,
          Size = new System.Drawing.Size(360, 296),
          TabIndex = 3
          };
          control.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
          control.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

          var sheet = control.CurrentWorksheet;
          sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
          sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight, false);
          sheet.SetSettings(WorksheetSettings.Edit_AutoFormatCell, false);
          // The sheet is cut to two rows and two columns before the A1:B2 addresses below are
          // used, so every range here falls inside it.
          sheet.Resize(2, 2);

          //行列ヘッダーを非表示
          sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);

          //見出し部分を設定
          sheet["A1"] = "植樹帯";
          sheet["A2"] = "客土厚(m)";
          sheet["B1"] = "値";

          //見出し文字のフォントsizeの変更
          sheet.Ranges["A1:B2"].Style.FontSize = ReoGridSttings.FontSize;

          //文字フォントの変更
          sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

          //色設定(文字水平垂直整列＋背景色)
          sheet.Ranges["A1:A2"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Left;
          sheet.Ranges["A1:A2"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
          sheet.Ranges["A2:A2"].Style.BackColor = ReoGridSttings.グレー;
          sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
          sheet.Ranges["B1"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
          sheet.Ranges["B1"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
          sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;

          // Zero-based row 1, column 1 is B2, the single input cell, which gets the decimal format
          // shared with the section grids.
          sheet.SetRangeDataFormat(1, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
          sheet.Ranges[1, 1, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;

          //列の幅を変更
          sheet.SetColumnsWidth(0, 2, 200);
          sheet.SetColumnsWidth(1, 2, 150);

          // 全範囲を読み取り専用
          sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = true;
          // 値はここのみ
          sheet.Ranges["B2"].IsReadonly = false;

          // 格子を作成
          sheet.SetRangeBorders(unvell.ReoGrid.RangePosition.EntireRange, unvell.ReoGrid.BorderPositions.All, new unvell.ReoGrid.RangeBorderStyle() { Color = System.Drawing.Color.LightGray, Style = unvell.ReoGrid.BorderLineStyle.Solid });

          //貼り付け・コピー・切り取りを禁止
          sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
          // Paste, copy and cut are all cancelled, so B2 can only be filled by typing into it.
          sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
          sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
          return control;
        }

        /// <summary>
        /// The label sits at x 6, the text box at x 157 and the button at x 610, which puts the
        /// three on one row of the tab page. The name pattern must match the one 桝路面状況変更_Tab更新
        /// removes.
        /// </summary>
        private System.Windows.Forms.Label CreateControll_舗装構成Label(int num, string name, string text = "舗装構成番号")
        {
          var control = new System.Windows.Forms.Label()
          {
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D,
            Location = new System.Drawing.Point(6, 6),
            Margin = new System.Windows.Forms.Padding(3),
            Name = string.Format("lb舗装構成番号_{0}_{1}", name, num),
            Size = new System.Drawing.Size(145, 25),
            TabIndex = 27,
            Text = text,
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter
          };
          return control;
        }

        /// <summary>
        /// Shows the chosen pavement composition read-only. Its value is written only through the
        /// dialog that the button opens.
        /// </summary>
        private System.Windows.Forms.TextBox CreateControll_舗装構成TextBox(int num, string name)
        {
          var control = new System.Windows.Forms.TextBox()
          {
            Location = new System.Drawing.Point(157, 9),
            BackColor = ReoGridSttings.薄青,
            Name = string.Format("tb舗装構成番号_{0}_{1}", name, num),
            Size = new System.Drawing.Size(447, 19),
            TabIndex = 121,
            ReadOnly = true
          };
          return control;
        }

        private System.Windows.Forms.Button CreateControll_舗装構成Button(int num, string name)
        {
          var control = new System.Windows.Forms.Button()
          {
            Location = new System.Drawing.Point(610, 7),
            Name = string.Format("bt舗装構成番号_{0}_{1}", name, num),
            Size = new System.Drawing.Size(88, 23),
            TabIndex = 122,
            Text = "舗装入力",
            UseVisualStyleBackColor = true
          };
          // Every composition button shares this handler. It ignores sender, so the section it
          // edits comes from the selected tabs and not from which button was clicked.
          control.Click += new System.EventHandler(Show舗装構成);//クリック時のイベント処理をひもづけます。
          return control;
        }

        /// <summary>
        /// Finds the target section from the outer tab name and that tab's selected section index.
        /// It opens Form15舗装構成 empty when the section has no composition yet, or preloaded with the
        /// current one, and waits for the dialog to close. It then rebuilds the view model from the
        /// screen, stores the dialog's selection in that section and rebinds the screen. A tab name
        /// outside the three listed does nothing.
        /// </summary>
        private void Show舗装構成(object sender, EventArgs e)
        {
            Form15舗装構成 form;

            if (tb桝_取_本.SelectedTab.Name == "tab_page_桝")
            {
                if (_data.桝取本入力.桝断面List[this.tb桝断面.SelectedIndex].舗装構成 == null)
                {
                    form = new Form15舗装構成();
                    form.ShowDialog();
                }
                else
                {
                    form = new Form15舗装構成(_data.桝取本入力.桝断面List[this.tb桝断面.SelectedIndex].舗装構成);
                    form.ShowDialog();
                }
                // BindToViewModel runs after the dialog closes, so any grid edits made before
                // opening it are carried into updateItem before the composition is replaced.
                桝取本入力ViewModel updateItem = BindToViewModel();
                updateItem.桝断面List[this.tb桝断面.SelectedIndex].舗装構成 = form.選択舗装構成ViewModel;
                // Only the basin branch copies the dialog's current-data flag. The attached-pipe
                // and main-pipe branches set only the composition.
                updateItem.桝断面List[this.tb桝断面.SelectedIndex].舗装構成.舗装構成_今回データフラグ = form.is今回データ;

                // Replacing _data.桝取本入力 before BindToView makes the refreshed screen show the new
                // composition.
                _data.桝取本入力 = updateItem;
                BindToView();
            }
            else if (tb桝_取_本.SelectedTab.Name == "tab_page_取付管")
            {
                if (_data.桝取本入力.取付管断面List[this.tb取付管断面.SelectedIndex].舗装構成 == null)
                {
                    form = new Form15舗装構成();
                    form.ShowDialog();
                }
                else
                {
                    form = new Form15舗装構成(_data.桝取本入力.取付管断面List[this.tb取付管断面.SelectedIndex].舗装構成);
                    form.ShowDialog();
                }
                桝取本入力ViewModel updateItem = BindToViewModel();
                updateItem.取付管断面List[this.tb取付管断面.SelectedIndex].舗装構成 = form.選択舗装構成ViewModel;

                _data.桝取本入力 = updateItem;
                BindToView();
            }
            else if (tb桝_取_本.SelectedTab.Name == "tab_page_本管")
            {
                if (_data.桝取本入力.本管断面List[this.tb本管断面.SelectedIndex].舗装構成 == null)
                {
                    form = new Form15舗装構成();
                    form.ShowDialog();
                }
                else
                {
                    form = new Form15舗装構成(_data.桝取本入力.本管断面List[this.tb本管断面.SelectedIndex].舗装構成);
                    form.ShowDialog();
                }
                桝取本入力ViewModel updateItem = BindToViewModel();
                updateItem.本管断面List[this.tb本管断面.SelectedIndex].舗装構成 = form.選択舗装構成ViewModel;

                _data.桝取本入力 = updateItem;
                BindToView();
            }

            
        }

        /// <summary>
        /// タブページ分の桝断面グリッドを生成する
        /// </summary>
        /// <param name="sheet"></param>
        private void 断面レイアウト作成_桝(unvell.ReoGrid.Worksheet sheet)
        {
            // Select pairs each section with its zero-based index. Each section's column is index
            // + 1, so the first section uses column 1 and its header reads 断面1. Row numbers come
            // from the 桝_断面_RowNo enum through GetHashCode, which for an enum returns its
            // underlying integer value.
            foreach ((桝断面ViewModel value, int index) value in _data.桝取本入力.桝断面List.Select((value, index) => (value, index)))
            {
                var data = value.value;
                int index = value.index;

                int countNum = index + 1;

                // 断面1)
                sheet[桝_断面_RowNo.ヘッダー.GetHashCode(), countNum] = "断面" + countNum.ToString();
                sheet.Ranges[桝_断面_RowNo.ヘッダー.GetHashCode(), countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[桝_断面_RowNo.ヘッダー.GetHashCode(), countNum, 1, 1].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
                sheet.Ranges[桝_断面_RowNo.ヘッダー.GetHashCode(), countNum, 1, 1].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges[桝_断面_RowNo.ヘッダー.GetHashCode(), countNum, 1, 1].IsReadonly = true;

                sheet[桝_断面_RowNo.ヘッダー2.GetHashCode(), countNum] = "";
                sheet.Ranges[桝_断面_RowNo.ヘッダー2.GetHashCode(), countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[桝_断面_RowNo.ヘッダー2.GetHashCode(), countNum, 1, 1].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
                sheet.Ranges[桝_断面_RowNo.ヘッダー2.GetHashCode(), countNum, 1, 1].Style.BackColor = ReoGridSttings.薄紫;
                sheet.Ranges[桝_断面_RowNo.ヘッダー2.GetHashCode(), countNum, 1, 1].IsReadonly = true;

                // Four rows starting at 掘削延長 get the decimal format, and the next line centers
                // three rows from that same start.
                sheet.SetRangeDataFormat(桝_断面_RowNo.掘削延長.GetHashCode(), countNum, 4, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.SetRangeDataFormat(桝_断面_RowNo.布設替管接続数.GetHashCode(), countNum, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.整数セル用フォーマット);
                sheet.SetRangeDataFormat(桝_断面_RowNo.斜め切断厚.GetHashCode(), countNum, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

                sheet.Ranges[桝_断面_RowNo.掘削延長.GetHashCode(), countNum, 3, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[桝_断面_RowNo.布設替管接続数.GetHashCode(), countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges[桝_断面_RowNo.斜め切断厚.GetHashCode(), countNum, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;



                //路面状況のドロップダウンを作成
                var ddlc路面桝 = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_桝路面状況ComboBoxData));
                // The handler captures this column's index, countNum and sheet. It reads the text
                // now in row 1 of the column and looks up the key whose value matches it. When
                // nothing matches, FirstOrDefault yields 0, which the switches below treat as key
                // 0. The tab is rebuilt before the grid cells are updated.
                ddlc路面桝.SelectedItemChanged += new EventHandler((s, e) => {
                    //変換
                    int selectdKey = _桝路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum].ToString())).Select(a => a.Key).FirstOrDefault();
                    //Tab側の処理
                    桝路面状況変更_Tab更新(index, selectdKey, sheet[1, countNum].ToString());
                    //断面側の処理
                    桝路面状況変更_断面更新(index, selectdKey, sheet);
                });

                var ddlc桝復旧タイプ = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
                // Looks up a key from the text in row 1 of this column and passes it to 桝復旧タイプ変更,
                // which fills the 復旧タイプ cell for keys 1 to 3.
                ddlc桝復旧タイプ.SelectedItemChanged += new EventHandler((s, e) => {
                    //変換
                    int selectdKey = _桝路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum].ToString())).Select(a => a.Key).FirstOrDefault();
                    //断面側の処理
                    桝復旧タイプ変更(index, selectdKey, sheet);
                });

                // The two cells with handlers are placed here. The other dropdown cells get fresh
                // item lists and no change handler.
                sheet[桝_断面_RowNo.路面状況.GetHashCode(), countNum] = ddlc路面桝;
                sheet[桝_断面_RowNo.斜め切断タイプ.GetHashCode(), countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_斜め切断タイプComboBoxData));
                sheet[桝_断面_RowNo.復旧タイプ.GetHashCode(), countNum] = ddlc桝復旧タイプ;
                sheet[桝_断面_RowNo.単価区分.GetHashCode(), countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
                sheet[桝_断面_RowNo.施工区分.GetHashCode(), countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
                sheet[桝_断面_RowNo.発生土処分方法.GetHashCode(), countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
                sheet[桝_断面_RowNo.改良土運搬方法.GetHashCode(), countNum] = new unvell.ReoGrid.CellTypes.DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));

                // 特殊堀の場合
                if (data.路面状況CODE.Equals((int)CommonConst.桝_路面状況.桝))
                {
                    // Tints the depth cell light yellow when the grid is first built. This is the
                    // same color 桝路面状況変更_断面更新 applies for key 0 after a later change.
                    sheet.Ranges[桝_断面_RowNo.掘削深.GetHashCode(), countNum, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
                }
            }
        }

        #region コントロールイベント
        /// <summary>
        /// 【桝】路面状況変更時のタブ更新
        /// </summary>
        /// <param name="index"></param>
        /// <param name="key"></param>
        /// <param name="選択路面状況"></param>
        private void 桝路面状況変更_Tab更新(int index, int key, string 選択路面状況)
        {
            // Names use the 1-based number, so the section at index 0 becomes tab "1)" followed by
            // the chosen text.
            int indexnum = index + 1;
            //①断面タグ名変更
            tb桝断面.TabPages[index].Text = indexnum.ToString() + ")" + 選択路面状況;

            //②タグ用途のコントロールを全て削除
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("rg舗装_歩_{0}_{1}", "", indexnum));
            // Every control kind a section can hold is removed by name, whatever the previous road
            // condition was. RemoveByKey does nothing when no control has that name. The name
            // parts must match the factory calls below: the label uses "桝", while the text box and
            // button use "".
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("rg桝_{0}_{1}", "桝", indexnum));
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("rg境界ブロック_{0}_{1}", "", indexnum));
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("rg土砂堀_{0}_{1}", "桝", indexnum));
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("rg特殊堀_{0}_{1}", "", indexnum));
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("rgセットバック舗装_{0}_{1}", "", indexnum));
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("lb舗装構成番号_{0}_{1}", "桝", indexnum));
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("bt舗装構成番号_{0}_{1}", "", indexnum));
            tb桝断面.TabPages[index].Controls.RemoveByKey(string.Format("tb舗装構成番号_{0}_{1}", "", indexnum));

            //舗装構成リストを空に
            this._data.桝取本入力.桝断面List[index].舗装構成 = null;

            //変更先路面状況によりコントロールを作り直す
            switch (key)
            {
                // The key picks the grid and decides whether the composition controls are added.
                // Key 3 and any key not listed fall through to default, which builds the sidewalk
                // pavement grid. The composition cleared above leaves the new text box with
                // nothing to show until the button is used.
                case 0://特殊堀
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_桝_桝_ReoGrid(indexnum));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(indexnum, "桝", "舗装構成番号"));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(indexnum, ""));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(indexnum, ""));
                    break;
                case 1://境界ブロック
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_境界ブロック_ReoGrid(indexnum, ""));
                    break;
                case 2:
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_特殊堀_ReoGrid(indexnum, ""));
                    break;
                case 4://舗装
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_セットバック舗装_ReoGrid(indexnum, ""));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(indexnum, "桝", "舗装構成番号"));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(indexnum, ""));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(indexnum, ""));
                    break;
                default://舗装_歩
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装歩_ReoGrid(indexnum, ""));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(indexnum, "桝", "舗装構成番号"));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(indexnum, ""));
                    tb桝断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(indexnum, ""));
                    break;
            }
        }
        /// <summary>
        /// Resets the depth cell in row 4 to white first, so switching away from key 0 removes the
        /// yellow tint. Keys 1, 2 and 3 also put 即日復旧 into row 9 of this column, and any other key
        /// leaves row 9 as it is.
        /// </summary>
        private void 桝路面状況変更_断面更新(int index, int key, unvell.ReoGrid.Worksheet sheet)
        {
            int indexNum = index + 1;

            //色初期化(掘削深の行)
            sheet.Ranges[4, indexNum, 1, 1].Style.BackColor = ReoGridSttings.白;
            switch (key)
            {
                case 0://特殊掘削の場合
                    sheet.Ranges[4, indexNum, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
                    break;
                case 1:
                case 2:
                case 3:
                    sheet.Ranges[9, indexNum, 1, 1].Data = "即日復旧";
                    break;
            }
        }

        /// <summary>
        /// Keys 1, 2 and 3 write 即日復旧 into row 9 of the section's column. Other keys leave that
        /// cell and every color unchanged.
        /// </summary>
        private void 桝復旧タイプ変更(int index, int key, unvell.ReoGrid.Worksheet sheet)
        {
            int indexNum = index + 1;
            switch (key)
            {
                case 1:
                case 2:
                case 3:
                    sheet.Ranges[9, indexNum, 1, 1].Data = "即日復旧";
                    break;
            }
        }
        #endregion
    }
}
