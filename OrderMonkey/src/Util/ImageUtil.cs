using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Util {
    /// <summary>
    /// Utility class for images
    /// </summary>
    public static class ImageUtil {

        public const string RESIZED_IMG_TYPE = "BMP";

        /// <summary>
        /// Gets image from company info
        /// </summary>
        /// <param name="logoInfo">Company info with logo data</param>
        /// <returns>returns an image or null if company info has no data</returns>
        public static System.Drawing.Image GetImage(CompanyInfo logoInfo) {
            return ImageUtil.GetImage(logoInfo.LogoBin);
        }

        /// <summary>
        /// Gets an image from binary data
        /// </summary>
        /// <param name="data">binary data containing image</param>
        /// <returns>returns an image or null if the data holds no readable image</returns>
        public static System.Drawing.Image GetImage(byte[] data) {
            System.Drawing.Image image = null;
            try {
                // A null array makes the MemoryStream constructor throw, which the catch below
                // also turns into a null result. The stream stays open: the image reads from it
                // for as long as it lives.
                image = System.Drawing.Image.FromStream(new MemoryStream(data));
            } catch {
                image = null;
            }

            return image;
        }

        /// <summary>
        /// Resizes an image
        /// Used for thumbnails :)
        /// </summary>
        /// <param name="image">Image to resize</param>
        /// <param name="width">width of image</param>
        /// <param name="height">height of image</param>
        /// <returns>bitmap of the resized image</returns>
        public static Bitmap ResizeImage(System.Drawing.Image image, int width, int height) {
            // The caller owns the returned bitmap and must dispose it.
            var resized = new Bitmap(width, height);
            // Copies the source DPI so the new bitmap is not given the default resolution.
            resized.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(resized)) {
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                // Stretches to exactly width by height, so the aspect ratio is not kept here.
                graphics.DrawImage(image, 0, 0, resized.Width, resized.Height);
            }
            return resized;
        }

        /// <summary>
        /// Resizes an image. keeps resolution and aspect ratio
        /// </summary>
        /// <param name="image">Image to resize</param>
        /// <param name="maxWidth">width of image</param>
        /// <param name="maxHeight">height of image</param>
        /// <returns>bitmap of the resized image</returns>
        public static Bitmap ResizeImageToScale(System.Drawing.Image image, int maxWidth, int maxHeight) {
            var width = image.Width;
            var height = image.Height;

            // Images that already fit keep their size but are still copied into a new bitmap.
            if (width > maxWidth || height > maxHeight) {
                var tooWide = (float)width / (float)maxWidth;
                var tooTall = (float)height / (float)maxHeight;

                float ratio = 1.0f;
                // The larger overshoot decides the scale, so both sides end up within bounds. For
                // example, 800x600 into 400x400 gives tooWide 2 and tooTall 1.5, so the ratio is
                // 0.5 and the result is 400x300.
                if (tooWide > tooTall) {
                    ratio = 1.0f / tooWide;
                } else {
                    ratio = 1.0f / tooTall;
                }

                // The cast truncates, so sides can come out one pixel under the exact scaled
                // value.
                width = (int)(width * ratio);
                height = (int)(height * ratio);
            }

            return ResizeImage(image, width, height);
        }

        /// <summary>
        /// Gets byte array from filename
        /// </summary>
        /// <param name="filename">path to image</param>
        /// <returns>byte array with the image</returns>
        public static byte[] GetByteArray(String filename) {
            return System.IO.File.ReadAllBytes(filename);
        }
    }
}
