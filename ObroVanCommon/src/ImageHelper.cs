/*
 * Scales an image to 512 pixels wide, keeping its aspect ratio, and writes it as a JPEG at quality
 * 100. Both overloads run the same steps and differ only in the source: the first opens a bitmap
 * from a file path, the second decodes one from a stream. Each draws the source onto a new bitmap
 * of the target size, then saves that bitmap to FilePath.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace ObroVan.Common
{
	public static class ImageHelper
	{
		public static void ResizeImage(String FileName, String FilePath)
		{
			using (Bitmap Mbitmap = new Bitmap(FileName))
			{
				int imgWidth = Mbitmap.Width;
				int imgHigh = Mbitmap.Height;

				float scale = (float)imgWidth / imgHigh;

				int resizeWidth = 512;

				// Height follows the aspect ratio: a 1024 by 768 image gives scale 1.333 and
				// height 384. Images narrower than 512 are enlarged the same way, and the int cast
				// below drops any fraction.
				float newHeith = resizeWidth / scale;

				using (Bitmap resizeMap = new Bitmap(Mbitmap, resizeWidth, (int)newHeith))
				{
					using (Graphics gph = Graphics.FromImage(resizeMap))
					{
						EncoderParameter Encoder = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

						ImageCodecInfo myImageCodecInfo = ImageCodecInfo.GetImageEncoders().FirstOrDefault(o => o.FormatID == ImageFormat.Jpeg.Guid); /*获取一组有关内置图像编码解码器的信息。*/


						gph.SmoothingMode = SmoothingMode.AntiAlias;

						gph.InterpolationMode = InterpolationMode.Low;

						gph.CompositingQuality = CompositingQuality.HighSpeed;

						gph.CompositingMode = CompositingMode.SourceCopy; ;

						// SourceCopy makes the drawn pixels replace those of the new bitmap
						// instead of blending with them.
						gph.DrawImage(Mbitmap, 0, 0, resizeWidth, newHeith);

						GraphicsState state = gph.Save();

						EncoderParameters encoderPara = new EncoderParameters(1);
						encoderPara.Param[0] = Encoder;
						resizeMap.Save(FilePath, myImageCodecInfo, encoderPara);
					}
				}
			}

		}
		/// <summary>
		/// The caller keeps ownership of the stream; it is read here but not disposed.
		/// </summary>
		public static void ResizeImage(Stream FileName, String FilePath)
		{
			using (Bitmap Mbitmap = new Bitmap(FileName))
			{
				int imgWidth = Mbitmap.Width;
				int imgHigh = Mbitmap.Height;

				float scale = (float)imgWidth / imgHigh;

				int resizeWidth = 512;

				float newHeith = resizeWidth / scale;

				using (Bitmap resizeMap = new Bitmap(Mbitmap, resizeWidth, (int)newHeith))
				{
					using (Graphics gph = Graphics.FromImage(resizeMap))
					{
						EncoderParameter Encoder = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

						ImageCodecInfo myImageCodecInfo = ImageCodecInfo.GetImageEncoders().FirstOrDefault(o => o.FormatID == ImageFormat.Jpeg.Guid); /*获取一组有关内置图像编码解码器的信息。*/


						gph.SmoothingMode = SmoothingMode.AntiAlias;

						gph.InterpolationMode = InterpolationMode.Low;

						gph.CompositingQuality = CompositingQuality.HighSpeed;

						gph.CompositingMode = CompositingMode.SourceCopy; ;

						gph.DrawImage(Mbitmap, 0, 0, resizeWidth, newHeith);

						GraphicsState state = gph.Save();

						EncoderParameters encoderPara = new EncoderParameters(1);
						encoderPara.Param[0] = Encoder;
						resizeMap.Save(FilePath, myImageCodecInfo, encoderPara);
					}
				}
			}

		}
	}
}
