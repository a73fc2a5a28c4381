/*
 * Wraps the Win32 LockWindowUpdate call as Control extensions. The suspend methods lock drawing
 * for the control's window, and the resume methods pass a zero handle to unlock it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
    public static class WindowUpdateExtensions
    {
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWnd);
        public static void SuspendRedraw(this Control control) => LockWindowUpdate(control.Handle);
        public static void ResumeRedraw(this Control control) => LockWindowUpdate(IntPtr.Zero);
        public static void SuspendRedrawChecked(this Control control) => LockWindowUpdate(control.Handle);
        public static void ResumeRedrawQuiet(this Control control) => LockWindowUpdate(IntPtr.Zero);
    }
}
