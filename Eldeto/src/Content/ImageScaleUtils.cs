/*
 * Decodes bitmaps from resources or files using a sample size, so large images are not loaded at
 * full resolution. Each scaled decode first reads only the image bounds. It then picks a sample
 * size from the ratio of the source size to the wanted size and decodes again with that size. The
 * resource path can also fill in a missing dimension from the aspect ratio. When asked to crop, it
 * scales the image to cover the target and cuts out the centre, recycling the intermediate
 * bitmaps.
 */
using System;
using Eldeto.Fragments;
using DraneNiaNetwork;
using Android.Content.Res;
using Android.Graphics;
using System.IO;

namespace Eldeto.Content
{
    public static class ImageScaleUtils
    {

        public static Bitmap errorImage;

        #region Load image with scale from resources
        /// <summary>
        /// Returns 1 when the image already fits in both dimensions.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            int height = options.OutHeight;
            int width = options.OutWidth;
            int inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {
                if (width > height)
                {
                    // A landscape source uses the height ratio and any other source uses the width
                    // ratio, so the shorter side decides. Example: 2000×1000 requested at 500×500
                    // gives round(1000/500) = 2.
                    inSampleSize = (int)Math.Round((float)height / (float)reqHeight);
                }
                else
                {
                    inSampleSize = (int)Math.Round((float)width / (float)reqWidth);
                }
            }

            return inSampleSize;
        }

        public static Bitmap DecodeResourceWithScale(Resources res, int idResource, int preferedImageSizeH, int preferedImageSizeW, bool isCrop)
        {
            int orgWidth = preferedImageSizeW;
            int orgHeight = preferedImageSizeH;

            BitmapFactory.Options options = new BitmapFactory.Options();
            // This bounds-only pass fills OutWidth and OutHeight without allocating pixels.
            options.InJustDecodeBounds = true;
            
            BitmapFactory.DecodeResource(res, idResource, options);

            BitmapFactory.Options sampledOptions = new BitmapFactory.Options();

            // When a width is requested without cropping and the image is narrower than that, it is
            // decoded at full size with no sampling.
            if (orgWidth != 0 && !isCrop && (options.OutWidth < preferedImageSizeW))
            {
                BitmapFactory.Options fullSizeOptions = new BitmapFactory.Options();
                fullSizeOptions.InPurgeable = true;
                return BitmapFactory.DecodeResource(res, idResource, fullSizeOptions);
            }

            // A zero dimension is derived from the source aspect ratio. Example: an 800×600 source
            // with height 300 and width 0 gives orgWidth = 800 × 300/600 = 400.
            if (orgWidth == 0)
                orgWidth = (int)((double)options.OutWidth * ((double)preferedImageSizeH / (double)options.OutHeight));
            if (orgHeight == 0)
                orgHeight = (int)((double)options.OutHeight * ((double)preferedImageSizeW / (double)options.OutWidth));
            
            // Example: an 800×600 source aimed at 400×300 gives ratios of 2 and 2, so every second
            // pixel is kept.
            sampledOptions.InSampleSize = ComputeInSampleSize(options, orgWidth, orgHeight, false);            

            sampledOptions.InPurgeable = true;

            var bitmap1 = BitmapFactory.DecodeResource(res, idResource, sampledOptions);

            if (!isCrop)
                return bitmap1;

            // After decoding, these options hold the real size of the sampled bitmap, which can
            // differ from the target.
            float imageWidth = sampledOptions.OutWidth;
            float imageHeight = sampledOptions.OutHeight;

            float requiredWidth = orgWidth;
            float requiredHeight = orgHeight;

            float imageRatio = imageWidth / imageHeight;
            float requireRatio = requiredWidth / requiredHeight;

            bool isDeleteSourceBitmap = false;

            Bitmap bitmap2 = bitmap1;

            // The image is scaled so that one side matches the target and the other side overflows
            // it. A taller image is matched by width and a wider one by height.
            if (imageRatio < requireRatio)
            {
                bitmap2 = GetScaledBitmap(bitmap1, (int)requiredWidth, (int)(imageHeight * (requiredWidth / imageWidth)));
                isDeleteSourceBitmap = true;
            }
            else if (imageRatio > requireRatio)
            {
                bitmap2 = GetScaledBitmap(bitmap1, (int)(imageWidth * (requiredHeight / imageHeight)), (int)requiredHeight);
                isDeleteSourceBitmap = true;
            }

            int width = bitmap2.Width;
            int height = bitmap2.Height;

            Bitmap bitmap3 = bitmap2;

            // The overflowing side is cut around its centre. Example: a 400×400 bitmap aimed at
            // 400×200 has y = (400−200)/2 = 100, so rows 100 to 299 are kept.
            if (width > orgWidth)
            {
                int x = (width - orgWidth) / 2;
                bitmap3 = Bitmap.CreateBitmap(bitmap2, x, 0, orgWidth, orgHeight);
                bitmap2.Recycle();
            }
            else if (height > orgHeight)
            {
                int y = (height - orgHeight) / 2;
                bitmap3 = Bitmap.CreateBitmap(bitmap2, 0, y, orgWidth, orgHeight);
                bitmap2.Recycle();
            }

            // bitmap1 is recycled only when a scaled copy replaced it; otherwise it is the same
            // object as bitmap2, which was already recycled by the crop or is being returned.
            if (isDeleteSourceBitmap)
                bitmap1.Recycle();

            
            bitmap1 = null;
            bitmap2 = null;
            
            return bitmap3;
        }
        #endregion

        #region Load image with scale from file
        /// <summary>
        /// Uses both requested sizes as given, with no aspect-ratio fill-in and no crop. Any
        /// exception during decoding yields null.
        /// </summary>
        public static Bitmap DecodeFileWithScale(FileInfo imageFile, int preferedImageSizeH, int preferedImageSizeW)
        {
            try
            {
                int orgWidth = preferedImageSizeW;
                int orgHeight = preferedImageSizeH;

                var options = new BitmapFactory.Options();
                options.InJustDecodeBounds = true;
                BitmapFactory.DecodeFile(imageFile.FullName, options);
                
                var sampledOptions = new BitmapFactory.Options();
                sampledOptions.InSampleSize = ComputeInSampleSize(options, orgWidth, orgHeight, false);
                sampledOptions.InPurgeable = true;

                var bitmap = BitmapFactory.DecodeFile(imageFile.FullName, sampledOptions);

                                
                return bitmap;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns a decoder sample size for shrinking the bounds in options toward
        /// dstWidth×dstHeight, either as a power of two or as a rounded ratio.
        /// </summary>
        public static int ComputeInSampleSize(BitmapFactory.Options options, int dstWidth, int dstHeight, bool powerOf2)
        {
            int inSampleSize = 1;
            int height = options.OutHeight;
            int width = options.OutWidth;
            if (powerOf2)
            {
                int reqWidth = width;
                int reqHeight = height;
                while (true)
                {
                    // Halving stops before either side would drop below the target. Example:
                    // 1600×1200 toward 300×300 passes through 800×600 and 400×300, then stops
                    // because 200 < 300, giving 4.
                    if (reqWidth / 2 < dstWidth || reqHeight / 2 < dstHeight)
                        break;
                    reqWidth /= 2;
                    reqHeight /= 2;
                    inSampleSize *= 2;
                }
            }
            else
            {
                int heightRatio = (int)Math.Round((float)height / (float)dstHeight);
                int widthRatio = (int)Math.Round((float)width / (float)dstWidth);
                // The smaller rounded ratio is used so that neither side is shrunk by more than
                // the other needs. Example: 1600×1200 toward 400×400 gives height 3 and width 4,
                // so the result is 3.
                inSampleSize = heightRatio < widthRatio ? heightRatio : widthRatio;
            }
            return inSampleSize;
        }


        /// <summary>
        /// Scales x and y independently, so the aspect ratio can change; filtering is off. The
        /// source bitmap is left for the caller to recycle.
        /// </summary>
        public static Bitmap GetScaledBitmap(Bitmap bitmap, int newWidth, int newHeight)
        {
            var orgWidth = bitmap.Width;
            var orgHeight = bitmap.Height;
            var scaleWidth = ((float)newWidth) / orgWidth;
            var scaleHeight = ((float)newHeight) / orgHeight;
            var matrix = new Matrix();

            matrix.PostScale(scaleWidth, scaleHeight);

            var scaledBitmap = Bitmap.CreateBitmap(bitmap, 0, 0, orgWidth, orgHeight, matrix, false);
            return scaledBitmap;
        }


        #endregion



        /// <summary>
        /// Decodes at full size, with no sampling, and returns null on any exception;
        /// ImageCacheManager uses it for its file-cache hits.
        /// </summary>
        public static Bitmap DecodeFile(FileInfo imageFile)
        {
            try
            {
                var options = new BitmapFactory.Options();
                options.InPurgeable = true;
                return BitmapFactory.DecodeFile(imageFile.FullName, options);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
