using System;
using DalteVo.Kestrel;

namespace DalteVo.Kestrel.Example
{
	/// <summary>
	/// The library's example: KestrelExample.exe PORT talks to the meter on PORT.
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			using (IOManager manager = new IOManager(args[0]))
			{
				Console.WriteLine("Device id: " + manager.ReadDeviceId());
				manager.SetDateTime();
				Console.WriteLine("Clock set to " + DateTime.Now);
				KestrelMemory memory = manager.ReadMemory(null);
				Console.WriteLine("Downloaded {0} records of {1}, model {2}", memory.IntervalSet.Intervals.Length,
					String.Join(",", memory.IntervalSet.FieldNames), memory.Model);
				memory.IntervalSet.SaveToXml("kestrel.xml");
				memory.IntervalSet.SaveToCsv("kestrel.csv");
				memory.IntervalSet.SaveToTxt("kestrel.txt");
				Console.WriteLine("Saved kestrel.xml, kestrel.csv and kestrel.txt");
				manager.RestoreUnitsDefaults(true);
				Console.WriteLine("Metric units restored");
				manager.RestoreDefaultCalibration();
				Console.WriteLine("Calibration restored");
				manager.ClearMemory();
				Console.WriteLine("Memory cleared");
			}
		}
	}
}
