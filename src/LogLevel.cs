/*
 * Defines three log severities; Info is zero, the default value.
 */
namespace RadioControl
{
    public enum LogLevel
    {
        Info,
        Warning,
        Error,
    }
}
