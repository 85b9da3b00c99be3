// Stand-in for ReoGrid's formula support (unvell.ReoGrid.Formula): FormulaExtension.CustomFunctions and
// the small evaluator the program's formulas need: function calls (SUM and custom functions), cell
// references, ranges, numbers and strings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace unvell.ReoGrid.Formula
{
    public static class FormulaExtension
    {
        public static Dictionary<string, Func<Cell, object[], object>> CustomFunctions { get; } = new Dictionary<string, Func<Cell, object[], object>>();
    }

    internal enum NodeKind { Number, Text, Cell, Range, Function, Error }

    internal class Node
    {
        internal NodeKind Kind;
        internal object Value;
        internal RangePosition Range;
        internal string Name;
        internal List<Node> Args = new List<Node>();
    }

    internal static class Evaluator
    {
        private static readonly Regex Token = new Regex(@"\s*(?:(?<str>""[^""]*"")|(?<range>\$?[A-Za-z]+\$?\d+:\$?[A-Za-z]+\$?\d+)|(?<func>[A-Za-z_][A-Za-z0-9_.]*)\s*\(|(?<cell>\$?[A-Za-z]+\$?\d+)|(?<num>[+-]?\d+(?:\.\d+)?)|(?<sym>[,)]))");

        internal static Node Parse(string formula)
        {
            var tokens = new List<Match>();
            int at = 0;
            while (at < formula.Length && !string.IsNullOrWhiteSpace(formula.Substring(at)))
            {
                var m = Token.Match(formula, at);
                if (!m.Success || m.Index != at) throw new FormatException(formula);
                tokens.Add(m);
                at += m.Length;
            }
            int i = 0;
            var node = ParseNode(tokens, ref i);
            if (i != tokens.Count) throw new FormatException(formula);
            return node;
        }

        private static Node ParseNode(List<Match> t, ref int i)
        {
            if (i >= t.Count) throw new FormatException();
            var m = t[i++];
            if (m.Groups["num"].Success) return new Node { Kind = NodeKind.Number, Value = double.Parse(m.Groups["num"].Value, CultureInfo.InvariantCulture) };
            if (m.Groups["str"].Success) return new Node { Kind = NodeKind.Text, Value = m.Groups["str"].Value.Trim('"') };
            if (m.Groups["range"].Success) return new Node { Kind = NodeKind.Range, Range = new RangePosition(m.Groups["range"].Value) };
            if (m.Groups["cell"].Success) return new Node { Kind = NodeKind.Cell, Range = new RangePosition(m.Groups["cell"].Value) };
            if (!m.Groups["func"].Success) throw new FormatException();
            var f = new Node { Kind = NodeKind.Function, Name = m.Groups["func"].Value };
            if (i < t.Count && t[i].Groups["sym"].Value == ")") { i++; return f; }
            while (true)
            {
                f.Args.Add(ParseNode(t, ref i));
                if (i >= t.Count) throw new FormatException();
                string sym = t[i++].Groups["sym"].Value;
                if (sym == ")") return f;
                if (sym != ",") throw new FormatException();
            }
        }

        /// <summary>Whether the expression refers to the cell, directly or inside a range.</summary>
        internal static bool References(Node node, int row, int col)
            => node != null && ((node.Kind == NodeKind.Cell || node.Kind == NodeKind.Range) && node.Range.Contains(row, col) || node.Args.Any(a => References(a, row, col)));

        /// <summary>The value of the cell's formula; null when it cannot be evaluated.</summary>
        internal static object Evaluate(Worksheet sheet, Cell cell)
        {
            try { return Eval(sheet, cell, cell.Expression); }
            catch (Exception) { return null; }
        }

        private static object Eval(Worksheet sheet, Cell cell, Node node)
        {
            switch (node.Kind)
            {
                case NodeKind.Number:
                case NodeKind.Text: return node.Value;
                case NodeKind.Cell: return Normalize(sheet[node.Range.Row, node.Range.Col]);
                case NodeKind.Range: return sheet.GetRangeData(node.Range);
                case NodeKind.Function:
                    if (node.Name.Equals("SUM", StringComparison.OrdinalIgnoreCase))
                        return node.Args.Sum(a => Values(Eval(sheet, cell, a)).Sum(v => TryNumber(v, out double d) ? d : 0d));
                    if (FormulaExtension.CustomFunctions.TryGetValue(node.Name, out var function))
                        return function(cell, node.Args.Select(a => Eval(sheet, cell, a)).ToArray());
                    return null;
                default: return null;
            }
        }

        private static IEnumerable<object> Values(object value) => value is object[,] array ? array.Cast<object>() : new[] { value };

        /// <summary>A cell's value as a formula sees it: null if empty, a double if numeric, else the data.</summary>
        private static object Normalize(object data) => data == null ? null : TryNumber(data, out double d) ? d : data;

        internal static bool TryNumber(object data, out double value)
        {
            value = 0;
            switch (data)
            {
                case null: return false;
                case string s: return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value);
                case bool _: return false;
                case IConvertible c when !(data is char) && !(data is DateTime):
                    value = c.ToDouble(CultureInfo.InvariantCulture); return true;
                default: return false;
            }
        }

        private static readonly Regex Reference = new Regex(@"(""[^""]*"")|(?<![A-Za-z0-9_.])(\$?)([A-Za-z]+)(\$?)(\d+)(?![A-Za-z0-9_(])");

        /// <summary>The formula with its relative references moved by the given rows and columns.</summary>
        internal static string Shift(string formula, int rows, int cols) => Reference.Replace(formula, m =>
        {
            if (m.Groups[1].Success) return m.Value;
            if (!Address.TryCell(m.Groups[3].Value + m.Groups[5].Value, out int r, out int c)) return m.Value;
            if (m.Groups[2].Value == "") c += cols;
            if (m.Groups[4].Value == "") r += rows;
            return m.Groups[2].Value + Address.ColumnName(c) + m.Groups[4].Value + (r + 1);
        });
    }
}
