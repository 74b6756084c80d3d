/*
 * Renders a metafile into a raster image file by loading it with System.Drawing and scaling it
 * through GetThumbnailImage. When no height is given, the height follows the source aspect ratio.
 * The output defaults to the source path with a .bmp extension. An existing output file is deleted
 * first unless the caller forbids it, in which case nothing is written.
 */
using System;
using System.IO;
using System.Drawing;

namespace ALVIMEX.IO
{
    public class ImageConverter
    {
        /// <summary>
        /// GetThumbnailImage requires an abort callback; this one returns false, so it never
        /// aborts.
        /// </summary>
        private static bool ThumbnailCallback()
        {
            return false;
        }

        public static bool EmfTopBmp(string emfPath, string rasterPath, int rasterWidth, int rasterHeight = 0, bool deleteExisting = true)
        {
            if (!System.IO.File.Exists(emfPath))
            {
                return false;
            }

            var outputPath = rasterPath;
            if (string.IsNullOrEmpty(rasterPath))
            {
                outputPath = System.IO.Path.ChangeExtension(emfPath, ".bmp");
            }
            if (System.IO.File.Exists(outputPath))
            {
                if(! deleteExisting)
                {
                    return false;
                }
                File.Delete(outputPath);
            }

            System.Drawing.Imaging.Metafile emf;
            using (var fs = new FileStream(emfPath, FileMode.Open, FileAccess.Read))
            {
                emf = new System.Drawing.Imaging.Metafile(fs);
            }

            if (emf == null)
            {
                return false;
            }

            var callb = new Image.GetThumbnailImageAbort(ThumbnailCallback);

            if (emf.Width == 0 || emf.Height == 0)
            {
                return false;
            }

            var ratio = (float)emf.Width / (float)emf.Height;

            if (ratio == 0)
            {
                return false;
            }
            Image img = null;
            // A height of 0 means it is derived from the ratio: a 400 by 200 metafile has ratio 2,
            // so a width of 300 gives a height of 150.
            if (rasterHeight == 0)
            {
                img = emf.GetThumbnailImage(rasterWidth, Convert.ToInt32(rasterWidth / ratio), callb, IntPtr.Zero);
            }
            else
            {
                img = emf.GetThumbnailImage(rasterWidth, rasterHeight, callb, IntPtr.Zero);
            }

            img.Save(outputPath, System.Drawing.Imaging.ImageFormat.Bmp);
            img.Dispose();
            emf.Dispose();
            return System.IO.File.Exists(outputPath);
        }
    }
}
