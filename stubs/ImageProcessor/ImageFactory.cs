// Stand-in for ImageProcessor, which can't be had here: loads an image, resizes it and saves it in its own format with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ImageProcessor
{
    /// <summary>Loads an image from a stream, resizes it, and saves it in the format it was loaded in.</summary>
    public class ImageFactory : IDisposable
    {
        private const int DefaultQuality = 90;

        private MemoryStream _source;
        private Image _image;
        private ImageFormat _format;
        private int _quality = DefaultQuality;

        /// <param name="preserveExifData">Not kept: the project asks for no Exif data (false).</param>
        public ImageFactory(bool preserveExifData)
        {
        }

        /// <summary>Loads the image in the stream, replacing any image loaded before.</summary>
        public ImageFactory Load(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            byte[] bytes;
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                bytes = copy.ToArray();
            }

            // GDI+ reads from the stream for as long as the image lives, so it gets one of its own.
            var source = new MemoryStream(bytes, false);
            Image image = Image.FromStream(source);

            ReleaseImage();
            _source = source;
            _image = image;
            _format = image.RawFormat;
            return this;
        }

        /// <summary>Resizes to the given size.</summary>
        public ImageFactory Resize(Size size)
        {
            Image image = LoadedImage();
            if (size.Width <= 0 || size.Height <= 0)
                throw new ArgumentOutOfRangeException("size", "Give a positive width and height.");

            int width = size.Width;
            int height = size.Height;

            var resized = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                resized.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (Graphics graphics = Graphics.FromImage(resized))
            using (var attributes = new ImageAttributes())
            {
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;

                // Mirrors the edge pixels outward so the border is not blended with transparency.
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                graphics.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }

            image.Dispose();
            _image = resized;
            return this;
        }

        /// <summary>Sets the quality, 0 to 100, that a JPEG is saved with.</summary>
        public ImageFactory Quality(int percentage)
        {
            if (percentage < 0 || percentage > 100)
                throw new ArgumentOutOfRangeException("percentage", "The quality must be from 0 to 100.");

            _quality = percentage;
            return this;
        }

        /// <summary>Saves the image to the stream in the format it was loaded in; a format GDI+ can't write is saved as PNG.</summary>
        public ImageFactory Save(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            Image image = LoadedImage();

            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo encoder = encoders.FirstOrDefault(c => c.FormatID == _format.Guid)
                ?? encoders.First(c => c.FormatID == ImageFormat.Png.Guid);

            if (encoder.FormatID == ImageFormat.Jpeg.Guid)
                SaveJpeg(image, encoder, stream);
            else
                image.Save(stream, encoder, null);
            return this;
        }

        public void Dispose()
        {
            ReleaseImage();
        }

        private void SaveJpeg(Image image, ImageCodecInfo encoder, Stream stream)
        {
            using (var parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)_quality);
                image.Save(stream, encoder, parameters);
            }
        }

        private Image LoadedImage()
        {
            if (_image == null)
                throw new InvalidOperationException("No image has been loaded.");
            return _image;
        }

        private void ReleaseImage()
        {
            if (_image != null)
                _image.Dispose();
            if (_source != null)
                _source.Dispose();
            _image = null;
            _source = null;
            _format = null;
        }
    }
}
