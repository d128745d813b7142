/*
 * Tests real-time sampling at several levels. This covers the main window's tiles,
 * RealTimeSampling falling back to the 'O' request, and RealTimeDataAnalyzer parsing both replies
 * into one table of RealTimeDataPoint. It also covers a point's running statistics and the compass
 * tile. Find and WaitFor are shared with MainFormTests, and WaitFor pumps window messages while it
 * waits, so work posted to the form's thread gets done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DalteVo.Kestrel.Communicator;
using DalteVo.Kestrel.Communicator.Properties;
using DalteVo.Kestrel.Communicator.usercontrols;
using Xunit;

namespace DalteVo.Kestrel.Tests
{
	public class RealTimeTests
	{
		internal static T Find<T>(Control form, string name) where T : Control
		{
			// Searches all nested controls and takes the first match; a missing name throws
			// IndexOutOfRangeException from the empty array.
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Waits for the condition while the window's messages are handled.
		/// </summary>
		internal static void WaitFor(Func<bool> condition)
		{
			// Gives up after 30 seconds, then asserts the condition once more, so a timeout fails
			// the test.
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!condition() && DateTime.Now < end)
			{
				// DoEvents handles queued window messages, so updates posted to the form are
				// applied between checks.
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.True(condition());
		}

		[Fact]
		public void StartShowsATileAReadingAndClosingStopsTheSampling()
		{
			using (MeterStandIn meter = new MeterStandIn())
			using (MainForm form = new MainForm())
			{
				form.Show();
				Find<ComboBox>(form, "comboPort").Text = meter.Port;
				Find<NumericUpDown>(form, "numInterval").Value = 1;
				Find<Button>(form, "btnStart").PerformClick();

				// The third reading has no heat index.
				FlowLayoutPanel tiles = Find<FlowLayoutPanel>(form, "flowTiles");
				// There are eleven tiles, one per field of the 'S' reply, and the fifth, the heat
				// index, becomes a datapointdisabled once a reading without that value arrives.
				WaitFor(() => tiles.Controls.Count == 11 && tiles.Controls[4] is datapointdisabled);
				Assert.IsType<datapoint>(tiles.Controls[0]);
				// The labels show statistics over every reading since Start, not only the latest
				// one.
				Assert.Equal("1.2 2.3 3.1", Find<Label>(tiles.Controls[0], "lblMinValue").Text + " "
					+ Find<Label>(tiles.Controls[0], "lblAvgValue").Text + " " + Find<Label>(tiles.Controls[0], "lblMaxValue").Text);
				Assert.Equal("°C", Find<Label>(tiles.Controls[1], "lblUnit").Text);
				// Tile 10 holds the bearing field, shown as a compass point.
				Assert.Equal("ENE", ((direction)tiles.Controls[10]).CurrentDirection);
				// Command is static and records which request the sampling settled on.
				Assert.Equal('S', RealTimeSampling.Command);

				try
				{
					form.Close();
					// Closing sets the static ApplicationClosing and stops the sampling; finally
					// resets the flag so it does not carry into later tests.
					Assert.True(MainForm.ApplicationClosing);
					Assert.True(RealTimeSampling.IsStoppedRunning);
				}
				finally
				{
					MainForm.ApplicationClosing = false;
				}
			}
		}

		[Fact]
		public void SamplingFallsBackToOForAMeterThatKnowsOnlyO()
		{
			using (MeterStandIn meter = new MeterStandIn(true))
			{
				// The port for RealTimeSampling is set through Settings.Default.
				Settings.Default.port = meter.Port;
				RealTimeSampling sampling = new RealTimeSampling();
				List<string> speeds = new List<string>();
				// RaiseError gets an empty handler so sampling has one to call.
				sampling.RaiseError = delegate { };
				sampling.DisplayData = delegate (Hashtable points, string sampleTime)
				{
					// Only calls that carry a sample time are counted; the lock keeps the list
					// consistent between the sampling side adding and WaitFor reading.
					if (sampleTime.Length > 0)
						lock (speeds)
							speeds.Add(((RealTimeDataPoint)points["WS"]).CurrentValueString);
				};
				sampling.Start(1000);
				WaitFor(() => { lock (speeds) return speeds.Count >= 2; });
				sampling.Stop(true);

				Assert.Equal('O', RealTimeSampling.Command);
				Assert.Equal(new string[] { "1.2", "2.5" }, speeds.GetRange(0, 2));
			}
		}

		[Fact]
		public void AnalyzerParsesSAndORepliesIntoOneTableAndResetsIt()
		{
			RealTimeDataAnalyzer analyzer = new RealTimeDataAnalyzer(new SyncEvents());
			Hashtable shown = null;
			analyzer.DisplayData = delegate (Hashtable points, string sampleTime) { shown = points; };

			// An 'S' reply is three CR-LF lines; the names become table keys, rP maps to its full
			// name, and '---' gives NaN.
			analyzer.ParseResponse('S', "WS,rP\r\nm/s,mb\r\n1.2,---\r\n", "12/01/2026 10:00:00 AM");
			RealTimeDataPoint speed = (RealTimeDataPoint)shown["WS"];
			Assert.Equal("Wind speed", speed.Name);
			Assert.Equal("m/s", speed.Unit);
			Assert.Equal(1.2, speed.CurrentValue);
			Assert.Equal("Reference pressure", ((RealTimeDataPoint)shown["rP"]).Name);
			Assert.True(double.IsNaN(((RealTimeDataPoint)shown["rP"]).CurrentValue));

			analyzer.ParseResponse('O', "849434400,2.5,21.4,44.8,1013.0,35", "12/01/2026 10:00:02 AM");
			// The 'O' reply reuses the point already in the table for WS, and having no units line
			// it sets the unit to empty.
			Assert.Same(speed, shown["WS"]);
			// The unit went from m/s to none, so the statistics in m/s are dropped.
			Assert.Equal(String.Empty, speed.Unit);
			Assert.True(double.IsNaN(speed.CurrentValue));
			Assert.Equal(double.PositiveInfinity, speed.Min);
			RealTimeDataPoint seconds = (RealTimeDataPoint)shown["DT"];
			// DT, absent from the 'S' reply, is added as a new point holding the seconds count.
			Assert.Equal(849434400, seconds.CurrentValue);

			analyzer.Reset();
			// Reset brings points back to the state of a new point: NaN value and +infinity
			// minimum.
			Assert.True(double.IsNaN(seconds.CurrentValue));
			Assert.Equal(double.PositiveInfinity, seconds.Min);
		}

		[Fact]
		public void DataPointKeepsMinAvgMaxUntilAValueThatIsNoNumber()
		{
			RealTimeDataPoint point = new RealTimeDataPoint("Wind speed");
			foreach (string value in new string[] { "2", "4", "9" })
				point.SetValue(value, "m/s");
			// The values 2, 4 and 9 give a minimum of 2, an average of 15 / 3 = 5 and a maximum of
			// 9.
			Assert.Equal(new double[] { 2, 5, 9 }, new double[] { point.Min, point.Avg, point.Max });

			point.SetValue("---", "m/s");
			Assert.True(double.IsNaN(point.CurrentValue));
			Assert.Equal(String.Empty, point.CurrentValueString);
			// A value that is no number clears the statistics back to the empty state, min
			// +infinity, max -infinity and average 0, so the next number starts a new run.
			Assert.Equal(new double[] { double.PositiveInfinity, 0, double.NegativeInfinity }, new double[] { point.Min, point.Avg, point.Max });
		}

		[Theory]
		[InlineData("0", "N")]
		[InlineData("350", "N")]
		[InlineData("371.25", "")]
		[InlineData("abc", "")]
		public void DirectionShowsTheCompassPointOfABearing(string bearing, string point)
		{
			direction tile = new direction();
			// Both 0 and 350 show N, while 371.25 and a non-number show no point; CurrentValue
			// keeps the text as given.
			tile.SetDirection(bearing);
			Assert.Equal(bearing, tile.CurrentValue);
			Assert.Equal(point, tile.CurrentDirection);
		}
	}
}
