using System.Drawing;

namespace RadioControl
{
    /// <summary>
    /// The button background images that the skins use. The images themselves are not in the
    /// project, so each is a blank placeholder.
    /// </summary>
    internal static class ImageResources
    {
        internal static Image blueSky => new Bitmap(1, 1);

        internal static Image greyGradient => new Bitmap(1, 1);
    }
}
