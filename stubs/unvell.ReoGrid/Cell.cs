// Stand-in for ReoGrid's cell model (unvell.ReoGrid): Cell, CellPosition, RangePosition, ReferenceRange,
// the range/cell style setters and RangeBorderStyle, with only the members this program calls.
using System;
using System.Drawing;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Graphics;

namespace unvell.ReoGrid
{
    public struct CellPosition
    {
        public CellPosition(int row, int col) { Row = row; Col = col; }

        public int Row { get; set; }
        public int Col { get; set; }

        /// <summary>Compares with an A1-style address such as "B12".</summary>
        public bool Equals(string address) => Address.TryCell(address, out int r, out int c) && r == Row && c == Col;
    }

    public struct RangePosition
    {
        public static readonly RangePosition EntireRange = new RangePosition(0, 0, -1, -1);

        public RangePosition(int row, int col, int rows, int cols) { Row = row; Col = col; Rows = rows; Cols = cols; }

        /// <summary>"A1" or "A1:B2".</summary>
        public RangePosition(string address) : this()
        {
            var parts = address.Split(':');
            if (!Address.TryCell(parts[0], out int r1, out int c1) || !Address.TryCell(parts[parts.Length - 1], out int r2, out int c2))
                throw new ArgumentException("invalid address: " + address);
            Row = Math.Min(r1, r2); Col = Math.Min(c1, c2);
            Rows = Math.Abs(r2 - r1) + 1; Cols = Math.Abs(c2 - c1) + 1;
        }

        public int Row { get; set; }
        public int Col { get; set; }
        public int Rows { get; set; }
        public int Cols { get; set; }
        internal int EndRow => Row + Rows - 1;
        internal int EndCol => Col + Cols - 1;
        internal bool IsEntire => Rows == -1 && Cols == -1;

        public bool Contains(CellPosition pos) => Contains(pos.Row, pos.Col);
        internal bool Contains(int row, int col) => row >= Row && row <= EndRow && col >= Col && col <= EndCol;
        internal bool Intersects(RangePosition o) => Row <= o.EndRow && o.Row <= EndRow && Col <= o.EndCol && o.Col <= EndCol;
    }

    public struct RangeBorderStyle
    {
        public SolidColor Color { get; set; }
        public BorderLineStyle Style { get; set; }
    }

    /// <summary>A1-style address parsing.</summary>
    internal static class Address
    {
        internal static bool TryCell(string text, out int row, out int col)
        {
            row = col = 0;
            if (string.IsNullOrEmpty(text)) return false;
            int i = 0;
            text = text.Replace("$", "").Trim().ToUpperInvariant();
            while (i < text.Length && text[i] >= 'A' && text[i] <= 'Z') col = col * 26 + (text[i++] - 'A' + 1);
            if (i == 0 || i == text.Length || !int.TryParse(text.Substring(i), out row) || row < 1) return false;
            row--; col--;
            return true;
        }

        internal static string ColumnName(int col)
        {
            string s = "";
            for (col++; col > 0; col = (col - 1) / 26) s = (char)('A' + (col - 1) % 26) + s;
            return s;
        }
    }

    /// <summary>Style values set on a cell or on the sheet default; null means "not set here".</summary>
    internal class StyleData
    {
        internal Color? BackColor, TextColor;
        internal ReoGridHorAlign? HAlign;
        internal ReoGridVerAlign? VAlign;
        internal float? FontSize;
        internal string FontName;
    }

    public class Cell
    {
        internal readonly Worksheet Sheet;
        internal object InnerData;
        internal string Formula;
        internal Formula.Node Expression;
        internal CellBody Body;
        internal bool? ReadOnlyFlag;
        internal NumberDataFormatter.NumberFormatArgs FormatArgs;
        internal readonly StyleData StyleData = new StyleData();

        internal Cell(Worksheet sheet, int row, int col) { Sheet = sheet; Row = row; Column = col; }

        public int Row { get; }
        public int Column { get; }
        public CellPosition Position => new CellPosition(Row, Column);
        public object Tag { get; set; }

        /// <summary>The data (for a formula cell its value). Setting a cell body sets the body, a "=…" string a formula.</summary>
        public object Data { get => InnerData; set => Sheet.SetCellData(this, value); }

        public bool IsReadOnly { get => ReadOnlyFlag ?? Sheet.DefaultReadOnly; set => ReadOnlyFlag = value; }

        public ReferenceCellStyle Style => new ReferenceCellStyle(this);
    }

    public class ReferenceCellStyle
    {
        private readonly Cell cell;
        internal ReferenceCellStyle(Cell cell) { this.cell = cell; }

        public SolidColor BackColor { get => cell.Sheet.Effective(cell).BackColor.Value; set { cell.StyleData.BackColor = value.Value; cell.Sheet.Changed(); } }
        public SolidColor TextColor { get => cell.Sheet.Effective(cell).TextColor.Value; set { cell.StyleData.TextColor = value.Value; cell.Sheet.Changed(); } }
        public float FontSize { get => cell.Sheet.Effective(cell).FontSize.Value; set { cell.StyleData.FontSize = value; cell.Sheet.Changed(); } }
        public ReoGridHorAlign HAlign { get => cell.Sheet.Effective(cell).HAlign.Value; set { cell.StyleData.HAlign = value; cell.Sheet.Changed(); } }
    }

    public class ReferenceRange
    {
        private readonly Worksheet sheet;
        internal readonly RangePosition Position;

        internal ReferenceRange(Worksheet sheet, RangePosition position) { this.sheet = sheet; Position = position; }

        public ReferenceRangeStyle Style => new ReferenceRangeStyle(this);

        /// <summary>Read-only for the user only; code still writes the cells.</summary>
        public bool IsReadonly
        {
            get => sheet.Cells[Position.Row, Position.Col].IsReadOnly;
            set
            {
                if (Position.IsEntire) sheet.DefaultReadOnly = value;
                sheet.ForEachCell(Position, c => c.ReadOnlyFlag = Position.IsEntire ? (bool?)null : value);
            }
        }

        /// <summary>Get: object[rows, cols] of the cell data. Set: writes the top-left cell.</summary>
        public object Data
        {
            get => sheet.GetRangeData(Position);
            set => sheet.Cells[Position.Row, Position.Col].Data = value;
        }

        public void Merge() => sheet.MergeRange(Position);

        internal void SetStyle(Action<StyleData> apply)
        {
            if (Position.IsEntire) apply(sheet.DefaultStyle);
            sheet.ForEachCell(Position, c => apply(c.StyleData));
            sheet.Changed();
        }

        internal StyleData First => sheet.Effective(sheet.Cells[Position.Row, Position.Col]);
    }

    public class ReferenceRangeStyle
    {
        private readonly ReferenceRange range;
        internal ReferenceRangeStyle(ReferenceRange range) { this.range = range; }

        public SolidColor BackColor { get => range.First.BackColor.Value; set => range.SetStyle(s => s.BackColor = value.Value); }
        public SolidColor TextColor { get => range.First.TextColor.Value; set => range.SetStyle(s => s.TextColor = value.Value); }
        public ReoGridHorAlign HorizontalAlign { get => range.First.HAlign.Value; set => range.SetStyle(s => s.HAlign = value); }
        public ReoGridVerAlign VerticalAlign { get => range.First.VAlign.Value; set => range.SetStyle(s => s.VAlign = value); }
        public float FontSize { get => range.First.FontSize.Value; set => range.SetStyle(s => s.FontSize = value); }
        public string FontName { get => range.First.FontName; set => range.SetStyle(s => s.FontName = value); }
    }
}
