// Stands in for the LicenseSpring licensing library, which NuGet does not serve. The program only
// imports its namespace and asks it nothing; this stand-in offers no licence, so anything that
// would ask it is refused.
namespace LicenseSpring
{
    internal static class LicenseServer
    {
    }
}
