using System.Drawing;

namespace AlteLix.FlyView
{
    /// <summary>
    ///   The bar's images; the art is missing, so icon_16x16 is a blank placeholder
    /// </summary>
    internal static class Icons
    {
        internal static readonly Bitmap icon_16x16 = new Bitmap(16, 16);
    }
}
