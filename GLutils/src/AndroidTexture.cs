/*
 * Decodes an image file into an Android Bitmap, copies its pixels into a packed int array stored
 * bottom row first, and records the size before recycling the bitmap.
 */
using System;
using System.IO;
using Android.Graphics;

namespace GLutils
{
    public enum TextureType
    {
        Rgba,
        Bgra
    }

    class Texture
    {
        public Texture()
        {
            TextureID = -1;
        }

        public int Width { get; set; }
        public int Height { get; set; }
        public int TextureID { get; set; }
        public int[] PngData { get; set; }

        /// <summary>
        /// Fixed at Bgra whatever the file held.
        /// </summary>
        public TextureType Type { get { return TextureType.Bgra; } }
        
        public bool LoadImage(FileInfo fileInfo)
        {
            bool success = false;
            try
            {
                Bitmap pic;
                using (BufferedStream stream = new BufferedStream(fileInfo.OpenRead()))
                {
                    pic = BitmapFactory.DecodeStream(stream);
                }
                int[] pixelData = new int[pic.Width * pic.Height];

                Width = pic.Width;
                Height = pic.Height;
                // Starting at the last row with a stride of -Width writes source row 0 to the end
                // of the array; for a 4×3 image, row 0 fills indices 8–11 and row 2 fills 0–3.
                pic.GetPixels(pixelData, pixelData.Length - Width, -Width, 0, 0, Width, Height);

                PngData = pixelData;

                success = true;
                pic.Recycle();
            }
            catch (Exception ex)
            {
                // Also reached when the file can't be decoded, since DecodeStream then returns
                // null and pic.Width throws.
                Console.WriteLine("Ошибка создания текстуры: " + ex.Message);
                success = false;
            }
            return success;
        }
    }
}
