/*
 * Rasterizes an enhanced metafile into an image file. The output path defaults to the input path
 * with a .bmp extension, and an existing output is either deleted or makes the call fail,
 * depending on deleteExisting. The metafile is then scaled with GetThumbnailImage and saved, and
 * the method returns true only when the output file exists afterwards; ThumbnailCallback is the
 * abort delegate that call requires and never aborts.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;


namespace ALVIMEX.IO
{
    public class ImageConverter
    {
        private static bool ThumbnailCallback()
        {
            return false;
        }

        public static bool EmfTopBmp(string emfPath, string rasterPath, int rasterWidth, int rasterHeight = 0, bool deleteExisting = true)
        {
            if (!System.IO.File.Exists(emfPath))
                return false;

            // Sans chemin de sortie, le bmp prend le chemin de l'emf
            string rasterFile = rasterPath;
            if (string.IsNullOrEmpty(rasterPath))
            {
                rasterFile = System.IO.Path.ChangeExtension(emfPath, ".bmp");
            }

            if (System.IO.File.Exists(rasterFile))
            {
                if (!deleteExisting)
                    return false;

                System.IO.File.Delete(rasterFile);
            }

            Metafile mf;
            using (FileStream fs = new FileStream(emfPath, FileMode.Open, FileAccess.Read))
                mf = new Metafile(fs);

            if (mf == null)
                return false;

            Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);

            if (mf.Width == 0 || mf.Height == 0)
                return false;

            float vSD = (float)mf.Width / (float)mf.Height;

            if (vSD == 0)
                return false;

            Image image = null;
            // A height of 0 keeps the aspect ratio: a 400x200 metafile with width 100 gives a
            // ratio of 2 and a height of 50.
            if (rasterHeight == 0)
                image = mf.GetThumbnailImage(rasterWidth, Convert.ToInt32(rasterWidth / vSD), myCallback, IntPtr.Zero);
            else
                image = mf.GetThumbnailImage(rasterWidth, rasterHeight, myCallback, IntPtr.Zero);

            image.Save(rasterFile, ImageFormat.Bmp);
            image.Dispose();
            mf.Dispose();

            return System.IO.File.Exists(rasterFile);
        }
    }
}
