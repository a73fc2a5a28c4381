using System;

namespace RadioControl
{
    /// <summary>
    /// Which parts of the calling assembly's name are compared: Bit0 name, Bit1..Bit4 the version
    /// parts, Bit6 the public key token.
    /// </summary>
    [Flags]
    internal enum StatusFlags
    {
        Bit0 = 1 << 0, Bit1 = 1 << 1, Bit2 = 1 << 2, Bit3 = 1 << 3, Bit4 = 1 << 4, Bit6 = 1 << 6,
    }
}
