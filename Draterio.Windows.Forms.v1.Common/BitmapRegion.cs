using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Draterio.Windows.Forms.v1.Common
{
	/// <summary>
	/// Builds a Region covering the pixels selected by a colour key, as horizontal runs one pixel
	/// high.
	/// </summary>
	internal sealed class BitmapRegion
	{
		///<summary>
		///Create a region from a Bitmap. Areas to be opaque in the region are setup
		///according with the specified transparency key and transparency mode.
		///</summary>
		///<param name="bitmap">The bitmap which areas are used to create the region.
		///</param>
		///<param name="transparencyKey">Color of pixels making by that color invisible 
		///into the control.
		///</param>
		///<param name="mode">Mode used to evaluate transparency key.
		///</param>
		public static Region ConvertBitmapToRegion(Bitmap bitmap, Color transparencyKey, TransparencyMode mode)
		{
			if (bitmap == null)
				throw new ArgumentNullException("Bitmap", "Bitmap cannot be null!");

			GraphicsPath graphicsPath = new GraphicsPath();

			// When true, only pixels equal to the key are kept. When false, every pixel except the
			// key colour is kept. The XOR tests below encode this.
			bool transparencyKeyIsDifferentFromTransparentColor = mode == TransparencyMode.ColorKeyOpaque;

			GraphicsUnit pixelUnit = GraphicsUnit.Pixel;
			RectangleF imageRectangle = bitmap.GetBounds(ref pixelUnit);
			Rectangle rect = new Rectangle((int)imageRectangle.Left, (int)imageRectangle.Top, (int)imageRectangle.Width, (int)imageRectangle.Height);

			unsafe
			{
				// Packed as 0xAARRGGBB, the value a Format32bppArgb pixel reads as through a uint
				// pointer. For example, opaque magenta (255,255,0,255) gives 0xFFFF00FF.
				uint transparencyKeyColorValue = (uint)((transparencyKey.A << 24)
											 | (transparencyKey.R << 16)
											 | (transparencyKey.G << 8)
											 | transparencyKey.B);

				// Get 32 bits argb image data
				BitmapData imgData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				
				// first pixel pointer
				uint* currentPixelPtr = (uint*)imgData.Scan0.ToPointer();

				int imgHeight = (int)imageRectangle.Height;
				int imgWidth = (int)imageRectangle.Width;
				int rectX, rectY, rectWidth;

				//we scan imgHeight x imgWidth pixels
				for (int i = 0; i < imgHeight; i++)
				{
					// Rows can be padded, so the next row starts Stride bytes after this row's
					// start rather than width times four.
					byte* rowStart = (byte*)currentPixelPtr;

					// j and the pointer advance together, at the end of each pass.
					for (int j = 0; j < imgWidth; )
					{
						//compare current pixel value with the color that we need to be transparent.
						if (!(transparencyKeyIsDifferentFromTransparentColor ^ *currentPixelPtr == transparencyKeyColorValue))
						{
							//saving current x to not loose the original value
							rectX = j;

							//lets go to the end of the current line to determine the offset to the rectangle width
							while (j < imgWidth && !(transparencyKeyIsDifferentFromTransparentColor ^ *currentPixelPtr == transparencyKeyColorValue))
							{
								j++;
								currentPixelPtr++;
							}

							//we got the rectangle width now, so lets create it
							rectWidth = j - rectX;
							// Each run becomes a rectangle one pixel high on row i.
							graphicsPath.AddRectangle(new Rectangle(rectX, i, rectWidth, 1));
						}
						j++;
						currentPixelPtr++;
					}
					//we reached the end of the line, go to the next line
					currentPixelPtr = (uint*)(rowStart + imgData.Stride);
				}
				Region region = new Region(graphicsPath);
				graphicsPath.Dispose();
				bitmap.UnlockBits(imgData);
				return region;
			}
		}
	}
}
