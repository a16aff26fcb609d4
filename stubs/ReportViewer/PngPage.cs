// Stand-in for Microsoft.Reporting.WebForms (ReportViewer), which can't be had here: draws lines of text as a PNG image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>Draws the lines in black on white, in a PNG just big enough to hold them.</summary>
    internal static class PngPage
    {
        private const int Margin = 20;

        public static byte[] Write(IList<string> lines)
        {
            string text = string.Join(Environment.NewLine, lines);

            using (var font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                SizeF textSize;
                using (var measure = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(measure))
                    textSize = graphics.MeasureString(text, font);

                int width = (int)Math.Ceiling(textSize.Width) + 2 * Margin;
                int height = (int)Math.Ceiling(textSize.Height) + 2 * Margin;

                using (var bitmap = new Bitmap(width, height))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.Clear(Color.White);
                        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                        graphics.DrawString(text, font, Brushes.Black, Margin, Margin);
                    }

                    using (var png = new MemoryStream())
                    {
                        bitmap.Save(png, ImageFormat.Png);
                        return png.ToArray();
                    }
                }
            }
        }
    }
}
