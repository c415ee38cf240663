/*
 * Scales a bitmap into a width × height box by the smaller of the two ratios, so the proportions
 * are kept and neither side exceeds the box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MvcShop.Extensions
{
    public static class CreateThumbnail
    {
        /// <summary>
        /// 缩略图: the image scaled to fit in width × height, keeping its proportions.
        /// </summary>
        public static Bitmap CreateThumbnails(Bitmap source, int width, int height)
        {
            // Fitting 800×600 into 200×200 gives ratios 0.25 and 0.333, so the scale is 0.25 and
            // the result is 200×150. A source smaller than the box gets a scale above 1 and is
            // enlarged.
            var scale = Math.Min((double)width / source.Width, (double)height / source.Height);
            // Each side is at least 1 px, because a Bitmap cannot have a zero size. The caller
            // owns the returned bitmap.
            var thumbnail = new Bitmap(Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
            using (var graphics = Graphics.FromImage(thumbnail))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(source, 0, 0, thumbnail.Width, thumbnail.Height);
            }
            return thumbnail;
        }
    }
}
