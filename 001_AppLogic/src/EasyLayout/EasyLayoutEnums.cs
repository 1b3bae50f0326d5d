/*
 * Defines layout option enums for child sizing, grid constraints, alignments, layout type and
 * stacking direction; most are marked [Flags].
 */
using System;

namespace EasyLayout
{
    [Flags]
    public enum ChildrenSize
    {
        DoNothing = 0,
        SetPreferred = 1,
        SetMaxFromPreferred = 2,
        /// <summary>
        /// Under [Flags], 3 equals SetPreferred | SetMaxFromPreferred, so OR-ing those two values
        /// gives FitContainer.
        /// </summary>
        FitContainer = 3,
    }

    public enum GridConstraints
    {
        Flexible = 0,
        FixedColumnCount = 1,
        FixedRowCount = 2,
    }

    [Flags]
    public enum HorizontalAligns
    {
        Left = 0,
        Center = 1,
        Right = 2,
    }

    [Flags]
    public enum InnerAligns
    {
        Top = 0,
        Middle = 1,
        Bottom = 2,
    }

    [Flags]
    public enum LayoutTypes
    {
        Compact = 0,
        Grid = 1,
    }

    [Flags]
    public enum Stackings
    {
        Horizontal = 0,
        Vertical = 1,
    }
}
