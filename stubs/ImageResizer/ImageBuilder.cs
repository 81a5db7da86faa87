// Stand-in for ImageResizer (not served here): resizes an image file into a box, keeping its proportions, with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ImageResizer
{
    public class ResizeSettings
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public string Format { get; set; }
    }

    public class ImageBuilder
    {
        private static readonly ImageBuilder _current = new ImageBuilder();

        public static ImageBuilder Current
        {
            get { return _current; }
        }

        public void Build(string source, string dest, ResizeSettings settings)
        {
            using (var image = Image.FromFile(source))
            {
                // Scales to fit inside the box and may enlarge the image, while ImageResizer by
                // default never upscales.
                var scale = Math.Min(settings.Width > 0 ? (double)settings.Width / image.Width : double.MaxValue,
                                     settings.Height > 0 ? (double)settings.Height / image.Height : double.MaxValue);
                if (scale == double.MaxValue)
                {
                    scale = 1;
                }
                var width = Math.Max(1, (int)Math.Round(image.Width * scale));
                var height = Math.Max(1, (int)Math.Round(image.Height * scale));
                using (var bitmap = new Bitmap(width, height))
                {
                    using (var graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.DrawImage(image, 0, 0, width, height);
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    bitmap.Save(dest, ImageFormatOf(settings.Format, image.RawFormat));
                }
            }
        }

        private static ImageFormat ImageFormatOf(string format, ImageFormat sourceFormat)
        {
            switch ((format ?? "").ToLowerInvariant())
            {
                case "png": return ImageFormat.Png;
                case "jpg":
                case "jpeg": return ImageFormat.Jpeg;
                case "gif": return ImageFormat.Gif;
                default: return sourceFormat;
            }
        }
    }
}
