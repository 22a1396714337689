using System.Collections.Generic;
using System.Text;
using System.Threading;
using DeviceCtrl;
using QLabelSDK;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The device layer over USB (the driver stand-in), serial (the pty) and TCP.
	/// </summary>
	public class DeviceTests
	{
		private static string FirstUsbPrinter()
		{
			StandIn printer = StandIn.Shared;
			List<string> found = PrinterControl.GetUsbPrinter();
			Assert.NotEmpty(found);
			return found[0];
		}

		[Fact]
		public void UsbPrinterIsListedWithItsDisplayName()
		{
			string device = FirstUsbPrinter();

			Assert.StartsWith(@"USB\VID_195F&PID_", device);
			Assert.Equal("SIM-420", PrinterControl.UsbStrHash_To_Disp[device]);
			Assert.Equal(device, PrinterControl.UsbStrHash_To_Ori["SIM-420"]);
		}

		[Fact]
		public void QueryGetsTheFirmwareLinesOverEachLink()
		{
			string device = FirstUsbPrinter();
			PrintJob usb = new PrintJob { CommunicationType = CommunicationType.USB, USBName = device };
			PrintJob com = new PrintJob { CommunicationType = CommunicationType.COM, COMName = "/dev/ttyS_COM7", BaudRate = 9600 };
			PrintJob net = new PrintJob { CommunicationType = CommunicationType.Network, USBName = "127.0.0.1", NetworkPort = 9100 };

			foreach (PrintJob job in new[] { usb, com, net })
			{
				Assert.Contains("F/W : SIM-420", job.SendQuery("\r\n~B", "F/W", 0));
			}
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
		public void SocketClientReachesThePrinter()
		{
			StandIn printer = StandIn.Shared;
			SocketSDK.SocketSDK.NetworkIP = "127.0.0.1";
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
