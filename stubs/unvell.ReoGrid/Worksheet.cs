// Stand-in for ReoGrid's Worksheet (unvell.ReoGrid): cells, ranges, styles, merges, sizes, settings,
// formulas and the events, with only the members this program calls. Painting and input are in
// ReoGridControl.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Formula;

namespace unvell.ReoGrid
{
    /// <summary>
    /// Stores cells in a map keyed by row and column, with row heights, column widths, merges,
    /// borders and number formats kept alongside them. A cell is created the first time it is asked
    /// for. Setting data re-evaluates every formula cell that references the changed cell and
    /// repaints through the owning control. Several members do less than ReoGrid's Worksheet:
    /// clipboard keys only raise the before-events, auto-fit ignores byAction, and borders keep no
    /// line style.
    /// </summary>
    public class Worksheet
    {
        internal const ushort DefaultColumnWidth = 70, DefaultRowHeight = 20;

        internal ReoGridControl Owner;
        internal readonly Dictionary<long, Cell> CellMap = new Dictionary<long, Cell>();
        internal readonly List<ushort> ColumnWidths = new List<ushort>();
        internal readonly List<ushort> RowHeights = new List<ushort>();
        internal readonly List<RangePosition> Merges = new List<RangePosition>();
        internal readonly List<(RangePosition Range, BorderPositions Pos, Color Color)> Borders = new List<(RangePosition, BorderPositions, Color)>();
        internal readonly StyleData DefaultStyle = new StyleData
        {
            BackColor = Color.White, TextColor = Color.Black, HAlign = ReoGridHorAlign.General,
            VAlign = ReoGridVerAlign.General, FontSize = 9f, FontName = SystemFonts.DefaultFont.FontFamily.Name,
        };
        internal NumberDataFormatter.NumberFormatArgs DefaultFormat;
        internal bool DefaultReadOnly;
        internal int FrozenRows, FrozenCols;
        internal ulong Settings = (ulong)(WorksheetSettings.View_ShowHeaders | WorksheetSettings.View_ShowGridLine
            | WorksheetSettings.Edit_AutoFormatCell | WorksheetSettings.Behavior_MouseWheelToScroll | WorksheetSettings.Edit_Editable
            | WorksheetSettings.View_ShowHorScroll | WorksheetSettings.View_ShowVerScroll);
        private readonly List<Cell> formulaCells = new List<Cell>();
        private readonly HashSet<Cell> recalculating = new HashSet<Cell>();
        private bool dataChangedSuspended;
        private CellPosition focusPos;

        internal Worksheet(ReoGridControl owner)
        {
            Owner = owner;
            Cells = new CellCollection(this);
            Ranges = new ReoGridRangeCollection(this);
            Resize(200, 100);
        }

        public class CellCollection
        {
            private readonly Worksheet sheet;
            internal CellCollection(Worksheet sheet) { this.sheet = sheet; }

            /// <summary>Never null: the cell is made when first asked for.</summary>
            public Cell this[int row, int col] => sheet.CreateAndGetCell(row, col);
            public Cell this[string address] { get { var p = new RangePosition(address); return this[p.Row, p.Col]; } }
            public Cell this[CellPosition pos] => this[pos.Row, pos.Col];
        }

        public class ReoGridRangeCollection
        {
            private readonly Worksheet sheet;
            internal ReoGridRangeCollection(Worksheet sheet) { this.sheet = sheet; }

            public ReferenceRange this[int row, int col, int rows, int cols] => this[new RangePosition(row, col, rows, cols)];
            public ReferenceRange this[string address] => this[new RangePosition(address)];
            public ReferenceRange this[RangePosition range] => new ReferenceRange(sheet, range.IsEntire ? range : sheet.FixRange(range));
        }

        public string Name { get; set; }
        public CellCollection Cells { get; }
        public ReoGridRangeCollection Ranges { get; }
        public int RowCount { get => RowHeights.Count; set => Resize(value, ColumnCount); }
        public int Rows { get => RowCount; set => RowCount = value; }
        public int ColumnCount { get => ColumnWidths.Count; set => Resize(RowCount, value); }

        public object this[int row, int col]
        {
            get => CellMap.TryGetValue(Key(row, col), out var cell) ? cell.InnerData : null;
            set => Cells[row, col].Data = value;
        }

        public object this[string address]
        {
            get { var p = new RangePosition(address); return this[p.Row, p.Col]; }
            set { var p = new RangePosition(address); this[p.Row, p.Col] = value; }
        }

        public RangePosition UsedRange
        {
            get
            {
                var used = CellMap.Values.Where(c => c.InnerData != null || c.Body != null).ToList();
                return used.Count == 0 ? new RangePosition(0, 0, 0, 0) : new RangePosition(0, 0, used.Max(c => c.Row) + 1, used.Max(c => c.Column) + 1);
            }
        }

        /// <summary>The focused cell: last clicked (left or right) or reached by the keyboard.</summary>
        public CellPosition FocusPos
        {
            get => focusPos;
            set { focusPos = new CellPosition(Math.Max(0, Math.Min(value.Row, RowCount - 1)), Math.Max(0, Math.Min(value.Col, ColumnCount - 1))); Changed(); }
        }

        /// <summary>The cell whose in-cell editor is open, else null.</summary>
        public Cell EditingCell => Owner != null && Owner.CurrentWorksheet == this ? Owner.EditingCell : null;
        /// <summary>The uncommitted text in the in-cell editor.</summary>
        public string CellEditText => EditingCell != null ? Owner.EditText : null;

        public event EventHandler<CellEventArgs> CellDataChanged;
        public event EventHandler<CellMouseEventArgs> CellMouseDown;
        public event EventHandler<CellBeforeEditEventArgs> BeforeCellEdit;
        public event EventHandler<BeforeRangeOperationEventArgs> BeforePaste;
        public event EventHandler<BeforeRangeOperationEventArgs> BeforeCopy;
        public event EventHandler<BeforeRangeOperationEventArgs> BeforeCut;

        public void SetSettings(WorksheetSettings settings, bool value)
        {
            Settings = value ? Settings | (ulong)settings : Settings & ~(ulong)settings;
            Owner?.LayoutSheet();
        }

        internal bool HasSetting(WorksheetSettings s) => (Settings & (ulong)s) == (ulong)s;

        public void Resize(int rows, int cols)
        {
            SetCount(RowHeights, rows, DefaultRowHeight);
            SetCount(ColumnWidths, cols, DefaultColumnWidth);
            foreach (var key in CellMap.Where(p => p.Value.Row >= rows || p.Value.Column >= cols).Select(p => p.Key).ToList())
            {
                formulaCells.Remove(CellMap[key]);
                CellMap.Remove(key);
            }
            Merges.RemoveAll(m => m.EndRow >= rows || m.EndCol >= cols);
            FocusPos = focusPos;
            Owner?.LayoutSheet();
        }

        private static void SetCount(List<ushort> list, int count, ushort size)
        {
            if (list.Count > count) list.RemoveRange(count, list.Count - count);
            while (list.Count < count) list.Add(size);
        }

        public void SetColumnsWidth(int col, int count, ushort width)
        {
            for (int c = col; c < col + count && c < ColumnCount; c++) ColumnWidths[c] = width;
            Owner?.LayoutSheet();
        }

        public void SetRowsHeight(int row, int count, ushort height)
        {
            for (int r = row; r < row + count && r < RowCount; r++) RowHeights[r] = height;
            Owner?.LayoutSheet();
        }

        public ushort GetColumnWidth(int col) => ColumnWidths[col];

        /// <summary>Widens or narrows the column to its longest text.</summary>
        public bool AutoFitColumnWidth(int col, bool byAction = false)
        {
            int width = 0;
            // byAction is ignored in this stub, while ReoGrid applies the width change as an
            // undoable action when it is true.
            foreach (var cell in CellMap.Values.Where(c => c.Column == col && MergeAt(c.Row, c.Column) == null))
                width = Math.Max(width, TextRenderer.MeasureText(GetDisplayText(cell), GetFont(cell)).Width + 6);
            if (width == 0) return false;
            SetColumnsWidth(col, 1, (ushort)Math.Min(width, ushort.MaxValue));
            return true;
        }

        /// <summary>Grows the row to fit multi-line text.</summary>
        public bool AutoFitRowHeight(int row, bool byAction = false)
        {
            int height = 0;
            // As with AutoFitColumnWidth, byAction has no effect here, unlike ReoGrid, where true
            // performs the change as an undoable action.
            foreach (var cell in CellMap.Values.Where(c => c.Row == row && MergeAt(c.Row, c.Column) == null))
                height = Math.Max(height, TextRenderer.MeasureText(GetDisplayText(cell), GetFont(cell)).Height + 4);
            if (height == 0) return false;
            SetRowsHeight(row, 1, (ushort)Math.Max(height, (int)DefaultRowHeight));
            return true;
        }

        public void MergeRange(string address) => MergeRange(new RangePosition(address));

        internal void MergeRange(RangePosition range)
        {
            range = FixRange(range);
            Merges.RemoveAll(m => m.Intersects(range));
            if (range.Rows > 1 || range.Cols > 1) Merges.Add(range);
            Changed();
        }

        internal RangePosition? MergeAt(int row, int col)
        {
            foreach (var m in Merges) if (m.Contains(row, col)) return m;
            return null;
        }

        /// <summary>Freezes the rows above and the columns left of the cell.</summary>
        public void FreezeToCell(string address)
        {
            var p = new RangePosition(address);
            FrozenRows = p.Row; FrozenCols = p.Col;
            Owner?.LayoutSheet();
        }

        public void SetRangeBorders(RangePosition range, BorderPositions pos, RangeBorderStyle style)
        {
            // Only a colour is stored, with Color.Empty for BorderLineStyle.None, so any other
            // line style collapses to one kind, whereas ReoGrid keeps each border's style. Each
            // call also appends an entry rather than replacing the borders already on the cells.
            Borders.Add((range.IsEntire ? range : FixRange(range), pos, style.Style == BorderLineStyle.None ? Color.Empty : style.Color.Value));
            Changed();
        }

        public void SetRangeDataFormat(string address, CellDataFormatFlag format, object dataFormatArgs = null)
            => SetRangeDataFormat(new RangePosition(address), format, dataFormatArgs);

        public void SetRangeDataFormat(int row, int col, int rows, int cols, CellDataFormatFlag format, object dataFormatArgs = null)
            => SetRangeDataFormat(new RangePosition(row, col, rows, cols), format, dataFormatArgs);

        private void SetRangeDataFormat(RangePosition range, CellDataFormatFlag format, object dataFormatArgs)
        {
            var args = format == CellDataFormatFlag.Number ? dataFormatArgs as NumberDataFormatter.NumberFormatArgs ?? new NumberDataFormatter.NumberFormatArgs() : null;
            if (range.IsEntire) DefaultFormat = args;
            ForEachCell(range.IsEntire ? range : FixRange(range), c => c.FormatArgs = args);
            Changed();
        }

        /// <summary>object[rows, cols] of the cell data, the range clamped to the sheet.</summary>
        public object[,] GetRangeData(RangePosition range)
        {
            range = FixRange(range);
            var result = new object[Math.Max(0, range.Rows), Math.Max(0, range.Cols)];
            for (int r = 0; r < range.Rows; r++)
                for (int c = 0; c < range.Cols; c++)
                    result[r, c] = this[range.Row + r, range.Col + c];
            return result;
        }

        /// <summary>Copies the formula of the source cell to every target cell, shifting relative references.</summary>
        public void AutoFillSerial(string fromAddress, string toAddress)
        {
            // Only the first cell of fromAddress is read, and plain data is copied unchanged.
            // ReoGrid instead fills from the whole source range and continues number series.
            var from = new RangePosition(fromAddress);
            var source = Cells[from.Row, from.Col];
            var to = FixRange(new RangePosition(toAddress));
            for (int r = to.Row; r <= to.EndRow; r++)
                for (int c = to.Col; c <= to.EndCol; c++)
                    Cells[r, c].Data = source.Formula != null ? "=" + Evaluator.Shift(source.Formula, r - from.Row, c - from.Col) : source.InnerData;
        }

        /// <summary>Re-evaluates the formula of the cell; nothing for a missing or non-formula cell.</summary>
        public void RecalcCell(int row, int col)
        {
            if (CellMap.TryGetValue(Key(row, col), out var cell) && cell.Expression != null) Recalc(cell);
        }

        public void SuspendDataChangedEvents() => dataChangedSuspended = true;
        public void ResumeDataChangedEvents() => dataChangedSuspended = false;

        // ---- inner workings ----

        internal static long Key(int row, int col) => ((long)row << 32) | (uint)col;

        internal Cell CreateAndGetCell(int row, int col)
        {
            if (row < 0 || col < 0 || row >= RowCount || col >= ColumnCount) throw new ArgumentOutOfRangeException(nameof(row), $"cell ({row},{col}) is outside the sheet");
            long key = Key(row, col);
            if (!CellMap.TryGetValue(key, out var cell)) CellMap[key] = cell = new Cell(this, row, col);
            return cell;
        }

        internal RangePosition FixRange(RangePosition range)
        {
            int row = Math.Max(0, range.Row), col = Math.Max(0, range.Col);
            int rows = range.Rows < 0 ? RowCount - row : Math.Min(range.Rows, RowCount - row);
            int cols = range.Cols < 0 ? ColumnCount - col : Math.Min(range.Cols, ColumnCount - col);
            return new RangePosition(row, col, Math.Max(0, rows), Math.Max(0, cols));
        }

        /// <summary>For the whole sheet: each existing cell; else each cell of the range, made if needed.</summary>
        internal void ForEachCell(RangePosition range, Action<Cell> action)
        {
            if (range.IsEntire) { foreach (var c in CellMap.Values.ToList()) action(c); return; }
            for (int r = range.Row; r <= range.EndRow; r++)
                for (int c = range.Col; c <= range.EndCol; c++)
                    action(Cells[r, c]);
        }

        /// <summary>The cell's style with the sheet default filling what the cell does not set.</summary>
        internal StyleData Effective(Cell cell)
        {
            var s = cell?.StyleData ?? new StyleData();
            return new StyleData
            {
                BackColor = s.BackColor ?? DefaultStyle.BackColor, TextColor = s.TextColor ?? DefaultStyle.TextColor,
                HAlign = s.HAlign ?? DefaultStyle.HAlign, VAlign = s.VAlign ?? DefaultStyle.VAlign,
                FontSize = s.FontSize ?? DefaultStyle.FontSize, FontName = s.FontName ?? DefaultStyle.FontName,
            };
        }

        private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

        internal Font GetFont(Cell cell)
        {
            var s = Effective(cell);
            string key = s.FontName + "|" + s.FontSize;
            if (!fonts.TryGetValue(key, out var font)) fonts[key] = font = new Font(s.FontName, s.FontSize.Value);
            return font;
        }

        internal string GetDisplayText(Cell cell)
        {
            if (cell?.InnerData == null) return string.Empty;
            var args = cell.FormatArgs ?? DefaultFormat;
            return args != null ? NumberDataFormatter.Format(cell.InnerData, args) : cell.InnerData.ToString();
        }

        internal void Changed() => Owner?.InvalidateSheet(this);

        /// <summary>A cell body sets the body; "=…" a formula; anything else the data. Dependents follow.</summary>
        internal void SetCellData(Cell cell, object value)
        {
            if (value is CellBody body)
            {
                cell.Body = body;
                Changed();
                return;
            }
            if (value is string s && s.StartsWith("=") && s.Length > 1)
            {
                cell.Formula = s.Substring(1);
                try { cell.Expression = Evaluator.Parse(cell.Formula); }
                catch (FormatException) { cell.Expression = new Node { Kind = NodeKind.Error }; }
                if (!formulaCells.Contains(cell)) formulaCells.Add(cell);
                Recalc(cell);
                return;
            }
            if (cell.Formula != null) { cell.Formula = null; cell.Expression = null; formulaCells.Remove(cell); }
            cell.InnerData = value;
            DataChanged(cell);
        }

        private void Recalc(Cell cell)
        {
            if (!recalculating.Add(cell)) return; // a circular reference stops here
            try
            {
                cell.InnerData = Evaluator.Evaluate(this, cell);
                DataChanged(cell);
            }
            finally { recalculating.Remove(cell); }
        }

        private void DataChanged(Cell cell)
        {
            foreach (var dependent in formulaCells.Where(f => f != cell && Evaluator.References(f.Expression, cell.Row, cell.Column)).ToList())
                Recalc(dependent);
            Changed();
            if (!dataChangedSuspended) CellDataChanged?.Invoke(this, new CellEventArgs(cell));
        }

        internal void RaiseCellMouseDown(Cell cell) => CellMouseDown?.Invoke(this, new CellMouseEventArgs(cell));

        internal bool RaiseBeforeCellEdit(Cell cell)
        {
            var e = new CellBeforeEditEventArgs(cell);
            BeforeCellEdit?.Invoke(this, e);
            return !e.IsCancelled;
        }

        /// <summary>Clipboard operations are not carried out; the events let the code cancel them.</summary>
        internal void RaiseClipboard(Keys key)
        {
            // No handler's IsCancelled is ever read, because ReoGrid's copy, cut and paste do not
            // happen in this stub whatever the handlers decide.
            var e = new BeforeRangeOperationEventArgs();
            (key == Keys.C ? BeforeCopy : key == Keys.X ? BeforeCut : BeforePaste)?.Invoke(this, e);
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();
        public Worksheet this[int index] => List[index];
        public IEnumerator<Worksheet> GetEnumerator() => List.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
