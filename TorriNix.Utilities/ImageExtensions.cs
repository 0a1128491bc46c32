/*
 * Converts a WPF bitmap to a GDI+ icon. It encodes the bitmap as PNG in memory, reads it back as a
 * Bitmap and scales it to 16 by 16 pixels.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace TorriNix.Utilities
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Turns the image into a 16 by 16 pixel icon.
        /// </summary>
        public static Icon ToIcon16(this BitmapSource source)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(source));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                // Saving leaves the stream position at the end, so rewinding lets Bitmap read the
                // PNG from its first byte.
                stream.Position = 0;
                using (var image = new Bitmap(stream))
                using (var bitmap = new Bitmap(image, 16, 16))
                {
                    return Icon.FromHandle(bitmap.GetHicon());
                }
            }
        }
    }
}
