/*
 * Builds one IntervalData from a dump line and its field names. It checks that DT counts seconds
 * from the start of 2000, and that dashes or a leading star read as NaN.
 */
using System;
using DalteVo.Kestrel;
using Xunit;

namespace DalteVo.Kestrel.Tests
{
	public class IntervalDataTests
	{
		[Fact]
		public void DumpLineGivesNaNForUnavailableFieldsAndNumbersForTheRest()
		{
			IntervalData data = new IntervalData("86400,1.5,---,--.-,*20.1,1013.2",
				new string[] { "DT", "WS", "TP", "WC", "RH", "BP" });

			// 86400 seconds is exactly one day, so the date is midnight one day after the 2000
			// start.
			Assert.Equal(new DateTime(2000, 1, 2), data.DateTime);
			Assert.Equal(86400, data.GetProperty(KestrelProperty.SecondsSince2000));
			Assert.Equal(1.5, data.GetProperty(KestrelProperty.WindSpeed));
			Assert.True(double.IsNaN(data.GetProperty(KestrelProperty.Temperature)));
			Assert.True(double.IsNaN(data.GetProperty(KestrelProperty.WindChill)));
			Assert.True(double.IsNaN(data.GetProperty(KestrelProperty.RelativeHumidity)));
			Assert.Equal(1013.2, data.GetProperty(KestrelProperty.BarometricPressure));
		}
	}
}
