// Stand-in for ReoGrid's small types the program uses: SolidColor (unvell.ReoGrid.Graphics), the event
// argument classes (unvell.ReoGrid.Events), CellBody/DropdownListCell (unvell.ReoGrid.CellTypes),
// the number format (unvell.ReoGrid.DataFormat), and the namespaces that only appear in using lines.
using System;
using System.Collections.Generic;
using System.Linq;

namespace unvell.ReoGrid.Graphics
{
    public struct SolidColor
    {
        internal System.Drawing.Color Value;
        public static implicit operator SolidColor(System.Drawing.Color color) => new SolidColor { Value = color };
    }
}

namespace unvell.ReoGrid.Events
{
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; protected set; }
    }

    public class CellBeforeEditEventArgs : CellEventArgs
    {
        public CellBeforeEditEventArgs(Cell cell) : base(cell) { }
        public bool IsCancelled { get; set; }
    }

    public class CellMouseEventArgs : EventArgs
    {
        public CellMouseEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; }
    }

    public class BeforeRangeOperationEventArgs : EventArgs
    {
        public bool IsCancelled { get; set; }
    }
}

namespace unvell.ReoGrid.CellTypes
{
    /// <summary>A plain cell body; setting it on a cell removes a dropdown and keeps the data.</summary>
    public class CellBody
    {
        public CellBody() { }
    }

    /// <summary>A cell body that lets the user pick one of its candidates from a list.</summary>
    public class DropdownListCell : CellBody
    {
        internal readonly List<object> Candidates;

        public DropdownListCell(params object[] candidates) : this((IEnumerable<object>)candidates) { }
        public DropdownListCell(IEnumerable<object> candidates) { Candidates = (candidates ?? Enumerable.Empty<object>()).ToList(); }

        public event EventHandler SelectedItemChanged;

        internal void RaiseSelectedItemChanged() => SelectedItemChanged?.Invoke(this, null);
    }
}

namespace unvell.ReoGrid.DataFormat
{
    public enum CellDataFormatFlag { General = 0, Number = 1 }

    public class NumberDataFormatter
    {
        public class NumberFormatArgs
        {
            public short DecimalPlaces { get; set; } = 2;
            public bool UseSeparator { get; set; } = true;
            public NumberNegativeStyle NegativeStyle { get; set; } = NumberNegativeStyle.Minus;
        }

        public enum NumberNegativeStyle : byte { Default = 0, Minus = 0x1 }

        /// <summary>Text shown for data under a Number format: N decimals, separators if asked, minus sign.</summary>
        internal static string Format(object data, NumberFormatArgs args)
        {
            if (!Formula.Evaluator.TryNumber(data, out double d)) return data?.ToString() ?? string.Empty;
            string pattern = (args.UseSeparator ? "#,##0" : "0") + (args.DecimalPlaces > 0 ? "." + new string('0', args.DecimalPlaces) : "");
            return d.ToString(pattern, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

// Namespaces the program names only in using lines: they must exist, nothing in them is used.
namespace unvell.ReoGrid.Views { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Interaction { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Print { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Logs { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.IO { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.IO.OpenXML.Schema { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Editor { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Editor.Dialog { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Drawing.Shapes { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Data { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Core { internal static class NamespacePlaceholder { } }
namespace unvell.ReoGrid.Actions { internal static class NamespacePlaceholder { } }
namespace unvell.Common { internal static class NamespacePlaceholder { } }
