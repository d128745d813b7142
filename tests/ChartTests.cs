using System;
using System.Threading;
using System.Windows.Forms;
using DalteVo.Kestrel.Communicator;
using DalteVo.Kestrel.Communicator.Properties;
using Dundas.Charting.WinControl;
using Xunit;

namespace DalteVo.Kestrel.Tests
{
	public class ChartTests : IDisposable
	{
		static readonly string[] names = { "DT", "WS", "TP", "WC", "RH" };
		readonly KestrelMemory memory = new KestrelMemory();
		readonly KestrelChart kestrelChart = new KestrelChart();

		public ChartTests()
		{
			Settings.Default.Chart1Left = String.Empty;
			Settings.Default.Save();
			memory.IntervalSet = new IntervalSet(new IntervalData[] {
				new IntervalData("86400,1.5,20.5,20.5,45", names),
				new IntervalData("86460,---,21.5,21.5,44", names),
				new IntervalData("86520,2.5,22.5,22.5,43", names) },
				names, new string[] { "s", "m/s", "°C", "°C", "%" });
			memory.Remarks = "Roof mast\r\nnorth side";
		}

		public void Dispose()
		{
			Settings.Default.Chart1Left = String.Empty;
			Settings.Default.Save();
		}

		[Fact]
		public void RenderChartDrawsTheModelsDefaultSeriesWithTheRemarksTitle()
		{
			ChartSettings settings = new ChartSettings(memory, kestrelChart, memory.IntervalSet);
			settings.RenderChart();

			Chart chart = settings.ActiveChart;
			Assert.Same(kestrelChart.chart3, chart);
			Assert.Equal(2, chart.Series[0].Points.Count);
			Assert.Equal(new DateTime(2000, 1, 2, 0, 2, 0).ToOADate(), chart.Series[0].Points[1].Key);
			Assert.Equal(2.5, chart.Series[0].Points[1].Value);
			Assert.Equal("WS m/s", chart.ChartAreas["Chart1"].AxisY.Title);
			Assert.Equal(3, chart.Series[2].Points.Count);
			Assert.Equal("WC", chart.Series[4].LegendText);
			Assert.Equal("Wind chill", chart.Series[4].ToolTip);
			foreach (int right in new int[] { 1, 3, 5 })
				Assert.False(chart.Series[right].Enabled);
			Assert.Equal(String.Empty, chart.ChartAreas["Chart1"].AxisY2.Title);
			Assert.Equal("g", chart.ChartAreas["Chart3"].AxisX.LabelStyle.Format);
			Assert.True(chart.Titles["Title"].Visible);
			Assert.Equal("Roof mast", chart.Titles["Title"].Text);
		}

		[Fact]
		public void ASavedDefaultIsReadBackByTheNextChartSettings()
		{
			ChartSettings settings = new ChartSettings(memory, kestrelChart, memory.IntervalSet);
			settings.Show();
			RealTimeTests.Find<NumericUpDown>(settings, "numCharts").Value = 2;
			RealTimeTests.Find<ComboBox>(settings, "comboChart1Right").SelectedItem = "Relative Humidity";
			RealTimeTests.Find<Button>(settings, "btnSetDefault").PerformClick();
			settings.Close();
			memory.Remarks = String.Empty;

			settings = new ChartSettings(memory, kestrelChart, memory.IntervalSet);
			settings.RenderChart();
			Chart chart = settings.ActiveChart;
			Assert.Same(kestrelChart.chart2, chart);
			Assert.Equal(AxisType.Secondary, chart.Series[1].YAxisType);
			Assert.Equal(43, chart.Series[1].Points[2].Value);
			Assert.Equal("RH %", chart.ChartAreas["Chart1"].AxisY2.Title);
			Assert.Equal(3, chart.Series[2].Points.Count);
			Assert.False(chart.Titles["Title"].Visible);
		}

		[Fact]
		public void RealTimeTimerSetsItsEventEachIntervalAndNoMoreAfterStop()
		{
			AutoResetEvent sampleTime = new AutoResetEvent(false);
			using (RealTimeTimer timer = new RealTimeTimer(sampleTime))
			{
				timer.Start(100);
				Assert.True(sampleTime.WaitOne(1000));
				Assert.True(sampleTime.WaitOne(1000));
				timer.Stop();
				sampleTime.Reset();
				Assert.False(sampleTime.WaitOne(500));
				timer.Start();
				Assert.True(sampleTime.WaitOne(1000));
			}
		}

		[Theory]
		[InlineData("chart.bmp", ChartImageFormat.Bmp)]
		[InlineData("chart.EMF", ChartImageFormat.Emf)]
		[InlineData("chart.gif", ChartImageFormat.Gif)]
		[InlineData("chart.jpeg", ChartImageFormat.Jpeg)]
		[InlineData("chart.png", ChartImageFormat.Png)]
		[InlineData("chart.tiff", ChartImageFormat.Tiff)]
		public void GetImageFormatFollowsTheExtension(string file, ChartImageFormat format)
		{
			Assert.Equal(format, Utils.GetImageFormat(file));
		}

		[Fact]
		public void GetImageFormatRefusesJpg()
		{
			Assert.Throws<ApplicationException>(() => Utils.GetImageFormat("chart.jpg"));
		}
	}
}
