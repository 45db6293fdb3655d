/*
 * Loads an image file through System.Drawing, converts its pixels to tightly packed RGBA bytes,
 * and uploads them as an OpenGL ES 2D texture whose name is exposed through Id. LoadImage does the
 * decoding and byte reordering, then hands the buffer to CreateTextureWithData, which issues GL
 * calls and so needs a current GL context on the calling thread.
 */
#region Using directives

using System;
using System.IO;

using OpenTK.Graphics;
using OpenTK.Graphics.ES20;
using Java.Nio;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

#endregion

namespace GLutils
{
	/// <summary>
	/// Texture.
	/// </summary>
	public class Texture
	{
		#region Private Properties
		
		volatile bool initialized = false;
			
		#endregion

        #region Public Methods

        public void LoadImage(FileInfo sourceFile)
        {
            using (Image sourceImage = Image.FromFile(sourceFile.FullName))
            using (Bitmap image = new Bitmap(sourceImage))
            {
                // Four bytes per pixel with no row padding, the layout TexImage2D reads for Rgba
                // with UnsignedByte.
                byte[] textureData = new byte[image.Width * image.Height * 4];

                // Locking as Format32bppArgb yields bytes in memory order B, G, R, A on
                // little-endian machines, and the loop below rearranges each group to R, G, B, A.
                BitmapData bmpData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height),
                                                      ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                byte[] rgbaPixels = new byte[4];
                IntPtr ptr = bmpData.Scan0;
                var bytes = bmpData.Stride * image.Height;
                var rgbValues = new byte[bytes];
                Marshal.Copy(ptr, rgbValues, 0, bytes);
                // The loop stops at whichever buffer runs out first; when Stride equals Width*4
                // the two buffers are the same size.
                for (int i = 0, j = 0; i < textureData.Length && j < rgbValues.Length; j += 4)
                {
                    rgbaPixels[0] = rgbValues[j + 3];
                    rgbaPixels[1] = rgbValues[j + 2];
                    rgbaPixels[2] = rgbValues[j + 1];
                    rgbaPixels[3] = rgbValues[j];

                    textureData[i++] = rgbaPixels[1];
                    textureData[i++] = rgbaPixels[2];
                    textureData[i++] = rgbaPixels[3];
                    textureData[i++] = rgbaPixels[0];
                }

                // The pixels were already copied into textureData, so unlocking after the upload
                // only releases the bitmap lock.
                CreateTextureWithData(image.Width, image.Height, textureData);
                image.UnlockBits(bmpData);
            }
            initialized = true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Generates one texture name, binds it to unit 0, and sets repeat wrapping and linear
        /// filtering without mipmaps. It then uploads data as level 0, and the texture is still
        /// bound when the method returns.
        /// </summary>
        private void CreateTextureWithData(int width, int height, byte[] data)
        {
            TextureUnit texUnit = TextureUnit.Texture0;
            int[] texname = new int[1];
            GL.GenTextures(1, texname);
            GL.ActiveTexture(texUnit);
            GL.BindTexture(TextureTarget.Texture2D, texname[0]);
            GL.TexParameter(TextureTarget.Texture2D, All.TextureWrapS, (int)All.Repeat);
            GL.TexParameter(TextureTarget.Texture2D, All.TextureWrapT, (int)All.Repeat);
            GL.TexParameter(TextureTarget.Texture2D, All.TextureMagFilter, (int)All.Linear);
            GL.TexParameter(TextureTarget.Texture2D, All.TextureMinFilter, (int)All.Linear);

            var bytesPtr = BufferUtils.AllocateBufferBytes(data.Length);
            bytesPtr.Put(data);
            // Put moves the buffer's position to its end, so resetting it to 0 makes the upload
            // start at the first pixel.
            bytesPtr.Position(0);
            GL.TexImage2D(TextureTarget.Texture2D, 
                          0, 
                          (int)All.Rgba, 
                          width, 
                          height, 
                          0, 
                          All.Rgba, 
                          All.UnsignedByte, 
                          bytesPtr);

            Id = (uint)texname[0];
        }

        /// <summary>
        /// GL texture name set by CreateTextureWithData; it is 0 until LoadImage has uploaded an
        /// image.
        /// </summary>
        public uint Id { get; private set; }
	}

    #endregion
}
