/*
 * Defines three priority levels, Low to High, with rising values.
 */
namespace RadioControl
{
    internal enum Priority
    {
        Low,
        Medium,
        High,
    }
}
