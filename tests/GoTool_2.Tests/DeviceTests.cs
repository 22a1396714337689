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
			Assert.StartsWith(@"USB\VID_195F&PID_", device);
			Assert.Equal("SIM-420", PrinterControl.UsbStrHash_To_Disp[device]);
		}

		[Fact]
		public void ReadCallbackDeliversTheReplyOfACommand()
		{
			StandIn printer = StandIn.Shared;
			IDev dev = new clsDevSocket("127.0.0.1", 9100) { bUseReadCallBack = true };
			StringBuilder reply = new StringBuilder();
			dev.DataReceiveCallback = data => { lock (reply) reply.Append(Encoding.ASCII.GetString(data)); };
			string err;
			Assert.True(dev.Open(out err), err);
			try
			{
				Assert.True(dev.WriteByte(Encoding.ASCII.GetBytes("\r\n~S,CHECK\r\n"), 1024));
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
			IDev refused = new clsDevSocket("127.0.0.1", 1);
			Assert.False(refused.Open(out err));
			Assert.False(string.IsNullOrEmpty(err));
			Assert.False(refused.Write("~B\r\n"));

			IDev noPort = new clsDevComPort();
			noPort.ComInfo.ComName = "/dev/ttyS_COM_none";
			Assert.False(noPort.Open(out err));
			Assert.False(string.IsNullOrEmpty(err));
		}

		[Fact]
		public void SocketClientIsRefusedByAFreePortAndReachesThePrinter()
		{
			StandIn printer = StandIn.Shared;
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
				Assert.True(SocketSDK.SocketSDK.SendStringToPrinter("\r\n~B\r\n"));
				Assert.True(SocketSDK.SocketSDK.ReadString());
				Assert.Contains("F/W", SocketSDK.SocketSDK.GetReceiveString());
			}
			finally
			{
				SocketSDK.SocketSDK.ClosePort();
			}
		}
	}
}
