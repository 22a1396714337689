/*
 * Checks the writers that turn a label, a BMP and font downloads into USB-disk object files by
 * reading each written file back. xUnit makes a new instance for each test, so each test gets its
 * own temporary folder, and Dispose deletes that folder with its contents. Each test builds input
 * bytes and lets a writer's constructor write the output file. It then checks the 512-byte header
 * with Check and compares the body that Check returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using GlobalInfo;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The USB-disk object writers: each file is the packed 512-byte header (name at 0, mark at
	/// 256, file size 268, real size 272, type 276, special id 278, data info 280..307 starting
	/// with the total size, effect flag 510) followed by the body.
	/// </summary>
	public class UDiskTests : IDisposable
	{
		private readonly string work = Path.Combine(Path.GetTempPath(), "udisk-" + Guid.NewGuid().ToString("N"));

		public UDiskTests()
		{
			Directory.CreateDirectory(work);
		}

		public void Dispose()
		{
			Directory.Delete(work, true);
		}

		/// <summary>
		/// Checks the header fields every writer sets and returns the body.
		/// </summary>
		private static byte[] Check(string file, string name, __FILETYPE type, int fileSize, int specialId, byte language, int totalSize = 0)
		{
			byte[] f = File.ReadAllBytes(file);
			Assert.Equal(name, Encoding.ASCII.GetString(f, 0, 256).TrimEnd('\0'));
			Assert.Equal("LABEL", Encoding.ASCII.GetString(f, 256, 12).TrimEnd('\0'));
			Assert.Equal(fileSize, BitConverter.ToInt32(f, 268));
			// The file size passed in includes the 512 header bytes, while the real size stored
			// here is the body length alone.
			Assert.Equal(f.Length - 512, BitConverter.ToInt32(f, 272));
			Assert.Equal((ushort)type, BitConverter.ToUInt16(f, 276));
			Assert.Equal(specialId, BitConverter.ToUInt16(f, 278));
			Assert.Equal(totalSize, BitConverter.ToInt32(f, 280));
			Assert.True(f.Skip(284).Take(20).All(b => b == 0), "data info sizes");
			Assert.Equal(new byte[] { 0, 0x80, 0x80, language }, f.Skip(304).Take(4));
			Assert.True(f.Skip(308).Take(202).All(b => b == 0xFF), "gap");
			// On a little-endian machine, 0x55AA means byte 510 holds 0xAA and byte 511 holds
			// 0x55.
			Assert.Equal(0x55AA, BitConverter.ToUInt16(f, 510));
			return f.Skip(512).ToArray();
		}

		[Fact]
		public void LabelKeepsTheFormatUpToItsLastE()
		{
			byte[] label = Encoding.ASCII.GetBytes("^Q76,3\r\n^L\r\nAE,1,1\r\nE\r\n");
			string file = Path.Combine(work, "SHIP.LBL");

			new UDisk_Label(label, file, "SHIP");

			// Of the 23 input bytes, only the first 20 are kept, up to the E of the last line,
			// which gives a file size of 512 + 20.
			byte[] body = Check(file, "SHIP", __FILETYPE.FORM, 512 + 20, 0xFFFF, 1);
			Assert.Equal("^Q76,3\r\n^L\r\nAE,1,1\r\n", Encoding.ASCII.GetString(body));
		}

		[Fact]
		public void BmpBecomesInvertedRowsOfEvenLengthBehindWidthAndHeight()
		{
			// A 1-bit BMP 20 x 2: rows of 3 pixel bytes padded to 4, palette black then white.
			byte[] bmp = new byte[62 + 8];
			Encoding.ASCII.GetBytes("BM").CopyTo(bmp, 0);
			BitConverter.GetBytes(bmp.Length).CopyTo(bmp, 2);
			BitConverter.GetBytes(62).CopyTo(bmp, 10);
			BitConverter.GetBytes(40).CopyTo(bmp, 14);
			BitConverter.GetBytes(20).CopyTo(bmp, 18);
			BitConverter.GetBytes(2).CopyTo(bmp, 22);
			BitConverter.GetBytes((short)1).CopyTo(bmp, 26);
			BitConverter.GetBytes((short)1).CopyTo(bmp, 28);
			BitConverter.GetBytes(8).CopyTo(bmp, 34);
			new byte[] { 0, 0, 0, 0, 255, 255, 255, 0 }.CopyTo(bmp, 54);
			new byte[] { 0x0F, 0xF0, 0x00, 0xAA, 0xFF, 0xFF, 0xFF, 0xBB }.CopyTo(bmp, 62);
			string file = Path.Combine(work, "logo.BMP");

			new UDisk_Bmp(DownloadTests.MakeFile(work, "logo.bmp", bmp), file, "LOGO");

			// The expected body starts with five leading bytes. Next comes the first stored row,
			// 0F F0 00, inverted to F0 0F FF with the bits past pixel 20 cleared to give F0, then
			// padded with 0. The second row, FF FF FF, inverts to zeros and is padded. Two zeros
			// follow that the file size of 512 + 13 does not count.
			byte[] body = Check(file, "LOGO", __FILETYPE.GRAPHIC, 512 + 15 - 2, 0xFFFF, 3);
			Assert.Equal(new byte[] { 0, 0, 28, 0, 2, 0xF0, 0x0F, 0xF0, 0, 0x00, 0x00, 0x00, 0, 0, 0 }, body);
		}

		[Fact]
		public void AsianFontGetsItsLanguageAndSizesAndEachBlockXoredWithItsChecksum()
		{
			byte[] data = Enumerable.Range(0, 1500).Select(i => (byte)(i * 7)).ToArray();
			// x1 and x2 are the XOR of the 1000-byte block and of the 500-byte block; in the
			// source, each checksum follows its own block.
			byte x1 = data.Take(1000).Aggregate((a, b) => (byte)(a ^ b)), x2 = data.Skip(1000).Aggregate((a, b) => (byte)(a ^ b));
			byte[] source = Encoding.ASCII.GetBytes("\r\n~MDELA,1\r\n~C,1,Chinese_CT,16,16,300,1500\r")
				.Concat(data.Take(1000)).Concat(new[] { x1 }).Concat(data.Skip(1000)).Concat(new[] { x2 }).ToArray();
			string file = Path.Combine(work, "font.AFNT");
			string saveName = "";

			new UDisk_Font_Asia(DownloadTests.MakeFile(work, "AZ1_CT", source), file, ref saveName);

			Assert.Equal("AAChinese_CT.AFNT", saveName);
			byte[] body = Check(file, "AAChinese_CT", __FILETYPE.ASIA_FONT, 512 + 1508, 1, 1, 1500);
			// The 8 leading bytes come from the ~C line, with 300 stored as 44, 1 little-endian.
			// The checksum bytes are dropped, so 1500 data bytes follow, and each is XORed with
			// its own block's checksum.
			Assert.Equal(new byte[] { 0, 1, 16, 16, 44, 1, 0, 0 }, body.Take(8));
			Assert.Equal(data.Select((b, i) => (byte)(b ^ (i < 1000 ? x1 : x2))), body.Skip(8));
		}

		[Theory]
		[InlineData("~H,TTF,MFake,5\r", __FILETYPE.TTF, "MFake.TTF")]
		[InlineData("~H,TTF_TABLE,Nbig5,5\r", __FILETYPE.TTF_TABLE, "Nbig5.TTF_TABLE")]
		public void TtfFontOrTableKeepsItsNameIdAndData(string head, __FILETYPE expected, string expectedName)
		{
			string source = DownloadTests.MakeFile(work, "ttf", Encoding.ASCII.GetBytes("\r\n~MDELC,M\r\n\r\n" + head + "ABCDE"));
			string file = Path.Combine(work, "out");
			string saveName = "";
			__FILETYPE type = __FILETYPE.UNNKOW_FILETYPE;

			new UDisk_Font_TTF(source, file, ref saveName, ref type);

			Assert.Equal(expected, type);
			Assert.Equal(expectedName, saveName);
			// The special id is the name's first character, 'M' or 'N', and the header name drops
			// the extension.
			byte[] body = Check(file, expectedName.Split('.')[0], expected, 512 + 5, expectedName[0], 1, 5);
			Assert.Equal("ABCDE", Encoding.ASCII.GetString(body));
		}

		[Fact]
		public void TtfFontWithALengthOfZeroIsWrittenWithAnEmptyBody()
		{
			string source = DownloadTests.MakeFile(work, "ttf", Encoding.ASCII.GetBytes("\r\n~H,TTF,MZero,0\rABCDE"));
			string file = Path.Combine(work, "out");
			string saveName = "";
			__FILETYPE type = __FILETYPE.UNNKOW_FILETYPE;

			// The writer runs on the UI thread inside Boxes, so any message box it shows is
			// answered and recorded, which fails the Empty check instead of blocking the test.
			Ui.Run(() =>
			{
				using (Ui.Boxes boxes = new Ui.Boxes())
				{
					new UDisk_Font_TTF(source, file, ref saveName, ref type);
					Assert.Empty(boxes.Texts);
				}
			});

			// With a length of 0, the ABCDE after the header line is not copied, so the body is
			// empty and the total size stays 0.
			Assert.Empty(Check(file, "MZero", __FILETYPE.TTF, 512, 'M', 1));
		}
	}
}
