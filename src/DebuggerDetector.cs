using System.Diagnostics;

namespace RadioControl
{
    internal static class DebuggerDetector
    {
        internal static bool DetectDebugger() => Debugger.IsAttached;
    }
}
