/*
 * Parses one comma-separated data line into a timestamp and two parallel lists, property numbers
 * and values, where index i of one pairs with index i of the other. The lists are exposed as
 * arrays so the object can round-trip through XmlSerializer. Fields that cannot be read become
 * NaN.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Globalization;

namespace DalteVo.Kestrel
{
	public class IntervalData
	{
		static DateTime DateTime2000 = DateTime.Parse("1/1/2000 12:00AM"
								, CultureInfo.InvariantCulture);
		long secondsSince2000;
		DateTime dateTime;
		List<int> propertyNumbers;
		List<double> propertyValues;

		public static bool IsIntervalData(string dataLine)
		{
			// Only the first character is tested, so header lines starting with a letter return
			// false; an empty string throws IndexOutOfRangeException.
			return Char.IsDigit(dataLine[0]);
		}

		public IntervalData(string dataLine, string[] fieldNames)
		{
			propertyNumbers = new List<int>();
			propertyValues = new List<double>();
            string[] s = dataLine.Split(',');
			secondsSince2000 = long.Parse(s[0], CultureInfo.InvariantCulture);
			// For example, a first field of 86400 yields the base instant plus one day.
			dateTime = DateTime2000 + TimeSpan.FromSeconds(secondsSince2000);

            double d;
            // The loop starts at 0, so the seconds field is also stored as a value. fieldNames
            // needs at least as many entries as the line has fields, or indexing throws.
            for (int i=0; i< s.Length;++i)
			{
                if (s[i].StartsWith("*"))
                    d = double.NaN; // Invalid data

                //data unavailable
                else if (s[i] == "---" || s[i] == "--.-")
                    d = double.NaN;

                else if (!double.TryParse(s[i], NumberStyles.Float,
                            CultureInfo.InvariantCulture.NumberFormat, out d))
				{
					d = double.NaN;
				}

				// An unknown header name makes this lookup throw KeyNotFoundException.
				propertyNumbers.Add((int)KestrelProperties.PropertyFromName(fieldNames[i]));
				propertyValues.Add(d);
			}
		}
        public IntervalData() { }

		[XmlIgnore]
		public long SecondsSince2000
		{
			get { return secondsSince2000; }
			set { secondsSince2000 = value; }
		}

		/// <summary>
		/// Setting it also sets SecondsSince2000, which a saved XML file does not hold.
		/// </summary>
		public DateTime DateTime
		{
			get { return dateTime; }
			set { dateTime = value; secondsSince2000 = (long)(value - DateTime2000).TotalSeconds; }
		}

		public int[] PropertyNumbers
		{
			get { return propertyNumbers.ToArray(); }
			set { propertyNumbers = new List<int>(value); }
		}
		public double[] PropertyValues
		{
			get { return propertyValues.ToArray(); }
			set { propertyValues = new List<double>(value); }
		}
		public double GetProperty(KestrelProperty prop)
		{
			int index = propertyNumbers.IndexOf((int)prop);
			// IndexOf returns -1 for an absent property, so the indexer then throws
			// ArgumentOutOfRangeException.
			return propertyValues[index];
		}
	}
}
