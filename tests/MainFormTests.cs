/*
 * Drives MainForm in a shown window. The tests cover downloading from a MeterStandIn process into
 * the chart, the error from a port with no meter, and saving data as XML, CSV and text, then
 * opening it again. They also cover refusing a file that is not saved data and saving the active
 * chart as an image. Controls are reached by name through RealTimeTests.Find, and each test types
 * its port into comboPort before acting.
 */
using System;
using System.Drawing;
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
				// An UploadDialog that is never cancelled lets the download run to its end, and
				// the five records of the default memory become five chart points.
				form.Download(new UploadDialog());
				KestrelChart chart = RealTimeTests.Find<KestrelChart>(form, "kestrelChart");
				Assert.Equal(5, chart.chart3.Series[0].Points.Count);
				Assert.Equal("Wind speed", chart.chart3.Series[0].ToolTip);
				TextBox remarks = RealTimeTests.Find<TextBox>(form, "txtRemarks");
				remarks.Text = "Roof mast";

				UploadDialog cancelling = new UploadDialog();
				// The handler clicks cancel as soon as the dialog is shown. The remarks typed
				// after the first download survive, so a cancelled download keeps the data the
				// form already showed.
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
				// The open error comes out of Download itself, so its caller has to handle it.
				Assert.ThrowsAny<IOException>(() => form.Download(new UploadDialog()));
			}
		}

		/// <summary>
		/// A window showing data opened from a file that KestrelMemory saved.
		/// </summary>
		static MainForm OpenMainFormWithData(string file)
		{
			// Saves a two-record set through KestrelMemory, then opens it in a form whose port has
			// no meter, so everything shown comes from the file.
			string[] names = { "DT", "WS", "TP" };
			KestrelMemory memory = new KestrelMemory();
			memory.IntervalSet = new IntervalSet(new IntervalData[] {
				new IntervalData("86400,1.5,20.5", names),
				new IntervalData("86460,2.5,21.5", names) },
				names, new string[] { "s", "m/s", "°C" });
			memory.Remarks = "Roof mast\r\nnorth side";
			memory.SaveToXml(file);
			MainForm form = OpenMainForm("/tmp/ttyKestrelAbsent0");
			form.OpenData(file);
			return form;
		}

		[Fact]
		public void SavedDataOpensAgainAndTheExportPromptAsksUntilToldNotTo()
		{
			string file = Path.GetTempFileName();
			int prompts = 0;
			// A WinForms timer ticks on the UI thread's message loop, so it can answer the export
			// prompt while SaveData waits on it; it checks "don't ask", presses OK and counts each
			// prompt.
			Timer answer = new Timer();
			answer.Interval = 100;
			answer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is FileExportPromptDlg)
					{
						prompts++;
						RealTimeTests.Find<CheckBox>(open, "chkBoxDontAsk").Checked = true;
						RealTimeTests.Find<Button>(open, "btnOK").PerformClick();
						break;
					}
				}
			};
			answer.Start();
			try
			{
				using (MainForm form = OpenMainFormWithData(file))
				{
					// The second argument picks the format, as the file contents checked below
					// show: 2 is CSV, 3 is text and 1 is the XML that OpenData reads back.
					form.SaveData(file + ".csv", 2);
					form.SaveData(file + ".txt", 3);
					RealTimeTests.Find<TextBox>(form, "txtRemarks").Text = "Roof mast, south side";
					form.SaveData(file, 1);
				}
				// Only one prompt appears over the three saves, after "don't ask" was checked on
				// it.
				Assert.Equal(1, prompts);
				Assert.Equal("FORMATTED DATE-TIME,DT,WS,TP", File.ReadAllLines(file + ".csv")[0]);
				Assert.EndsWith("2.5,21.5", File.ReadAllLines(file + ".csv")[3]);
				Assert.EndsWith("    2.5   21.5", File.ReadAllLines(file + ".txt")[4]);

				using (MainForm form = OpenMainForm("/tmp/ttyKestrelAbsent0"))
				{
					form.OpenData(file);
					KestrelChart chart = RealTimeTests.Find<KestrelChart>(form, "kestrelChart");
					Assert.Equal(2, chart.chart3.Series[2].Points.Count);
					// The remarks edited just before the XML save come back as the chart title, so
					// the save takes txtRemarks as it stands at that moment.
					Assert.Equal("Roof mast, south side", chart.chart3.Titles["Title"].Text);
				}
			}
			finally
			{
				answer.Dispose();
				File.Delete(file);
				File.Delete(file + ".csv");
				File.Delete(file + ".txt");
			}
		}

		[Fact]
		public void OpenRefusesAFileThatIsNotSavedDataAndKeepsTheDataShown()
		{
			string file = Path.GetTempFileName();
			try
			{
				using (MainForm form = OpenMainFormWithData(file))
				{
					File.WriteAllText(file, "<KestrelSamples/>");
					// The failed open throws, and the title still shows "Roof mast", the first
					// line of the remarks opened before.
					Assert.Throws<InvalidOperationException>(() => form.OpenData(file));
					Assert.Equal("Roof mast", RealTimeTests.Find<KestrelChart>(form, "kestrelChart").chart3.Titles["Title"].Text);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void TheActiveChartSavesItselfAsAnImageAndJpgIsRefused()
		{
			string file = Path.GetTempFileName();
			try
			{
				using (MainForm form = OpenMainFormWithData(file))
				{
					form.SaveChartImage(file + ".png");
					KestrelChart chart = RealTimeTests.Find<KestrelChart>(form, "kestrelChart");
					using (Image image = Image.FromFile(file + ".png"))
						Assert.Equal(chart.chart3.Size, image.Size);
					// A .jpg name throws ApplicationException and no file is written.
					Assert.Throws<ApplicationException>(() => form.SaveChartImage(file + ".jpg"));
					Assert.False(File.Exists(file + ".jpg"));
				}
			}
			finally
			{
				File.Delete(file);
				File.Delete(file + ".png");
			}
		}
	}
}
