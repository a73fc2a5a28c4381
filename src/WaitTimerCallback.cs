/*
 * Declares a callback delegate that receives an IntPtr and an int.
 */
namespace RadioControl
{
    using System;
    
    internal delegate void WaitTimerCallback(IntPtr lpParameter, int TimerOrWaitFired);
}
