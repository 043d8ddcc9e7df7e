/*
 * Resizes an image to a square bitmap, encodes it as PNG, and builds an icon from a header
 * followed by those PNG bytes. The static header array is shared, and each call overwrites its
 * size, length and offset bytes.
 */
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace IconTranslation
{
    public static class HelperIcon
    {
        private static readonly byte[] pngIconHeader = {
        0x00, 0x00, 0x01, 0x00, 0x01, 0x00, 0x00,
        0x00, 0x00, 0x00, 0x01, 0x00, 0x18, 0x00, 0x00,
        0x00, 0x00, 0x00, 0x00,
        0x00, 0x00, 0x00,
    };

        public static Icon PngIconFromImage(Image img, int size = 48)
        {
            using (Bitmap bmp = new Bitmap(img, new Size(size, size)))
            {
                byte[] pngData;
                using (MemoryStream pngStream = new MemoryStream())
                {
                    bmp.Save(pngStream, ImageFormat.Png);

                    pngStream.Position = 0;

                    pngData = pngStream.ToArray();
                }


                using (MemoryStream iconStream = new MemoryStream())
                {
                    // Each dimension has only one byte, so sizes of 256 and above are written as
                    // 0.
                    if (size >= 256) size = 0;
                    pngIconHeader[6] = (byte)size;
                    pngIconHeader[7] = (byte)size;
                    // Stores the PNG length as four little-endian bytes, so a 5000-byte PNG gives
                    // 136, 19, 0, 0.
                    pngIconHeader[14] = (byte)(pngData.Length % 256);
                    pngIconHeader[15] = (byte)(pngData.Length / 256);
                    pngIconHeader[16] = (byte)(pngData.Length >> 16);
                    pngIconHeader[17] = (byte)(pngData.Length >> 24);
                    // The PNG bytes are written directly after the header, so the header length is
                    // their offset.
                    pngIconHeader[18] = (byte)(pngIconHeader.Length);

                    iconStream.Write(pngIconHeader, 0, pngIconHeader.Length);
                    iconStream.Write(pngData, 0, pngData.Length);
                    // Rewinds the stream so the Icon constructor reads from the start of the
                    // header.
                    iconStream.Position = 0;
                    return (new Icon(iconStream));
                }
            }
        }

    }
}
