/*
 * Tests the UDP discovery listener by sending hand-built printer replies to it over loopback and
 * checking what it passes to its ReplyPrinter callback. PrinterReply builds a datagram in the P
 * layout. SendToListener starts a UDP_Server on a free port, sends one datagram, waits up to two
 * seconds for the callback and stops the server in every case. A null result means the callback
 * did not run within that time.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QlabelDlg;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The network-discovery listener: a printer reply in the "P" layout, sent to it on loopback.
	/// </summary>
	public class UdpDiscoveryTests
	{
		/// <summary>
		/// Binding to port 0 lets the system pick an unused port; the probe is closed on return, so
		/// the server can bind that port.
		/// </summary>
		private static int FreeUdpPort()
		{
			using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			{
				return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
			}
		}

		/// <summary>
		/// The layout is a P line, alias and serial lines each ended by NUL, six raw MAC bytes, two
		/// spaces, four raw IPv4 bytes, two spaces with the port, and then the boot, status and
		/// firmware lines.
		/// </summary>
		private static byte[] PrinterReply(string statusLine)
		{
			var data = new System.Collections.Generic.List<byte>();
			data.AddRange(Encoding.ASCII.GetBytes("P\r\n"));
			data.AddRange(Encoding.ASCII.GetBytes("Shelf-1\0\r\n"));
			data.AddRange(Encoding.ASCII.GetBytes("SN123\0\r\n"));
			data.AddRange(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E });
			data.AddRange(Encoding.ASCII.GetBytes("  "));
			data.AddRange(new byte[] { 127, 0, 0, 1 });
			data.AddRange(Encoding.ASCII.GetBytes("  9100\r\nBOOT 1.0\r\n" + statusLine + "\r\nF/W : SIM 420 V1.23\r\n"));
			return data.ToArray();
		}

		private static UDP_Info_Printer SendToListener(byte[] reply)
		{
			int port = FreeUdpPort();
			UDP_Server server = new UDP_Server(port);
			UDP_Info_Printer found = null;
			ManualResetEvent got = new ManualResetEvent(false);
			server.ReplyPrinter = pi => { found = pi; got.Set(); };
			Assert.True(server.Start(), server.StartErrorMsg);
			try
			{
				using (UdpClient sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
				{
					sender.Send(reply, reply.Length, new IPEndPoint(IPAddress.Loopback, port));
				}
				got.WaitOne(2000);
				return found;
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void PrinterReplyIsParsedFieldByField()
		{
			UDP_Info_Printer pi = SendToListener(PrinterReply("STATUS : 00,1,0"));

			Assert.NotNull(pi);
			Assert.Equal("Shelf-1", pi.AliasName);
			Assert.Equal("SN123", pi.SerialNo);
			// The raw MAC bytes come out as uppercase hex joined by dashes and the IP bytes as a
			// dotted quad. The comma fields of the status line map in order to StatusCode,
			// DNS_Enable and SmtpURL_Enable.
			Assert.Equal("00-1A-2B-3C-4D-5E", pi.MAC);
			Assert.Equal("127.0.0.1", pi.IP);
			Assert.Equal("9100", pi.Port);
			Assert.Equal("BOOT 1.0", pi.BootCodeVersion);
			Assert.Equal("00", pi.StatusCode);
			Assert.Equal("1", pi.DNS_Enable);
			Assert.Equal("0", pi.SmtpURL_Enable);
			Assert.Equal("SIM 420", pi.ModelName);
			Assert.Equal("V1.23", pi.FwVersion);
		}

		[Fact]
		public void ListenerStartsAgainAfterStopAndOutlivesAFailingHandler()
		{
			int port = FreeUdpPort();
			UDP_Server server = new UDP_Server(port);
			UDP_Info_Printer found = null;
			ManualResetEvent got = new ManualResetEvent(false);
			int datagrams = 0;
			server.ReplyPrinter = pi => { found = pi; got.Set(); };
			// The handler throws on the first datagram, so the test passes only if the listener
			// keeps receiving and both datagrams reach this handler.
			server.ComputerReply = (data, from) =>
			{
				if (Interlocked.Increment(ref datagrams) == 1)
				{
					throw new System.InvalidOperationException("handler fault");
				}
				return null;
			};
			Assert.True(server.Start(), server.StartErrorMsg);
			// Stop followed by Start on the same port checks that the socket is released; the 200
			// ms pause gives the stop time to finish.
			server.Stop();
			Thread.Sleep(200);
			Assert.True(server.Start(), server.StartErrorMsg);
			try
			{
				using (UdpClient sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
				{
					byte[] reply = PrinterReply("STATUS : 00,1");
					sender.Send(reply, reply.Length, new IPEndPoint(IPAddress.Loopback, port));
					Thread.Sleep(200);
					sender.Send(reply, reply.Length, new IPEndPoint(IPAddress.Loopback, port));
				}
				Assert.True(got.WaitOne(2000));
				Assert.Equal(2, datagrams);
				// The status line here has only two fields, so SmtpURL_Enable comes out as 0.
				Assert.Equal("00", found.StatusCode);
				Assert.Equal("1", found.DNS_Enable);
				Assert.Equal("0", found.SmtpURL_Enable);
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TruncatedReplyIsDropped()
		{
			byte[] full = PrinterReply("STATUS : 00,1,0");
			// Thirty bytes end just after the first IP byte: 3 + 10 + 8 bytes of text lines, 6 MAC
			// bytes, 2 spaces and 1 IP byte.
			byte[] cut = new byte[30];
			System.Array.Copy(full, cut, cut.Length);

			Assert.Null(SendToListener(cut));
		}
	}
}
