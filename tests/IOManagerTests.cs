/*
 * Drives IOManager against a MeterStandIn process that serves a memory file over its own port,
 * with a fresh process for each test. The tests check the reply of each request: the id line,
 * real-time readings in two formats, the memory dump with its names, units and records, clock
 * setting, clearing and the restores. In each test the meter is created before the manager and
 * disposed after it. That way the port exists when the IOManager constructor opens it, and the
 * manager is disposed before the process is killed.
 */
using System;
using System.IO;
using DalteVo.Kestrel;
using Xunit;

namespace DalteVo.Kestrel.Tests
{
	public class IOManagerTests
	{
		/// <summary>
		/// Returns true on every call, so ReadMemory, which is given this callback, gives back null
		/// rather than a memory.
		/// </summary>
		class Cancelling : ICallback
		{
			public bool CancelRequested() { return true; }
		}

		[Fact]
		public void ReadDeviceIdGivesTheMetersIdLine()
		{
			using (MeterStandIn meter = new MeterStandIn())
			using (IOManager manager = new IOManager(meter.Port))
			{
				Assert.Equal("Kestrel meter stand-in, memory kestrel-memory.csv", manager.ReadDeviceId());
			}
		}

		[Fact]
		public void ReadRealTimeDataGivesTheNextReadingInTheSAndOFormats()
		{
			using (MeterStandIn meter = new MeterStandIn())
			using (IOManager manager = new IOManager(meter.Port))
			{
				// The 'S' reply is three lines joined by the platform newline: field names, then
				// units, then one reading.
				string[] lines = manager.ReadRealTimeData('S', 3000).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
				Assert.Equal("WS,TP,WC,RH,HI,DP,WB,BP,AL,DA,MG", lines[0]);
				Assert.Equal("m/s,?C,?C,%,?C,?C,?C,mb,m,m,?M", lines[1]);
				Assert.Equal("1.2,21.4,21.4,45.2,21.1,9.0,14.2,1013.2,-1.5,120,12", lines[2]);

				// The 'O' reply is one comma-separated line; field 0 holds the clock, which the
				// SetDateTime test reads, so only fields 1 to 5 are compared here.
				string[] fields = manager.ReadRealTimeData('O', 3000).Split(',');
				Assert.Equal(new string[] { "2.5", "21.9", "44.8", "1013.0", "35" }, new string[] { fields[1], fields[2], fields[3], fields[4], fields[5] });
			}
		}

		[Fact]
		public void ReadMemoryGivesNamesUnitsAndRecords()
		{
			using (MeterStandIn meter = new MeterStandIn())
			using (IOManager manager = new IOManager(meter.Port))
			{
				// With a null callback nothing can cancel, and the whole default memory comes back
				// as five records.
				IntervalSet set = manager.ReadMemory(null).IntervalSet;
				Assert.Equal("DT,WS,TP,WC,RH,HI,DP,WB,BP,AL,DA,MG", String.Join(",", set.FieldNames));
				Assert.Equal("s,m/s,°C,°C,%,°C,°C,°C,mb,m,m,°M", String.Join(",", set.FieldUnits));
				Assert.Equal(5, set.Intervals.Length);
				Assert.Equal(new DateTime(2026, 12, 1, 10, 20, 0), set.Intervals[2].DateTime);
				Assert.Equal(3.1, set.Intervals[2].GetProperty(KestrelProperty.WindSpeed));
				// A record keeps loading when one of its fields is unavailable; that field simply
				// reads as NaN.
				Assert.True(double.IsNaN(set.Intervals[2].GetProperty(KestrelProperty.HeatIndex)));
			}

			// A bearing in plain degrees: the line carries the unit as a lone '?'.
			string memory = Path.GetTempFileName();
			// Written in ISO-8859-1, so the degree sign is a single byte in the file the process
			// serves.
			File.WriteAllText(memory, "DT,MG\ns,°\n849434400,12\n", System.Text.Encoding.GetEncoding("iso-8859-1"));
			try
			{
				// False leaves the meter answering every request, and the second argument makes it
				// serve this file instead of the default memory.
				using (MeterStandIn meter = new MeterStandIn(false, memory))
				using (IOManager manager = new IOManager(meter.Port))
					Assert.Equal("s,°", String.Join(",", manager.ReadMemory(null).IntervalSet.FieldUnits));
			}
			finally
			{
				// Deleted in finally, so the temp file goes even when the port open or the
				// assertion fails.
				File.Delete(memory);
			}
		}

		[Fact]
		public void ReadMemoryGivesNullWhenTheCallbackCancels()
		{
			using (MeterStandIn meter = new MeterStandIn())
			using (IOManager manager = new IOManager(meter.Port))
			{
				Assert.Null(manager.ReadMemory(new Cancelling()));
			}
		}

		[Fact]
		public void SetDateTimeSetsTheClockThatTheOReadingCarries()
		{
			using (MeterStandIn meter = new MeterStandIn())
			using (IOManager manager = new IOManager(meter.Port))
			{
				manager.SetDateTime();
				NKDateTime clock = new NKDateTime(manager.ReadRealTimeData('O', 3000).Split(',')[0]);
				// The clock is read back from field 0 of an 'O' reply through NKDateTime; a minute
				// either way allows for the round trip.
				Assert.InRange((DateTime.Now - clock).TotalSeconds, -60, 60);
			}
		}

		[Fact]
		public void ClearMemoryEmptiesTheLogAndTheRestoresComplete()
		{
			using (MeterStandIn meter = new MeterStandIn())
			using (IOManager manager = new IOManager(meter.Port))
			{
				// Both restore flags and the calibration restore are sent first, so the test
				// passes only if each returns and the memory read after ClearMemory still has
				// names but no records.
				manager.RestoreUnitsDefaults(true);
				manager.RestoreUnitsDefaults(false);
				manager.RestoreDefaultCalibration();
				manager.ClearMemory();
				Assert.Empty(manager.ReadMemory(null).IntervalSet.Intervals);
			}
		}

		[Fact]
		public void APortThatDoesNotExistThrowsOnOpen()
		{
			// The constructor opens the port itself, so a path with no device behind it fails at
			// once; any IOException subtype passes.
			Assert.ThrowsAny<IOException>(() => new IOManager("/tmp/ttyKestrelAbsent0"));
		}
	}
}
