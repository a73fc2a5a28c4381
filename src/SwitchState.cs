/*
 * Defines a two-state switch; Off is zero, so it is the default.
 */
namespace RadioControl
{
    internal enum SwitchState
    {
        Off,
        On,
    }
}
