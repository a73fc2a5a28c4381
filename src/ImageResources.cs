using System.Drawing;

namespace RadioControl
{
    /// <summary>
    /// The skins' background images, whose resource is not in the project: blank placeholders.
    /// </summary>
    internal static class ImageResources
    {
        public static Bitmap blueSky => new Bitmap(1, 1);

        public static Bitmap greyGradient => new Bitmap(1, 1);
    }
}
