using System.Drawing;
using System.Drawing.Imaging;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The 1-bit conversion that image downloads go through.
	/// </summary>
	public class ImageTests
	{
		[Fact]
		public void DarkPixelsBecomeClearBitsAndTheWidthIsRoundedUpToWholeBytes()
		{
			using (Bitmap source = new Bitmap(10, 2, PixelFormat.Format24bppRgb))
			{
				for (int x = 0; x < 10; x++)
				{
					source.SetPixel(x, 0, Color.White);
					source.SetPixel(x, 1, Color.White);
				}
				source.SetPixel(0, 0, Color.Black);
				source.SetPixel(9, 1, Color.FromArgb(192, 192, 192));
				source.SetPixel(8, 1, Color.FromArgb(193, 0, 0));

				using (Bitmap bits = ImgProc.AnyBitmapTo1Bits(source))
				{
					Assert.Equal(16, bits.Width);
					Assert.Equal(PixelFormat.Format1bppIndexed, bits.PixelFormat);
					BitmapData data = bits.LockBits(new Rectangle(0, 0, 16, 2), ImageLockMode.ReadOnly, bits.PixelFormat);
					byte[] row0 = new byte[2], row1 = new byte[2];
					System.Runtime.InteropServices.Marshal.Copy(data.Scan0, row0, 0, 2);
					System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + data.Stride, row1, 0, 2);
					bits.UnlockBits(data);
					Assert.Equal(new byte[] { 0x7F, 0xFF }, row0);
					// Pixel 9 (all channels 192) is dark, pixel 8 (one channel above 192) light, and
					// the padding columns 10-15 stay light.
					Assert.Equal(new byte[] { 0xFF, 0xBF }, row1);
				}
			}
		}
	}
}
