using System;
using System.IO;
using System.Windows.Forms;
using DalteVo.Kestrel.Communicator;
using Xunit;

namespace DalteVo.Kestrel.Tests
{
	public class MainFormTests
	{
		static MainForm OpenMainForm(string port)
		{
			MainForm form = new MainForm();
			form.Show();
			RealTimeTests.Find<ComboBox>(form, "comboPort").Text = port;
			return form;
		}

		[Fact]
		public void DownloadChartsTheRecordsAndACancelledOneKeepsThem()
		{
			using (MeterStandIn meter = new MeterStandIn())
			using (MainForm form = OpenMainForm(meter.Port))
			{
				form.Download(new UploadDialog());
				KestrelChart chart = RealTimeTests.Find<KestrelChart>(form, "kestrelChart");
				Assert.Equal(5, chart.chart3.Series[0].Points.Count);
				Assert.Equal("Wind speed", chart.chart3.Series[0].ToolTip);
				TextBox remarks = RealTimeTests.Find<TextBox>(form, "txtRemarks");
				remarks.Text = "Roof mast";

				UploadDialog cancelling = new UploadDialog();
				cancelling.Shown += delegate { RealTimeTests.Find<Button>(cancelling, "btnCancelUpload").PerformClick(); };
				form.Download(cancelling);
				Assert.True(cancelling.CancelRequested());
				Assert.Equal("Roof mast", remarks.Text);
			}
		}

		[Fact]
		public void DownloadFromAPortWithNoMeterThrows()
		{
			using (MainForm form = OpenMainForm("/tmp/ttyKestrelAbsent0"))
			{
				Assert.ThrowsAny<IOException>(() => form.Download(new UploadDialog()));
			}
		}
	}
}
