/*
 * Tag attached to a calculation grid row, marking header rows and linking the row to its IRowData.
 */
using System;
using System.Drawing;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.Tag
{
    [Serializable()]
    public class 計算実行GridRowTag
    {
        public bool IsHeader { get; set; }
        public IRowData Data { get; set; }
        public Color HeaderColor { get; set; } = ReoGridSttings.薄青;
    }
}
