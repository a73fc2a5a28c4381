using System;

namespace RadioControl
{
    /// <summary>
    /// Options of a licence: Option1 refuses remote sessions, Option2 it expires, Option4 it carries data.
    /// </summary>
    [Flags]
    internal enum ConnectionOption
    {
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
    }
}
