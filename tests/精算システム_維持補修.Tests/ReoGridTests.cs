using System;
using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Formula;
using Xunit;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// The grid behaviours the screens rely on (Form07 舗装集計入力's formulas, the CellDataChanged
    /// handlers' position filters, ReoGridUtil.ReoGridConvertToArray's overshooting range).
    /// </summary>
    public class ReoGridTests
    {
        /// <summary>
        /// Form07 仮復旧面積: R3 = CalcArea(D3,E3,G3) filled down, a SUM under it; choosing F writes the
        /// read-only G from the CellDataChanged handler, which must recalculate R and the total and
        /// raise CellDataChanged for them.
        /// </summary>
        [Fact]
        public void 数式はオートフィルで行参照がずれ_参照セルの変更で再計算されCellDataChangedが上がる()
        {
            var ws = new ReoGridControl().CurrentWorksheet;
            ws.Resize(6, 18);
            FormulaExtension.CustomFunctions["TestArea"] = (cell, args) =>
                args.Any(a => a != null) ? (object)(Convert.ToDecimal(args[0] ?? 0d) * Convert.ToDecimal(args[1] ?? 0d) - Convert.ToDecimal(args[2] ?? 0d)) : string.Empty;
            ws[2, 17] = "=TestArea(D3,E3,G3)";
            ws.AutoFillSerial("R3", "R4:R5");
            ws[5, 17] = "=SUM(R3:R5)";
            ws.Ranges["G1:G6"].IsReadonly = true;
            var changed = new List<string>();
            ws.CellDataChanged += (s, e) =>
            {
                Assert.Same(ws, s);
                changed.Add(Address(e.Cell.Position));
                if (new RangePosition("F3:F5").Contains(e.Cell.Position))
                    ((Worksheet)s).Cells[e.Cell.Row, e.Cell.Column + 1].Data = "1.5";
            };

            ws["D4"] = 2;
            ws["E4"] = "10";
            ws["F4"] = "(歩)";

            Assert.Equal(18.5m, ws["R4"]);
            Assert.Equal(string.Empty, ws["R3"]);
            Assert.Equal(18.5d, ws["R6"]);
            Assert.Contains("G4", changed);
            Assert.Equal(3, changed.Count(a => a == "R4"));
            Assert.Equal(3, changed.Count(a => a == "R6"));
        }

        /// <summary>Form07.再計算: RecalcCell re-reads outside state, and loops past the sheet's rows.</summary>
        [Fact]
        public void RecalcCellは外部の状態で再計算し_数式のないセルやシート外では何もしない()
        {
            var ws = new ReoGridControl().CurrentWorksheet;
            ws.Resize(4, 5);
            decimal rate = 1m;
            FormulaExtension.CustomFunctions["TestRate"] = (cell, args) => Convert.ToDecimal(args[0]) * rate * Convert.ToInt32(args[1]);
            ws["C3"] = 4;
            ws[2, 3] = "=TestRate(C3,2)";
            ws.AutoFillSerial("D3", "D4:D4");
            rate = 0.5m;
            var changed = new List<string>();
            ws.CellDataChanged += (s, e) => changed.Add(Address(e.Cell.Position));

            for (int i = 2; i < 51; i++) ws.RecalcCell(i, 3);
            ws.RecalcCell(2, 2);

            Assert.Equal(4m, ws["D3"]);
            Assert.Equal(0m, ws["D4"]);
            Assert.Equal(new[] { "D3", "D4" }, changed);
        }

        [Theory]
        [InlineData("B12", 11, 1, true)]
        [InlineData("B12", 11, 2, false)]
        [InlineData("AA1", 0, 26, true)]
        [InlineData("b5", 4, 1, true)]
        public void CellPositionはA1形式の番地と比べられる(string address, int row, int col, bool expected)
        {
            Assert.Equal(expected, new CellPosition(row, col).Equals(address));
        }

        /// <summary>ReoGridUtil.ReoGridConvertToArray asks for rows 1..Rows, one past the end.</summary>
        [Fact]
        public void GetRangeDataとRangesはシートの外をはみ出さない()
        {
            var ws = new ReoGridControl().CurrentWorksheet;
            ws.Resize(5, 10);
            ws[4, 9] = "端";

            var data = ws.GetRangeData(new RangePosition(1, 1, ws.Rows, 10));
            ws.Ranges[1, 3, ws.RowCount, 6].IsReadonly = true;

            Assert.Equal(new[] { 4, 9 }, new[] { data.GetLength(0), data.GetLength(1) });
            Assert.Equal("端", data[3, 8]);
            Assert.True(ws.Cells[4, 8].IsReadOnly);
        }

        private static string Address(CellPosition p) => ((char)('A' + p.Col)).ToString() + (p.Row + 1);
    }
}
