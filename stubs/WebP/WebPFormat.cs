// Stand-in for the WebP encoder (Noesis.Drawing.Imaging.WebP.WebPFormat): no encoder is served for
// net48 here, so Save refuses. Nothing in the program picks WebP: pictures go as JPEG or PNG.
using System;
using System.Drawing;

namespace Noesis.Drawing.Imaging.WebP
{
    public static class WebPFormat
    {
        public static byte[] Save(Bitmap bitmap)
        {
            throw new NotSupportedException("WebP encoding is not available");
        }
    }
}
