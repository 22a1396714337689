/*
 * Exercises the device layer through three transports: the USB listing in PrinterControl, the IDev
 * classes clsDevSocket and clsDevComPort, and the static SocketSDK client. Every socket test
 * connects to 127.0.0.1. It reaches either the printer on port 9100 or a listener the test opens
 * itself on a port the OS picks. SocketSDK keeps its address and port in static fields, so each
 * test sets NetworkIP and PortNo before OpenPort. The last test reuses that same client after two
 * failed links to show it still reconnects.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading;
using DeviceCtrl;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The device layer over USB (the driver stand-in), serial (the pty) and TCP.
	/// </summary>
	public class DeviceTests
	{
		[Fact]
		public void UsbPrinterIsListedWithItsDisplayName()
		{
			StandIn printer = StandIn.Shared;
			List<string> found = PrinterControl.GetUsbPrinter();
			Assert.NotEmpty(found);
			string device = found[0];
			// The first listed ID must carry the USB hardware-ID prefix with vendor 195F, and
			// UsbStrHash_To_Disp must map that exact string to the display name.
			Assert.StartsWith(@"USB\VID_195F&PID_", device);
			Assert.Equal("SIM-420", PrinterControl.UsbStrHash_To_Disp[device]);
		}

		[Fact]
		public void ReadCallbackDeliversTheReplyOfACommand()
		{
			StandIn printer = StandIn.Shared;
			// bUseReadCallBack is set in the initializer, before Open, so the reply is expected
			// through DataReceiveCallback and is never read by the test.
			IDev dev = new clsDevSocket("127.0.0.1", 9100) { bUseReadCallBack = true };
			StringBuilder reply = new StringBuilder();
			// Appends happen under a lock on the builder because the callback is not called on the
			// test's thread.
			dev.DataReceiveCallback = data => { lock (reply) reply.Append(Encoding.ASCII.GetString(data)); };
			string err;
			Assert.True(dev.Open(out err), err);
			try
			{
				Assert.True(dev.WriteByte(Encoding.ASCII.GetBytes("\r\n~S,CHECK\r\n"), 1024));
				// Polls at most 100 times with 20 ms sleeps, about two seconds. The assert after
				// the loop turns a timeout into a failure.
				for (int i = 0; i < 100 && !reply.ToString().Contains("00"); i++)
				{
					Thread.Sleep(20);
				}
				Assert.Contains("00", reply.ToString());
			}
			finally
			{
				dev.Close();
			}
		}

		[Fact]
		public void ARefusedOrClosedLinkGivesFalseAndAnErrorText()
		{
			string err;
			// Nothing listens on loopback port 1, so Open must return false with an error text.
			// Write on the unopened device must then return false rather than throw.
			IDev refused = new clsDevSocket("127.0.0.1", 1);
			Assert.False(refused.Open(out err));
			Assert.False(string.IsNullOrEmpty(err));
			Assert.False(refused.Write("~B\r\n"));

			IDev noPort = new clsDevComPort();
			// A serial device name that does not exist must fail the same way as the refused
			// socket.
			noPort.ComInfo.ComName = "/dev/ttyS_COM_none";
			Assert.False(noPort.Open(out err));
			Assert.False(string.IsNullOrEmpty(err));
		}

		[Fact]
		public void SocketClientIsRefusedByAFreePortAndReachesThePrinter()
		{
			StandIn printer = StandIn.Shared;
			// Binding port 0 lets the OS choose a free port. Stopping the listener at once leaves
			// a port with no listener, so OpenPort must return false there.
			System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			free.Start();
			int freePort = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			SocketSDK.SocketSDK.NetworkIP = "127.0.0.1";
			SocketSDK.SocketSDK.PortNo = freePort;
			Assert.False(SocketSDK.SocketSDK.OpenPort());

			SocketSDK.SocketSDK.PortNo = 9100;
			Assert.True(SocketSDK.SocketSDK.OpenPort());
			try
			{
				// ReadString and BlockReadString are both checked against the reply to ~B, which
				// must contain "F/W".
				Assert.True(SocketSDK.SocketSDK.SendStringToPrinter("\r\n~B\r\n"));
				Assert.True(SocketSDK.SocketSDK.ReadString());
				Assert.Contains("F/W", SocketSDK.SocketSDK.GetReceiveString());
				Assert.True(SocketSDK.SocketSDK.SendStringToPrinter("\r\n~B\r\n"));
				Assert.True(SocketSDK.SocketSDK.BlockReadString());
				Assert.Contains("F/W", SocketSDK.SocketSDK.GetReceiveString());
			}
			finally
			{
				SocketSDK.SocketSDK.ClosePort();
			}
		}

		/// <summary>
		/// A printer of the test's own on a free port, which closes (or resets, with no linger) the
		/// connection after the first command it reads.
		/// </summary>
		private static void DroppingPrinter(bool reset)
		{
			System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			new Thread(() =>
			{
				// The accept runs on a background thread so the caller can connect with OpenPort
				// after this method returns. The thread serves one connection, reads once, then
				// disposes the socket and stops the listener.
				using (System.Net.Sockets.Socket peer = listener.AcceptSocket())
				{
					peer.Receive(new byte[512]);
					if (reset)
					{
						// Lingering enabled with a zero timeout makes the dispose send a reset
						// instead of an orderly close.
						peer.LingerState = new System.Net.Sockets.LingerOption(true, 0);
					}
				}
				listener.Stop();
			}) { IsBackground = true }.Start();
			SocketSDK.SocketSDK.NetworkIP = "127.0.0.1";
			SocketSDK.SocketSDK.PortNo = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
		}

		[Fact]
		public void SocketClientFailsWhenThePrinterDropsTheLinkAndStaysUsable()
		{
			StandIn printer = StandIn.Shared;
			DroppingPrinter(false);
			Assert.True(SocketSDK.SocketSDK.OpenPort());
			int result = 0;
			// The call runs on its own thread and is joined for at most 10 seconds. A read loop
			// that misses the close therefore fails the test instead of hanging it. -1 is the
			// expected result after the peer closes.
			Thread disable = new Thread(() => result = SocketSDK.SocketSDK.DisableActiveResponseNetworkProcess()) { IsBackground = true };
			disable.Start();
			Assert.True(disable.Join(10000), "the read loop did not end when the printer closed the link");
			Assert.Equal(-1, result);

			DroppingPrinter(true);
			Assert.True(SocketSDK.SocketSDK.OpenPort());
			Assert.True(SocketSDK.SocketSDK.SendStringToPrinter("~B\r\n"));
			// The pause lets the peer read the command and reset the link first, so
			// BlockReadString meets the reset and must throw a SocketException.
			Thread.Sleep(300);
			Assert.ThrowsAny<System.Net.Sockets.SocketException>(() => SocketSDK.SocketSDK.BlockReadString());

			// Reopening on 9100 after both failures shows the static client is still usable.
			SocketSDK.SocketSDK.PortNo = 9100;
			Assert.True(SocketSDK.SocketSDK.OpenPort());
			try
			{
				Assert.True(SocketSDK.SocketSDK.SendStringToPrinter("\r\n~B\r\n"));
			}
			finally
			{
				SocketSDK.SocketSDK.ClosePort();
			}
		}
	}
}
