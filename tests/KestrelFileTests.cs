/*
 * Exercises the export and reload path of IntervalSet and KestrelMemory. It covers CSV,
 * fixed-width text and XML output from a two-record set, and an XML round trip that keeps the
 * remarks. It also checks model detection from field codes, the name look-ups of KestrelProperties
 * and the NKDateTime conversions. xUnit makes a new instance for each test, so each test gets its
 * own temp file, which Dispose deletes.
 */
using System;
using System.IO;
using System.Xml;
using DalteVo.Kestrel;
using Xunit;

namespace DalteVo.Kestrel.Tests
{
	public class KestrelFileTests : IDisposable
	{
		/// <summary>
		/// DT comes first, as in a dump line; the position of each name gives the value at that
		/// position its property.
		/// </summary>
		static readonly string[] names = { "DT", "WS", "TP", "HI" };
		readonly string file = Path.GetTempFileName();

		public void Dispose()
		{
			File.Delete(file);
		}

		static IntervalSet Set()
		{
			// The first record has no heat index ('---' becomes NaN) and the second has a negative
			// temperature, so both the NaN marker and the sign show in every export.
			return new IntervalSet(new IntervalData[] {
				new IntervalData("86400,1.25,21.4,---", names),
				new IntervalData("86460,2.5,-3,19.5", names) },
				names, new string[] { "s", "m/s", "°C", "°C" });
		}

		[Fact]
		public void SaveToCsvWritesHeaderRowsAndStarsForNaN()
		{
			Set().SaveToCsv(file);
			// The first column formats the DT seconds as a date-time and DT itself follows raw.
			// 1.25 is written with one decimal as 1.3, -3 as -3.0, and NaN as ***.
			Assert.Equal(new string[] {
				"FORMATTED DATE-TIME,DT,WS,TP,HI",
				"YYYY-MM-DD HH:MM:SS,s,m/s,°C,°C",
				"2000-01-02 00:00:00,86400,1.3,21.4,***",
				"2000-01-02 00:01:00,86460,2.5,-3.0,19.5" }, File.ReadAllLines(file));

			// A decimal comma would split each value into two columns.
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// Switches to a culture whose decimal separator is a comma; finally restores the old
			// culture so later tests on this thread are unaffected.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				Set().SaveToCsv(file);
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
			Assert.Equal("2000-01-02 00:01:00,86460,2.5,-3.0,19.5", File.ReadAllLines(file)[3]);
		}

		[Fact]
		public void SaveToTxtWritesColumnsOfEachPropertysWidth()
		{
			Set().SaveToTxt(file);
			// Columns are right-aligned: 19 characters for the date, 13 for DT and 7 for each of
			// WS, TP and HI, so the rule of dashes is 53 characters long.
			Assert.Equal(new string[] {
				"FORMATTED DATE-TIME           DT     WS     TP     HI",
				"YYYY-MM-DD HH:MM:SS            s    m/s     °C     °C",
				"-----------------------------------------------------",
				"2000-01-02 00:00:00        86400    1.3   21.4    ***",
				"2000-01-02 00:01:00        86460    2.5   -3.0   19.5" }, File.ReadAllLines(file));
		}

		[Fact]
		public void SaveToXmlWritesASampleElementARecordNamedByFullName()
		{
			Set().SaveToXml(file);
			XmlDocument document = new XmlDocument();
			document.Load(file);
			// There is one KestrelSample per record, and its child elements are named by the full
			// property name with underscores for spaces, as Wind_speed and Heat_index show.
			XmlNodeList samples = document.SelectNodes("/KestrelSamples/KestrelSample");
			Assert.Equal(2, samples.Count);
			Assert.Equal("2000-01-02T00:01:00", samples[1]["DateTime"].InnerText);
			Assert.Equal("2.5", samples[1]["Wind_speed"].InnerText);
			Assert.Equal("NaN", samples[0]["Heat_index"].InnerText);
			// Only one DateTime child is written for each sample, although DT is also among the
			// field names.
			Assert.Equal(1, samples[0].SelectNodes("DateTime").Count);
		}

		[Fact]
		public void KestrelMemoryComesBackFromItsXmlWithRemarksLineBreaks()
		{
			KestrelMemory memory = new KestrelMemory();
			memory.IntervalSet = Set();
			// The CR-LF inside the remarks must come back unchanged after the XML write and read.
			memory.Remarks = "Roof mast\r\nsecond line";
			memory.SaveToXml(file);

			KestrelMemory loaded = KestrelMemory.LoadFromXml(file);
			Assert.Equal("Roof mast\r\nsecond line", loaded.Remarks);
			Assert.Equal(names, loaded.IntervalSet.FieldNames);
			Assert.Equal(2, loaded.IntervalSet.Intervals.Length);
			Assert.Equal(new DateTime(2000, 1, 2, 0, 1, 0), loaded.IntervalSet.Intervals[1].DateTime);
			Assert.Equal(86460, loaded.IntervalSet.Intervals[1].SecondsSince2000);
			Assert.Equal(19.5, loaded.IntervalSet.Intervals[1].GetProperty(KestrelProperty.HeatIndex));
		}

		[Fact]
		public void LoadFromXmlRefusesAFileThatIsNotSavedData()
		{
			File.WriteAllText(file, "<KestrelSamples/>");
			// An empty root is well-formed XML but not saved data; LoadFromXml throws
			// InvalidOperationException rather than returning an empty memory.
			Assert.Throws<InvalidOperationException>(() => KestrelMemory.LoadFromXml(file));
		}

		[Theory]
		[InlineData("DT,WS,TP,HR,MO", KestrelModel.K4250)]
		[InlineData("DT,WS,TP,HR,TWL", KestrelModel.K4200)]
		[InlineData("DT,TWL", KestrelModel.K4400)]
		[InlineData("DT,CW,WBGT", KestrelModel.K4600)]
		[InlineData("DT,CW", KestrelModel.K4500)]
		[InlineData("DT,AV", KestrelModel.K4100)]
		[InlineData("DT,EV", KestrelModel.K4300)]
		[InlineData("DT,WS,TP", KestrelModel.K4000)]
		public void ModelFollowsTheFirstDistinguishingFieldCode(string fields, KestrelModel model)
		{
			KestrelMemory memory = new KestrelMemory();
			// The same codes are passed as names and units. The first distinguishing code decides
			// the model: HR with MO gives K4250, but HR with TWL gives K4200.
			memory.IntervalSet = new IntervalSet(new IntervalData[0], fields.Split(','), fields.Split(','));
			Assert.Equal(model, memory.Model);
			// Replacing FieldNames after the set is assigned leaves Model unchanged.
			memory.IntervalSet.FieldNames = new string[] { "DT", "CW" };
			Assert.Equal(model, memory.Model);
		}

		[Fact]
		public void PropertyLookUpsKeepTheMetersCasingAndLeaveOutDT()
		{
			// The look-up is case sensitive: rA and RA are different properties, and an unknown
			// code throws KeyNotFoundException.
			Assert.Equal(KestrelProperty.ReferenceAltitude, KestrelProperties.PropertyFromName("rA"));
			Assert.Equal(KestrelProperty.RelativeAirDensity, KestrelProperties.PropertyFromName("RA"));
			Assert.Equal("Dew point", KestrelProperties.FullNameFromShortName("DP"));
			Assert.Equal(KestrelProperty.Dewpoint, KestrelProperties.PropertyFromFullName("Dew point"));
			// DT does not count as a short name, while a four-letter code such as WBGT does.
			Assert.False(KestrelProperties.IsShortName("DT"));
			Assert.True(KestrelProperties.IsShortName("WBGT"));
			Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => KestrelProperties.PropertyFromName("XX"));
		}

		[Fact]
		public void NKDateTimeCountsSecondsFrom2000()
		{
			Assert.Equal(new DateTime(2000, 1, 2), (DateTime)new NKDateTime("86400"));
			Assert.True(new NKDateTime("60").Equals((NKDateTime)new DateTime(2000, 1, 1, 0, 1, 0)));
			// Equals is true only for another NKDateTime of the same instant; both null and a
			// plain DateTime of that instant give false.
			Assert.False(new NKDateTime("60").Equals(null));
			Assert.False(new NKDateTime("60").Equals(new DateTime(2000, 1, 1, 0, 1, 0)));
		}
	}
}
