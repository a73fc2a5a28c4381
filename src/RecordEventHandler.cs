/*
 * Declares a handler type taking a sender and load-error event arguments.
 */
namespace RadioControl
{
    internal delegate void RecordEventHandler(object sender, LoadErrorEventArgs e);
}
