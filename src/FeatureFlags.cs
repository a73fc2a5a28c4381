using System;

namespace RadioControl
{
    /// <summary>
    /// The checks and limits a licence turns on, one bit each.
    /// </summary>
    [Flags]
    internal enum FeatureFlags : uint
    {
        Bit0 = 1u << 0, Bit1 = 1u << 1, Bit2 = 1u << 2, Bit3 = 1u << 3, Bit4 = 1u << 4, Bit5 = 1u << 5,
        Bit6 = 1u << 6, Bit7 = 1u << 7, Bit8 = 1u << 8, Bit9 = 1u << 9, Bit10 = 1u << 10, Bit11 = 1u << 11,
        Bit12 = 1u << 12, Bit13 = 1u << 13, Bit14 = 1u << 14, Bit15 = 1u << 15, Bit16 = 1u << 16, Bit17 = 1u << 17,
        Bit18 = 1u << 18, Bit19 = 1u << 19, Bit20 = 1u << 20, Bit21 = 1u << 21, Bit22 = 1u << 22, Bit23 = 1u << 23,
        Bit24 = 1u << 24, Bit25 = 1u << 25, Bit26 = 1u << 26, Bit27 = 1u << 27, Bit28 = 1u << 28, Bit29 = 1u << 29,
        Bit30 = 1u << 30, Bit31 = 1u << 31,
        /// <summary>The design-time and run-time permits.</summary>
        Bits1And2 = Bit1 | Bit2,
        /// <summary>The limits that have a stored count beside them: Ceiling, Span, Offset and Limit.</summary>
        MaskA = Bit9 | Bit10 | Bit11 | Bit15,
        /// <summary>The checks that read the counter after its update: Ceiling, Span, Offset and the counter's own limit.</summary>
        MaskB = Bit9 | Bit10 | Bit11 | Bit18,
    }
}
