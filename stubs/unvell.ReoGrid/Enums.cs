// Stand-in for ReoGrid's setting and style enums (unvell.ReoGrid): only the members this program names.
// Members that exist in ReoGrid keep their numeric values (Form28 casts raw numbers); the others are
// given free bits and the meaning their names and callers tell.
using System;

namespace unvell.ReoGrid
{
    [Flags]
    public enum WorkbookSettings : ulong
    {
        View_ShowSheetTabControl = 0x00010000L,
        View_ShowHorScroll = 0x00020000L,
        View_ShowVerScroll = 0x00040000L,
        View_ShowScrolls = View_ShowHorScroll | View_ShowVerScroll,
        // Not in ReoGrid; taken from their names.
        View_ShowFocusRectangle = 0x0100000000L,
        Interaction_AllowUndoRedo = 0x0200000000L,
        View_ShowHeaders = 0x0400000000L,
        View_AllowUserEditRowHeaderWidth = 0x0800000000L,
        View_AllowUserEditColumnHeaderHeight = 0x1000000000L,
        View_ShowScrollEndSpacing = 0x2000000000L,
        ReadOnly_FreezeEditFocus = 0x4000000000L,
        Edit_AlwaysShowCursor = 0x8000000000L,
    }

    [Flags]
    public enum WorksheetSettings : ulong
    {
        Edit_Readonly = 0x00000001L,
        Edit_AutoFormatCell = 0x00000002L,
        Edit_AutoExpandRowHeight = 0x00000008L,
        Edit_AllowAdjustRowHeight = 0x00000010L,
        Edit_AutoExpandColumnWidth = 0x00000020L,
        Edit_AllowAdjustColumnWidth = 0x00000040L,
        Edit_DragSelectionToMoveCells = 0x00000080L,
        Edit_DragSelectionToFillSerial = 0x00000100L,
        Behavior_MouseWheelToScroll = 0x00000800L,
        Behavior_MouseWheelToZoom = 0x00001000L,
        Behavior_AllowUserChangingPageBreaks = 0x00004000L,
        View_ShowColumnHeader = 0x00010000L,
        View_ShowRowHeader = 0x00020000L,
        View_ShowHeaders = View_ShowColumnHeader | View_ShowRowHeader,
        View_ShowGridLine = 0x00100000L,
        View_AllowShowOutlines = 0x00600000L,
        // Not in ReoGrid; taken from their names.
        View_ShowHorScroll = 0x0010000000000L,
        View_ShowVerScroll = 0x0020000000000L,
        Edit_AllowInsertColumn = 0x0040000000000L,
        Edit_AllowInsertRow = 0x0080000000000L,
        Edit_AllowDeleteColumn = 0x0100000000000L,
        Edit_ShowCursor = 0x0200000000000L,
        Edit_DisableHeaderSelection = 0x0400000000000L,
        View_WithoutFocusSelectionRangeStyle = 0x0800000000000L,
        Edit_Editable = 0x1000000000000L,
        Behavior_KeepSelectionInRange = 0x2000000000000L,
    }

    [Flags]
    public enum BorderPositions : short
    {
        Top = 0x1, Bottom = 0x2, Left = 0x4, Right = 0x8,
        InsideHorizontal = 0x10, InsideVertical = 0x20,
        All = Top | Bottom | Left | Right | InsideHorizontal | InsideVertical,
        // Not in ReoGrid; taken from their names.
        OutsideHorizontal = Top | Bottom,
        OutsideVertical = Left | Right,
        InsideOutside = All,
    }

    public enum BorderLineStyle : byte { None = 0, Solid = 1 }
    public enum ReoGridHorAlign { General, Left, Center, Right }
    public enum ReoGridVerAlign { General, Top, Middle, Bottom }
}
