namespace RadioControl
{
    /// <summary>
    /// FilterForm makes one when it loads and calls nothing on it.
    /// </summary>
    internal class LayoutHelper
    {
    }
}
