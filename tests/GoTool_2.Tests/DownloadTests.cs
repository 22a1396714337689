/*
 * Drives the Downloads tab of ConfigPage and its DownloadObject dialog like a user would, by
 * clicking buttons. Each modal dialog is answered ahead of time through Ui.AnswerNextDialog,
 * queued before the click that opens it. Each test instance opens its own ConfigPage and a private
 * temp folder in the constructor, and Dispose closes the page and deletes the folder. Results are
 * read back in three ways: clicking Refresh and turning the tree into "type|name|size" rows from
 * the page's hash dictionaries, checking the printer's log with WaitLog, or inspecting files on
 * disk when USB drive mode points at a folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The Downloads tab and the download dialog (DownloadObject) as a user drives them, against the
	/// stand-in printer or a folder taken as USB drive. File, font and message boxes are answered
	/// as the user would; what the printer then holds is read back through the tab's own listing.
	/// </summary>
	public class DownloadTests : IDisposable
	{
		private readonly StandIn printer = StandIn.Shared;
		/// <summary>
		/// A GUID-named folder per test instance keeps the source files of different tests apart.
		/// Dispose deletes it with its contents.
		/// </summary>
		private readonly string work = Path.Combine(Path.GetTempPath(), "dltests-" + Guid.NewGuid().ToString("N"));
		private readonly ConfigPage page;

		public DownloadTests()
		{
			Directory.CreateDirectory(work);
			// The page is created and pumped inside Ui.Run before it is returned, so the tests
			// start from a page that has already handled its opening work.
			page = Ui.Run(() =>
			{
				ConfigPage p = OwnPrinter.Open(4);
				Ui.Pump(100);
				return p;
			});
		}

		public void Dispose()
		{
			// The page is closed through Ui.Run as well, and only then is the work folder removed.
			Ui.Run(() => Ui.Done(page));
			Directory.Delete(work, true);
		}

		#region helpers
		/// <summary>
		/// Writes data as file name in folder and returns its path (the UDisk tests' sources too).
		/// </summary>
		internal static string MakeFile(string folder, string name, byte[] data)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllBytes(path, data);
			return path;
		}

		private string MakeImage(string name, int width, int height)
		{
			string path = Path.Combine(work, name);
			using (Bitmap bmp = new Bitmap(width, height))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				// A black ellipse inside a 2-pixel white margin gives the image both black and
				// white pixels.
				g.FillEllipse(Brushes.Black, 2, 2, width - 4, height - 4);
				bmp.Save(path, ImageFormat.Png);
			}
			return path;
		}

		/// <summary>
		/// The dialog object behind a common dialog's form (the file, font or folder dialog).
		/// </summary>
		private static T Owner<T>(Form form)
		{
			// Reads the form's non-public "owner" field through Ui.Get and casts it to T. A
			// mismatched T throws InvalidCastException.
			return (T)Ui.Get(form, "owner");
		}

		private static Action<Form> Files(params string[] files)
		{
			return f => Ui.PickFiles(f, files);
		}

		private static void PickFiles(params string[] files)
		{
			// Queues an OK answer for the next dialog, choosing these files. It must be called
			// before the click that opens the file dialog.
			Ui.AnswerNextDialog(DialogResult.OK, Files(files));
		}

		/// <summary>
		/// fill, then the dialog that comes next answered with result and nextFill.
		/// </summary>
		private static Action<Form> Then(Action<Form> fill, DialogResult result, Action<Form> nextFill)
		{
			return f =>
			{
				fill(f);
				// The second answer is queued from inside the first dialog's handler, with f
				// passed in, so it applies to the dialog that follows f.
				Ui.AnswerNextDialog(result, nextFill, f);
			};
		}

		/// <summary>
		/// The Font button of the download dialog: FontSelect answered with this kind and ID, then
		/// the dialog that kind opens (if any) answered with fill.
		/// </summary>
		private void AddFont(DownloadObject df, string kind, string id, Action<Form> fill = null)
		{
			Ui.AnswerNextDialog(DialogResult.OK, f =>
			{
				// kind names a radio button field such as Rb_SoftFont. The ID is matched against
				// each combo item's text, and FindIndex gives -1 when no item matches.
				Ui.Field<RadioButton>(f, kind).Checked = true;
				ComboBox ids = Ui.Field<ComboBox>(f, "Cbo_FontID");
				ids.SelectedIndex = ids.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == id);
				Ui.Field<ComboBox>(f, "Cbo_Asian_FontSize").SelectedIndex = 0;
				Ui.Click(f, "Btn_OK");
				if (fill != null)
					Ui.AnswerNextDialog(DialogResult.OK, fill, f);
			}, df);
			Ui.Click(df, "Btn_Download_Font");
		}

		/// <summary>
		/// Opens the download dialog with the tab's own button and runs work in it; the dialog is
		/// then closed as with its window's X.
		/// </summary>
		private void InDownloadDialog(Action<DownloadObject> work)
		{
			// Exceptions from work, failed asserts included, are caught inside the handler so the
			// dialog still closes with Cancel. They are rethrown, wrapped, once the click has
			// returned.
			Exception error = null;
			Ui.AnswerNextDialog(DialogResult.Cancel, f =>
			{
				try { work((DownloadObject)f); }
				catch (Exception e) { error = e; }
			});
			Ui.Click(page, "Btn_Download_DownloadFile");
			if (error != null)
				throw new Exception(error.Message, error);
		}

		/// <summary>
		/// Start download, with its closing message answered; true when the dialog reported success.
		/// </summary>
		private bool StartDownload(DownloadObject df)
		{
			// OK is queued for the message the dialog shows at the end of a download. Success is
			// then judged only by the file grid being empty after the click.
			Ui.AnswerNextDialog(DialogResult.OK, null, df);
			Ui.Click(df, "Btn_Download_StartDownload");
			return Ui.Field<DataGridView>(df, "Grid_Download_FileList").RowCount == 0;
		}

		private TreeView Tree
		{
			get { return Ui.Field<TreeView>(page, "TreeView_Download_FileList"); }
		}

		private ConcurrentDictionary<string, string> Hash(string what)
		{
			// In USB drive mode the page's "Hash_USB…" dictionaries are read instead of the
			// "Hash_…" ones. For example, "FileName" gives Hash_USBFileName or Hash_FileName, so
			// the same helpers work in both modes.
			return Ui.Field<ConcurrentDictionary<string, string>>(page, "Hash_" + (Ui.Field<bool>(page, "bUSBDriveMode") ? "USB" : "") + what);
		}

		/// <summary>
		/// The rows of the Downloads tree as TreeView_DrawNode draws them, "type|name|size", each
		/// child after its root's text and "/".
		/// </summary>
		private List<string> Shown()
		{
			var type = Hash("FileType");
			var name = Hash("FileName");
			var size = Hash("FileSize");
			Func<TreeNode, string> row = n =>
			{
				string t, m, s;
				// A node missing from the type dictionary falls back to its own text, and a
				// missing name or size leaves that field empty. A category root therefore reads
				// like "Label Files||".
				return (type.TryGetValue(n.Name, out t) ? t : n.Text) + "|" + (name.TryGetValue(n.Name, out m) ? m : "") + "|" + (size.TryGetValue(n.Name, out s) ? s : "");
			};
			List<string> rows = new List<string>();
			foreach (TreeNode root in Tree.Nodes)
			{
				rows.Add(row(root));
				// Children are prefixed with their root's text and "/", giving rows such as
				// "Graphics/|seed pic|5 B".
				rows.AddRange(root.Nodes.Cast<TreeNode>().Select(n => root.Text + "/" + row(n)));
			}
			return rows;
		}

		private List<string> Refresh()
		{
			Ui.Click(page, "Btn_Download_Refresh");
			return Shown();
		}

		/// <summary>
		/// The number in the size column of the first row starting with prefix.
		/// </summary>
		private static int SizeOf(List<string> rows, string prefix)
		{
			string r = rows.FirstOrDefault(x => x.StartsWith(prefix));
			Assert.True(r != null, prefix + " not in " + string.Join("; ", rows));
			// Takes the text after the last '|' and keeps the part before the first space.
			// "Graphics/|logo|1 KB" gives 1; int.Parse throws if that part is not a number.
			return int.Parse(r.Substring(r.LastIndexOf('|') + 1).Split(' ')[0]);
		}

		/// <summary>
		/// Ticks the listed objects shown with these names.
		/// </summary>
		private void Tick(params string[] names)
		{
			var name = Hash("FileName");
			string m;
			foreach (TreeNode root in Tree.Nodes)
				foreach (TreeNode n in root.Nodes)
					if (name.TryGetValue(n.Name, out m) && names.Contains(m))
						n.Checked = true;
		}
		#endregion

		[Fact]
		public void RefreshListsThePrintersObjectsWithSizesAndFreeMemory()
		{
			List<string> rows = Ui.Run(() =>
			{
				// Objects are stored with raw commands through the page, then listed. The asserts
				// expect graphic "seed pic" at 5 B and text file "seed" at 3 B.
				Assert.True(page.sendBytesWithoutResult(Encoding.ASCII.GetBytes("~EN,seed pic,5\rABCDE\r\n~MSETT,seed\r00000003xyz\r\n")));
				return Refresh();
			});

			Assert.Contains("Graphics/|seed pic|5 B", rows);
			Assert.Contains("Text Files/|seed|3 B", rows);
			Assert.Contains("Label Files||", rows);
			// The memory row is the last one and shows free memory in KB.
			Assert.Matches(@"^Memory\|\|\d+ KB$", rows.Last());
		}

		[Fact]
		public void CategoryRowsShowNoSizeAfterALanguageSwitch()
		{
			// To Chinese and back to English; the saved choice is put back after.
			string saved = new clsIniFile(CommonUtils.DefaultSetupFile).ReadString("Main", "Language", "");
			List<string> rows = Ui.Run(() =>
			{
				ToolStripMenuItem menu = Ui.Field<ToolStripMenuItem>(page, "languageToolStripMenuItem");
				menu.DropDownItems[(int)LangID.TW].PerformClick();
				menu.DropDownItems[(int)LangID.English].PerformClick();
				return Refresh();
			});
			new clsIniFile(CommonUtils.DefaultSetupFile).WriteString("Main", "Language", saved);

			// Only rows without "/" are category roots. The first five must end with "||", meaning
			// no size is shown after switching the language back.
			Assert.All(rows.Where(r => !r.Contains("/")).Take(5), r => Assert.EndsWith("||", r));
		}

		[Fact]
		public void ListingSurvivesATwoWordLineFromThePrinter()
		{
			List<string> rows = Ui.Run(() =>
			{
				// ~S,DUMP0 is sent in finally, so it goes out even when Refresh throws. The test
				// only asks that the seeded graphic is still listed.
				Assert.True(page.sendBytesWithoutResult(Encoding.ASCII.GetBytes("~EN,echo,1\rx\r\n~S,DUMP1\r\n")));
				try
				{
					return Refresh();
				}
				finally
				{
					page.sendBytesWithoutResult(Encoding.ASCII.GetBytes("~S,DUMP0\r\n"));
				}
			});

			Assert.Contains("Graphics/|echo|1 B", rows);
		}

		[Fact]
		public void ImageIsSentAsOneBitPngAndListedWithThePngSize()
		{
			string png = MakeImage("logo.png", 120, 60);
			List<string> rows = Ui.Run(() =>
			{
				InDownloadDialog(df =>
				{
					PickFiles(png);
					Ui.Click(df, "Btn_Download_Graphic");
					Assert.True(StartDownload(df));
				});
				return Refresh();
			});

			// The PNG's size is taken from the listing, and the printer log must show that same
			// number in the ~EN command for "logo".
			int size = SizeOf(rows, "Graphics/|logo|");
			Assert.True(printer.WaitLog("~EN,logo," + size, 1000));
		}

		[Fact]
		public void TextFileIsStoredWithItsLength()
		{
			string txt = MakeFile(work, "notes.txt", Encoding.ASCII.GetBytes("line one\r\nline two\r\n"));
			List<string> rows = Ui.Run(() =>
			{
				InDownloadDialog(df =>
				{
					PickFiles(txt);
					Ui.Click(df, "Btn_Download_TextFile");
					Assert.True(StartDownload(df));
				});
				return Refresh();
			});

			// 20 B is the byte length of the two CRLF-ended lines written above, 10 bytes each.
			Assert.Contains("Text Files/|notes|20 B", rows);
		}

		[Fact]
		public void CsvTakesItsDelimiterFromSchemaIniElseAsksAndIsSentWithoutItsBom()
		{
			// schema.ini gives a '|' delimiter for piped.csv only. asked.csv is therefore the one
			// file that opens the delimiter dialog, where index 1 is chosen and ';' is expected in
			// the log.
			File.WriteAllText(Path.Combine(work, "schema.ini"), "[piped.csv]\r\nFormat=Delimited(|)\r\n");
			string piped = MakeFile(work, "piped.csv", Encoding.ASCII.GetBytes("a|b\r\n1|2\r\n"));
			// asked.csv starts with a 3-byte UTF-8 BOM followed by the 5 bytes "a;b\r\n". A listed
			// size of 5 B shows the BOM was not sent; piped.csv's 10 bytes are listed unchanged.
			string asked = MakeFile(work, "asked.csv", new byte[] { 0xEF, 0xBB, 0xBF }.Concat(Encoding.ASCII.GetBytes("a;b\r\n")).ToArray());
			int asks = 0;
			List<string> rows = Ui.Run(() =>
			{
				InDownloadDialog(df =>
				{
					// Both files are picked in one file dialog. The chained answer fills the
					// delimiter dialog and counts how many times it opens, which must be once.
					Ui.AnswerNextDialog(DialogResult.OK, Then(Files(piped, asked), DialogResult.OK, f => { asks++; Ui.Field<ComboBox>(f, "Cbo_Delimiter").SelectedIndex = 1; }));
					Ui.Click(df, "Btn_Download_DBFCSV");
					Assert.True(StartDownload(df));
				});
				return Refresh();
			});

			Assert.Equal(1, asks);
			Assert.True(printer.WaitLog("^XSET,CSV,DELIMITER,|", 1000));
			Assert.True(printer.WaitLog("^XSET,CSV,DELIMITER,;", 1000));
			Assert.Contains("Database Files/|piped|10 B", rows);
			Assert.Contains("Database Files/|asked|5 B", rows);
		}

		[Fact]
		public void SoftAsianTtfFontsAndTtfTableAreBuiltSentAndListed()
		{
			string fonts = Path.Combine(work, "fonts");
			Directory.CreateDirectory(fonts);
			// The expected True Type row, "TMFake" at 100 B, matches this file's name and size.
			File.WriteAllBytes(Path.Combine(fonts, "Fake.ttf"), new byte[100]);
			Environment.SetEnvironmentVariable("STANDIN_FONT_DIR", fonts);
			string table = MakeFile(work, "big5.bin", new byte[64]);
			List<string> rows = Ui.Run(() =>
			{
				InDownloadDialog(df =>
				{
					// Four fonts of four kinds must give four grid rows. The soft font is answered
					// in its FontDialog with generic sans serif at size 10.
					AddFont(df, "Rb_SoftFont", "K", f => Owner<FontDialog>(f).Font = new Font(FontFamily.GenericSansSerif, 10));
					AddFont(df, "Rb_AsianFont", "1");
					AddFont(df, "Rb_TTF", "M", f => { Ui.Field<ListBox>(f, "Lst_Font").SelectedItem = "Fake"; Ui.Click(f, "Btn_OK"); });
					AddFont(df, "Rb_TTFTable", "N", Files(table));
					Assert.Equal(4, Ui.Field<DataGridView>(df, "Grid_Download_FileList").RowCount);
					Assert.True(StartDownload(df));
				});
				return Refresh();
			});

			Assert.True(SizeOf(rows, "Fonts/Soft Font|VK") > 0);
			Assert.Contains("Fonts/Asian Font|AZ1 Chinese_CT BIG5 16x16|440320 B", rows);
			Assert.Contains("Fonts/True Type Font|TMFake|100 B", rows);
			Assert.Contains("Fonts/TTF Table|TNbig5|64 B", rows);
		}

		[Fact]
		public void DeleteRemovesTheTickedObjectsAndTheImagesOfATickedLabel()
		{
			List<string> rows = Ui.Run(() =>
			{
				// Stores a label SHIP and graphics whose names begin with SHIP, plus a TTF and a
				// DBASE object. Ticking SHIP must also remove SHIP-A and ship-logo, but SHIPPING
				// and SHIP-1 must remain.
				Assert.True(page.sendBytesWithoutResult(Encoding.ASCII.GetBytes("~MSAVE,SHIP\r\n^L\r\nAD,10,10,a,1,1,0,0,X\r\nE\r\n"
					+ "~EN,SHIP-A,1\rx\r\n~EN,ship-logo,1\rx\r\n~EN,SHIPPING,1\rx\r\n~EN,SHIP-1,1\rx\r\n"
					+ "~H,TTF,Qsample,2\rxy\r\n~L,DBASE,old,2\r\nab\r\n")));
				Refresh();
				Tick("SHIP", "TQsample", "old");
				Ui.Click(page, "Btn_Download_Delete");
				return Shown();
			});

			// The name is the middle field of each row.
			List<string> names = rows.Select(r => r.Split('|')[1]).ToList();
			Assert.Empty(names.Intersect(new[] { "SHIP", "SHIP-A", "ship-logo", "TQsample", "old" }));
			Assert.Contains("SHIPPING", names);
			Assert.Contains("SHIP-1", names);
		}

		[Fact]
		public void DeleteAllEmptiesThePrinterOnlyAfterYes()
		{
			Ui.Run(() =>
			{
				Assert.True(page.sendBytesWithoutResult(Encoding.ASCII.GetBytes("~EN,keep,1\rx\r\n")));
				Refresh();
				// Answering No must leave the object listed with no root ticked. Answering Yes
				// must empty every category and show memory as 8192 KB.
				Ui.AnswerNextDialog(DialogResult.No);
				Ui.Click(page, "Btn_Download_DeleteAll");
				Assert.Contains("Graphics/|keep|1 B", Refresh());
				Assert.DoesNotContain(Tree.Nodes.Cast<TreeNode>(), n => n.Checked);

				Ui.AnswerNextDialog(DialogResult.Yes);
				Ui.Click(page, "Btn_Download_DeleteAll");
				Assert.Equal(new[] { "Label Files||", "Graphics||", "Fonts||", "Database Files||", "Text Files||", "Memory||8192 KB" }, Refresh());
			});
		}

		[Fact]
		public void UsbDriveModeWritesListsAndDeletesInTheLabelDirOfAFolder()
		{
			string usb = Path.Combine(work, "usb");
			Directory.CreateDirectory(usb);
			string png = MakeImage("logo.png", 40, 20);
			string txt = MakeFile(work, "notes.txt", new byte[1500]);
			string dbf = MakeFile(work, "items.dbf", new byte[3000]);
			string dir = Path.Combine(usb, "LABELDIR");
			List<string> rows = Ui.Run(() =>
			{
				Ui.Field<RadioButton>(page, "Rb_Download_USBFile").Checked = true;
				// The folder dialog is answered by setting SelectedPath and clicking its
				// non-public okButton, making the usb folder the drive.
				Ui.AnswerNextDialog(DialogResult.OK, f =>
				{
					FolderBrowserDialog fb = Owner<FolderBrowserDialog>(f);
					fb.SelectedPath = usb;
					((Button)Ui.Get(fb, "okButton")).PerformClick();
				});
				Ui.Click(page, "Btn_Download_USBDrivePath");
				InDownloadDialog(df =>
				{
					PickFiles(png);
					Ui.Click(df, "Btn_Download_Graphic");
					PickFiles(txt);
					Ui.Click(df, "Btn_Download_TextFile");
					PickFiles(dbf);
					Ui.Click(df, "Btn_Download_DBFCSV");
					Ui.Click(df, "Btn_AutoFileCopy_Enable");
					Assert.True(StartDownload(df));
				});
				return Refresh();
			});

			// Files land in IMG, TEXT and DBF under LABELDIR. The DBF file starts with a delete
			// and a store command, and the image keeps its PNG signature.
			Assert.True(File.Exists(Path.Combine(dir, "TEXT", "AutoFileCopy.TXT")));
			Assert.Equal(1500, new FileInfo(Path.Combine(dir, "TEXT", "notes.txt")).Length);
			Assert.StartsWith("~MDELD,items\r\n~L,DBASE,items,3000\r\n", File.ReadAllText(Path.Combine(dir, "DBF", "items.DBF")));
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(Path.Combine(dir, "IMG", "logo.IMG")).Take(4));
			// KB sizes are whole numbers below the byte count divided by 1024: 1500 B shows as 1
			// KB, and the 3000-byte database as 2 KB.
			Assert.Contains("Graphics/|logo|1 KB", rows);
			Assert.Contains("Text Files/|notes|1 KB", rows);
			Assert.Contains("Database Files/|items|2 KB", rows);
			Assert.Matches(@"^Memory\|USB Disk\|\d+ MB$", rows.Last());

			rows = Ui.Run(() =>
			{
				Tick("logo");
				Ui.Click(page, "Btn_Download_Delete");
				return Shown();
			});
			// Deleting in USB mode removes the IMG file itself, while the other objects stay
			// listed.
			Assert.False(File.Exists(Path.Combine(dir, "IMG", "logo.IMG")));
			Assert.DoesNotContain("Graphics/|logo|1 KB", rows);
			Assert.Contains("Text Files/|notes|1 KB", rows);
		}

		[Fact]
		public void EmptyFileIsRefusedAndADatabaseOver1MBAsksFirst()
		{
			string empty = MakeFile(work, "empty.png", new byte[0]);
			string big = MakeFile(work, "big.dbf", new byte[1100000]);
			int rows = Ui.Run(() =>
			{
				int count = 0;
				InDownloadDialog(df =>
				{
					// The empty PNG's message is answered OK and no row is added. The
					// 1,100,000-byte database is refused after No and added after Yes, leaving
					// exactly one row.
					Ui.AnswerNextDialog(DialogResult.OK, Then(Files(empty), DialogResult.OK, null));
					Ui.Click(df, "Btn_Download_Graphic");
					Ui.AnswerNextDialog(DialogResult.OK, Then(Files(big), DialogResult.No, null));
					Ui.Click(df, "Btn_Download_DBFCSV");
					Assert.Equal(0, Ui.Field<DataGridView>(df, "Grid_Download_FileList").RowCount);
					Ui.AnswerNextDialog(DialogResult.OK, Then(Files(big), DialogResult.Yes, null));
					Ui.Click(df, "Btn_Download_DBFCSV");
					count = Ui.Field<DataGridView>(df, "Grid_Download_FileList").RowCount;
				});
				return count;
			});

			Assert.Equal(1, rows);
		}

		[Fact]
		public void RemovingARowDeletesTheTempFileBehindItButNeverTheUsersFile()
		{
			// The user's image is copied into StandIn.BinFolder, and the test checks that this
			// copy survives removal of the rows.
			string user = Path.Combine(StandIn.BinFolder, "dltests-user.png");
			File.Copy(MakeImage("u.png", 20, 20), user, true);
			string dbf = MakeFile(work, "remove.dbf", new byte[10]);
			try
			{
				Ui.Run(() => InDownloadDialog(df =>
				{
					PickFiles(user);
					Ui.Click(df, "Btn_Download_Graphic");
					PickFiles(dbf);
					Ui.Click(df, "Btn_Download_DBFCSV");
					DataGridView grid = Ui.Field<DataGridView>(df, "Grid_Download_FileList");
					// Cell 2 of the database row holds the path of a temp file that must exist
					// before removal.
					string temp = (string)grid.Rows[1].Cells[2].Value;
					Assert.True(File.Exists(temp));
					// The click handler is non-public, so it is called by reflection. Each call
					// with Yes queued removes whatever row is first at that moment.
					MethodInfo cellClick = typeof(DownloadObject).GetMethod("Grid_Download_File_CellClick", BindingFlags.Instance | BindingFlags.NonPublic);
					for (int i = 0; i < 2; i++)
					{
						Ui.AnswerNextDialog(DialogResult.Yes, null, df);
						cellClick.Invoke(df, new object[] { grid, new DataGridViewCellEventArgs(1, 0) });
					}
					Assert.Equal(0, grid.RowCount);
					Assert.False(File.Exists(temp));
					// With both rows gone, the temp file must be deleted and the total size reset
					// to "0 Bytes".
					Assert.Equal("0 Bytes", Ui.Field<Label>(df, "Lbl_TotalDownloadSize_Value").Text);
				}));
				Assert.True(File.Exists(user));
			}
			finally
			{
				// The copy in BinFolder is removed even when an assert fails.
				File.Delete(user);
			}
		}
	}
}
