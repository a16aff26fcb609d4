// Stand-in for ImageProcessor, which can't be had here: carries the Exif segments of a JPEG file over to another JPEG file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ImageProcessor
{
    /// <summary>
    /// Copies Exif data between JPEG files as raw APP1 segments, because libgdiplus (System.Drawing under Mono)
    /// neither accepts property items on a new bitmap nor writes them when it saves a JPEG.
    /// </summary>
    internal static class JpegExif
    {
        private const byte MarkerStart = 0xFF;
        private const byte StartOfImage = 0xD8;
        private const byte StartOfScan = 0xDA;
        private const byte App0 = 0xE0;
        private const byte App1 = 0xE1;
        private static readonly byte[] ExifHeader = Encoding.ASCII.GetBytes("Exif\0\0");

        /// <summary>The Exif APP1 segments (marker, length and data) found before the image data of a JPEG.</summary>
        public static List<byte[]> Segments(byte[] jpeg)
        {
            var segments = new List<byte[]>();
            if (jpeg.Length < 4 || jpeg[0] != MarkerStart || jpeg[1] != StartOfImage)
                return segments;

            int position = 2;
            while (position + 4 <= jpeg.Length && jpeg[position] == MarkerStart)
            {
                byte marker = jpeg[position + 1];
                if (marker == StartOfScan)
                    break;

                int length = (jpeg[position + 2] << 8) | jpeg[position + 3];
                int end = position + 2 + length;
                if (length < 2 || end > jpeg.Length)
                    break;

                if (marker == App1 && StartsWith(jpeg, position + 4, ExifHeader))
                {
                    var segment = new byte[end - position];
                    Array.Copy(jpeg, position, segment, 0, segment.Length);
                    segments.Add(segment);
                }
                position = end;
            }
            return segments;
        }

        /// <summary>The JPEG with the segments put in after its start (and after its JFIF APP0 segment, if it has one).</summary>
        public static byte[] Insert(byte[] jpeg, IList<byte[]> segments)
        {
            int insertAt = 2;
            if (jpeg.Length >= 6 && jpeg[2] == MarkerStart && jpeg[3] == App0)
                insertAt = 4 + ((jpeg[4] << 8) | jpeg[5]);

            using (var result = new MemoryStream())
            {
                result.Write(jpeg, 0, insertAt);
                foreach (byte[] segment in segments)
                    result.Write(segment, 0, segment.Length);
                result.Write(jpeg, insertAt, jpeg.Length - insertAt);
                return result.ToArray();
            }
        }

        private static bool StartsWith(byte[] bytes, int offset, byte[] prefix)
        {
            if (offset + prefix.Length > bytes.Length)
                return false;
            for (int i = 0; i < prefix.Length; i++)
            {
                if (bytes[offset + i] != prefix[i])
                    return false;
            }
            return true;
        }
    }
}
