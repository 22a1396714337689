using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The stand-in printer (bin/StandInPrinter.exe) started for the tests, with what it logs.
	/// Shared is the one on the default links the program finds by itself (USB 9200, TCP 9100,
	/// /dev/ttyS_COM7, UDP 8888).
	/// </summary>
	public sealed class StandIn : IDisposable
	{
		private static StandIn shared;
		private readonly Process process;
		private readonly List<string> log = new List<string>();

		public static StandIn Shared
		{
			get { return shared ?? (shared = new StandIn()); }
		}

		public static string BinFolder
		{
			get { return Path.GetDirectoryName(typeof(StandIn).Assembly.Location); }
		}

		public StandIn(params string[] options)
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(BinFolder, "StandInPrinter.exe") + "\" " + string.Join(" ", options))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			};
			start.EnvironmentVariables.Remove("LD_PRELOAD");
			process = Process.Start(start);
			process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
			process.BeginOutputReadLine();
			AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
			if (!WaitLog("READY", 20000))
			{
				throw new InvalidOperationException("the stand-in printer did not start");
			}
		}

		/// <summary>
		/// Waits until a line the stand-in printed since Mark() contains text.
		/// </summary>
		public bool WaitLog(string text, int timeoutMs)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			do
			{
				lock (log)
				{
					if (log.Exists(l => l.Contains(text)))
					{
						return true;
					}
				}
				Thread.Sleep(20);
			} while (DateTime.Now < end);
			return false;
		}

		/// <summary>
		/// Forgets what was logged so far.
		/// </summary>
		public void Mark()
		{
			lock (log)
			{
				log.Clear();
			}
		}

		public void Dispose()
		{
			try
			{
				if (!process.HasExited)
				{
					process.Kill();
					process.WaitForExit(5000);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
