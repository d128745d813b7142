using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalteVo.Kestrel.Tests
{
	/// <summary>
	/// Starts the meter stand-in of stubs/ on a pseudo-terminal of its own, with its memory from
	/// stubs/kestrel-memory.csv or the given file, and stops it. The test process runs with stubs/ptyserial.so preloaded.
	/// </summary>
	sealed class MeterStandIn : IDisposable
	{
		static int count;
		readonly Process process;
		public readonly string Port;

		public MeterStandIn(bool onlyO = false, string memory = "kestrel-memory.csv")
		{
			string stubs = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(stubs, "stubs")))
				stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
			stubs = Path.Combine(stubs, "stubs");
			Port = String.Format("/tmp/ttyKestrelTest{0}_{1}", Process.GetCurrentProcess().Id, Interlocked.Increment(ref count));
			ProcessStartInfo start = new ProcessStartInfo("python3", String.Format("\"{0}\" {1} \"{2}\"{3}",
				Path.Combine(stubs, "kestrel_device.py"), Port, Path.Combine(stubs, memory), onlyO ? " --only-o" : ""));
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			process = Process.Start(start);
			process.BeginOutputReadLine();
			while (!File.Exists(Port))
				Thread.Sleep(50);
		}

		public void Dispose()
		{
			process.Kill();
			process.WaitForExit();
			File.Delete(Port);
		}
	}
}
