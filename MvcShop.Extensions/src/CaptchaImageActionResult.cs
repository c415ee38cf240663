/*
 * Draws a captcha as a PNG. It fills the background, draws six random lines in the text colour,
 * then draws each character of RandomWord in its own slot with a random vertical offset, and
 * writes the image to the response. RandomWord must be set before the result executes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Web.Mvc;

namespace MvcShop.Extensions
{
    /// <summary>
    /// 验证码图片: RandomWord drawn as a PNG over a few noise lines.
    /// </summary>
    public class CaptchaImageActionResult : ActionResult
    {
        public Color BackGroundColor { get; set; }
        public Color RandomTextColor { get; set; }
        public string RandomWord { get; set; }

        public override void ExecuteResult(ControllerContext context)
        {
            var random = new Random();
            // Each character gets 18 px, plus a 6 px margin on each side. A 4-letter word makes an
            // 84×32 image; an empty word gives a 12 px strip holding only lines.
            using (var bitmap = new Bitmap(RandomWord.Length * 18 + 12, 32))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel))
            using (var pen = new Pen(RandomTextColor))
            using (var brush = new SolidBrush(RandomTextColor))
            using (var stream = new MemoryStream())
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.Clear(BackGroundColor);
                for (var i = 0; i < 6; i++)
                {
                    graphics.DrawLine(pen, random.Next(bitmap.Width), random.Next(bitmap.Height), random.Next(bitmap.Width), random.Next(bitmap.Height));
                }
                for (var i = 0; i < RandomWord.Length; i++)
                {
                    // Character i starts at x = 6 + 18i, and Next(2, 10) gives a y of 2 to 9 px.
                    graphics.DrawString(RandomWord[i].ToString(), font, brush, 6 + i * 18, random.Next(2, 10));
                }
                bitmap.Save(stream, ImageFormat.Png);

                var response = context.HttpContext.Response;
                response.ContentType = "image/png";
                // No-store stops clients from reusing an earlier image, so every request draws a
                // new one.
                response.Cache.SetNoStore();
                response.BinaryWrite(stream.ToArray());
            }
        }
    }
}
