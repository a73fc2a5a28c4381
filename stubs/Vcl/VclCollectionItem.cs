// Stand-in for Vcl.VclCollectionItem (Mitov, not served by NuGet): only what the project calls.
namespace Vcl
{
    public class VclCollectionItem
    {
        public VclBinaryData InternalData { get; set; }
    }
}
