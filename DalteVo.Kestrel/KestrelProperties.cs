/*
 * Static lookup tables that translate between KestrelProperty values, the short column names used
 * in headers, and readable full names. They also hold a CSV number format and a field width for
 * each property. The static constructor fills the four dictionaries once, before first use. Every
 * lookup is a direct dictionary or array index, so an unknown key throws rather than returning a
 * default. The two arrays are indexed by the enum's integer value, so their order must follow the
 * enum's.
 */
using System;
using System.Collections.Generic;

namespace DalteVo.Kestrel
{
	public static class KestrelProperties
	{
		/// <summary>
		/// Holds the same 37 properties as mapNameToProp, SecondsSince2000 included, so
		/// NameFromProperty succeeds for every property a short name can produce.
		/// </summary>
		static Dictionary<KestrelProperty, string> mapPropToName;
		/// <summary>
		/// Maps SecondsSince2000 to DateTime but has no entry for None, so
		/// FullNameFromProperty(None) throws.
		/// </summary>
		static Dictionary<KestrelProperty, string> mapPropToFullName;
		/// <summary>
		/// Keys are case-sensitive: rA and RA are separate entries, one for ReferenceAltitude and
		/// one for RelativeAirDensity.
		/// </summary>
		static Dictionary<string, KestrelProperty> mapNameToProp;
		/// <summary>
		/// Holds None but not SecondsSince2000, so the full name DateTime cannot be looked back up
		/// to a property.
		/// </summary>
		static Dictionary<string, KestrelProperty> mapFullNameToProp;

		/// <summary>
		/// There are 38 entries, one per enum value counted from 0, and a property whose integer
		/// value is 38 or more throws IndexOutOfRangeException. The strings are standard numeric
		/// format specifiers; for example, f2 gives two decimals and f0 gives none.
		/// </summary>
		static string[] csvFieldFormats = {string.Empty,
            "f1","f1","f1","f1","f1","f1","f1","f2","f0","f0","f0",
            "f0","f0","f1","f0","f0","f1","f1","f1","f1","f0","f1","f0","f2",
            "f2","f1","f0","f3","f1","f1","f2","f1","f1","f1","f1","f1","f0"
        };

		/// <summary>
		/// Also 38 entries, paired by position with csvFieldFormats and returned by
		/// PropToFieldWidth.
		/// </summary>
		static int[] txtFieldWidths = { 0,
			7,7,7,7,7,7,7,8,8,9,5,5,5,7,6,6,
			7,7,7,7,5,7,8,8,8,7,13,7,7,7,8,
			7,7,7,7,7,7
		};




		/// <summary>
		/// Runs once, before any member is first used. Dictionary.Add throws on a repeated key, so
		/// a duplicate line here makes the type initializer fail and every later use of the class
		/// throw TypeInitializationException.
		/// </summary>
		static KestrelProperties()
		{
			mapNameToProp = new Dictionary<string, KestrelProperty>();
			mapFullNameToProp = new Dictionary<string, KestrelProperty>();
			mapPropToName = new Dictionary<KestrelProperty, string>();
			mapPropToFullName = new Dictionary<KestrelProperty, string>();

			// DT maps to the timestamp property; IsShortName still reports it as not a short name.
			mapNameToProp.Add("DT", KestrelProperty.SecondsSince2000);
			mapNameToProp.Add("WS", KestrelProperty.WindSpeed);
			mapNameToProp.Add("TP", KestrelProperty.Temperature);
			mapNameToProp.Add("WC", KestrelProperty.WindChill);
			mapNameToProp.Add("RH", KestrelProperty.RelativeHumidity);
			mapNameToProp.Add("HI", KestrelProperty.HeatIndex);
			mapNameToProp.Add("DP", KestrelProperty.Dewpoint);
			mapNameToProp.Add("WB", KestrelProperty.WetBulb);
			mapNameToProp.Add("BP", KestrelProperty.BarometricPressure);
			mapNameToProp.Add("AL", KestrelProperty.Altitude);
			mapNameToProp.Add("DA", KestrelProperty.DensityAltitude);
			mapNameToProp.Add("MG", KestrelProperty.MagneticDirection);
			mapNameToProp.Add("TR", KestrelProperty.TrueDirection);
			mapNameToProp.Add("VA", KestrelProperty.Variation);
			mapNameToProp.Add("AV", KestrelProperty.AirVelocity);
			mapNameToProp.Add("AF", KestrelProperty.AirFlow);
			mapNameToProp.Add("SH", KestrelProperty.AirFlowShape);
			mapNameToProp.Add("D1", KestrelProperty.Dimension1);
			mapNameToProp.Add("D2", KestrelProperty.Dimension2);
			mapNameToProp.Add("CW", KestrelProperty.CrossWind);
			mapNameToProp.Add("HW", KestrelProperty.HeadWind);
			mapNameToProp.Add("HD", KestrelProperty.Heading);
			mapNameToProp.Add("HR", KestrelProperty.HumidityRatio);
			// The lower-case r matters: RA, further down, is a different key.
			mapNameToProp.Add("rA", KestrelProperty.ReferenceAltitude);
			mapNameToProp.Add("rP", KestrelProperty.ReferencePressure);
			mapNameToProp.Add("EV", KestrelProperty.EvaporationRate);
			mapNameToProp.Add("CT", KestrelProperty.ConcreteTemp);
			mapNameToProp.Add("AD", KestrelProperty.AirDensity);
			mapNameToProp.Add("RA", KestrelProperty.RelativeAirDensity);
			mapNameToProp.Add("MO", KestrelProperty.Moisture);
            mapNameToProp.Add("AP", KestrelProperty.AbsolutePressure);
            // GT, MRT, NWB, WBGT, TWL and SC map to enum members of the same names.
            mapNameToProp.Add("GT", KestrelProperty.GT);
            mapNameToProp.Add("MRT", KestrelProperty.MRT);
            mapNameToProp.Add("NWB", KestrelProperty.NWB);
            mapNameToProp.Add("WBGT", KestrelProperty.WBGT);
            mapNameToProp.Add("TWL", KestrelProperty.TWL);
            mapNameToProp.Add("SC", KestrelProperty.SC);

			// None has a full name but no short name, so it can never come from a header column.
			mapFullNameToProp.Add("None", KestrelProperty.None);
			mapFullNameToProp.Add("Wind speed", KestrelProperty.WindSpeed);
			mapFullNameToProp.Add("Temperature", KestrelProperty.Temperature);
			mapFullNameToProp.Add("Wind chill", KestrelProperty.WindChill);
			mapFullNameToProp.Add("Relative Humidity", KestrelProperty.RelativeHumidity);
			mapFullNameToProp.Add("Heat index", KestrelProperty.HeatIndex);
			mapFullNameToProp.Add("Dew point", KestrelProperty.Dewpoint);
			mapFullNameToProp.Add("Wet bulb", KestrelProperty.WetBulb);
			mapFullNameToProp.Add("Barometric pressure", KestrelProperty.BarometricPressure);
			mapFullNameToProp.Add("Altitude", KestrelProperty.Altitude);
			mapFullNameToProp.Add("Density altitude", KestrelProperty.DensityAltitude);
			mapFullNameToProp.Add("Magnetic direction", KestrelProperty.MagneticDirection);
			mapFullNameToProp.Add("True direction", KestrelProperty.TrueDirection);
			mapFullNameToProp.Add("Variation", KestrelProperty.Variation);
			mapFullNameToProp.Add("Air velocity", KestrelProperty.AirVelocity);
			mapFullNameToProp.Add("Air flow", KestrelProperty.AirFlow);
			mapFullNameToProp.Add("Air flow shape", KestrelProperty.AirFlowShape);
			mapFullNameToProp.Add("Dimension 1", KestrelProperty.Dimension1);
			mapFullNameToProp.Add("Dimension 2", KestrelProperty.Dimension2);
			mapFullNameToProp.Add("Crosswind", KestrelProperty.CrossWind);
			mapFullNameToProp.Add("Headwind", KestrelProperty.HeadWind);
			mapFullNameToProp.Add("Heading", KestrelProperty.Heading);
			mapFullNameToProp.Add("Humidity ratio", KestrelProperty.HumidityRatio);
			mapFullNameToProp.Add("Reference altitude", KestrelProperty.ReferenceAltitude);
			mapFullNameToProp.Add("Reference pressure", KestrelProperty.ReferencePressure);
			mapFullNameToProp.Add("Evaporation rate", KestrelProperty.EvaporationRate);
			mapFullNameToProp.Add("Concrete temperature", KestrelProperty.ConcreteTemp);
			mapFullNameToProp.Add("Air density", KestrelProperty.AirDensity);
			mapFullNameToProp.Add("Relative air density", KestrelProperty.RelativeAirDensity);
			mapFullNameToProp.Add("Moisture", KestrelProperty.Moisture);
            mapFullNameToProp.Add("Absolute pressure", KestrelProperty.AbsolutePressure);
            // Some later full names are identical to their short names: MRT, WBGT, TWL and SC.
            mapFullNameToProp.Add("Globe Temp", KestrelProperty.GT);
            mapFullNameToProp.Add("MRT", KestrelProperty.MRT);
            mapFullNameToProp.Add("Nat Wet Bulb", KestrelProperty.NWB);
            mapFullNameToProp.Add("WBGT", KestrelProperty.WBGT);
            mapFullNameToProp.Add("TWL", KestrelProperty.TWL);
            mapFullNameToProp.Add("SC", KestrelProperty.SC);

			// Exact inverse of mapNameToProp; an edit to one table needs the matching edit to the
			// other, or name-to-property round trips stop agreeing.
			mapPropToName.Add(KestrelProperty.SecondsSince2000, "DT");
			mapPropToName.Add(KestrelProperty.WindSpeed, "WS");
			mapPropToName.Add(KestrelProperty.Temperature, "TP");
			mapPropToName.Add(KestrelProperty.WindChill, "WC");
			mapPropToName.Add(KestrelProperty.RelativeHumidity, "RH");
			mapPropToName.Add(KestrelProperty.HeatIndex, "HI");
			mapPropToName.Add(KestrelProperty.Dewpoint, "DP");
			mapPropToName.Add(KestrelProperty.WetBulb, "WB");
			mapPropToName.Add(KestrelProperty.BarometricPressure, "BP");
			mapPropToName.Add(KestrelProperty.Altitude, "AL");
			mapPropToName.Add(KestrelProperty.DensityAltitude, "DA");
			mapPropToName.Add(KestrelProperty.MagneticDirection, "MG");
			mapPropToName.Add(KestrelProperty.TrueDirection, "TR");
			mapPropToName.Add(KestrelProperty.Variation, "VA");
			mapPropToName.Add(KestrelProperty.AirVelocity, "AV");
			mapPropToName.Add(KestrelProperty.AirFlow, "AF");
			mapPropToName.Add(KestrelProperty.AirFlowShape, "SH");
			mapPropToName.Add(KestrelProperty.Dimension1, "D1");
			mapPropToName.Add(KestrelProperty.Dimension2, "D2");
			mapPropToName.Add(KestrelProperty.CrossWind, "CW");
			mapPropToName.Add(KestrelProperty.HeadWind, "HW");
			mapPropToName.Add(KestrelProperty.Heading, "HD");
			mapPropToName.Add(KestrelProperty.HumidityRatio, "HR");
			mapPropToName.Add(KestrelProperty.ReferenceAltitude, "rA");
			mapPropToName.Add(KestrelProperty.ReferencePressure, "rP");
			mapPropToName.Add(KestrelProperty.EvaporationRate, "EV");
			mapPropToName.Add(KestrelProperty.ConcreteTemp, "CT");
			mapPropToName.Add(KestrelProperty.AirDensity, "AD");
			mapPropToName.Add(KestrelProperty.RelativeAirDensity, "RA");
			mapPropToName.Add(KestrelProperty.Moisture, "MO");
			mapPropToName.Add(KestrelProperty.AbsolutePressure, "AP");
            mapPropToName.Add(KestrelProperty.GT, "GT");
            mapPropToName.Add(KestrelProperty.MRT, "MRT");
            mapPropToName.Add(KestrelProperty.NWB, "NWB");
            mapPropToName.Add(KestrelProperty.WBGT, "WBGT");
            mapPropToName.Add(KestrelProperty.TWL, "TWL");
            mapPropToName.Add(KestrelProperty.SC, "SC");

			// Inverse of mapFullNameToProp except at the ends: SecondsSince2000 appears here as
			// DateTime, while None appears only in the reverse table.
			mapPropToFullName.Add(KestrelProperty.SecondsSince2000, "DateTime");
			mapPropToFullName.Add(KestrelProperty.WindSpeed, "Wind speed");
			mapPropToFullName.Add(KestrelProperty.Temperature, "Temperature");
			mapPropToFullName.Add(KestrelProperty.WindChill, "Wind chill");
			mapPropToFullName.Add(KestrelProperty.RelativeHumidity, "Relative Humidity");
			mapPropToFullName.Add(KestrelProperty.HeatIndex, "Heat index");
			mapPropToFullName.Add(KestrelProperty.Dewpoint, "Dew point");
			mapPropToFullName.Add(KestrelProperty.WetBulb, "Wet bulb");
			mapPropToFullName.Add(KestrelProperty.BarometricPressure, "Barometric pressure");
			mapPropToFullName.Add(KestrelProperty.Altitude, "Altitude");
			mapPropToFullName.Add(KestrelProperty.DensityAltitude, "Density altitude");
			mapPropToFullName.Add(KestrelProperty.MagneticDirection, "Magnetic direction");
			mapPropToFullName.Add(KestrelProperty.TrueDirection, "True direction");
			mapPropToFullName.Add(KestrelProperty.Variation, "Variation");
			mapPropToFullName.Add(KestrelProperty.AirVelocity, "Air velocity");
			mapPropToFullName.Add(KestrelProperty.AirFlow, "Air flow");
			mapPropToFullName.Add(KestrelProperty.AirFlowShape, "Air flow shape");
			mapPropToFullName.Add(KestrelProperty.Dimension1, "Dimension 1");
			mapPropToFullName.Add(KestrelProperty.Dimension2, "Dimension 2");
			mapPropToFullName.Add(KestrelProperty.CrossWind, "Crosswind");
			mapPropToFullName.Add(KestrelProperty.HeadWind, "Headwind");
			mapPropToFullName.Add(KestrelProperty.Heading, "Heading");
			mapPropToFullName.Add(KestrelProperty.HumidityRatio, "Humidity ratio");
			mapPropToFullName.Add(KestrelProperty.ReferenceAltitude, "Reference altitude");
			mapPropToFullName.Add(KestrelProperty.ReferencePressure, "Reference pressure");
			mapPropToFullName.Add(KestrelProperty.EvaporationRate, "Evaporation rate");
			mapPropToFullName.Add(KestrelProperty.ConcreteTemp, "Concrete temperature");
			mapPropToFullName.Add(KestrelProperty.AirDensity, "Air density");
			mapPropToFullName.Add(KestrelProperty.RelativeAirDensity, "Relative air density");
			mapPropToFullName.Add(KestrelProperty.Moisture, "Moisture");
			mapPropToFullName.Add(KestrelProperty.AbsolutePressure, "Absolute pressure");
            mapPropToFullName.Add(KestrelProperty.GT, "Globe Temp");
            mapPropToFullName.Add(KestrelProperty.MRT, "MRT");
            mapPropToFullName.Add(KestrelProperty.NWB, "Nat Wet Bulb");
            mapPropToFullName.Add(KestrelProperty.WBGT, "WBGT");
            mapPropToFullName.Add(KestrelProperty.TWL, "TWL");
            mapPropToFullName.Add(KestrelProperty.SC, "SC");

		}

		/// <summary>
		/// DT is rejected first, so only measurement columns count. IsShortName("TP") is true,
		/// while "DT", an unknown name or a differently cased one such as "tp" gives false, and
		/// null throws ArgumentNullException.
		/// </summary>
		public static bool IsShortName(string name)
		{ return (name == "DT") ? false : mapNameToProp.ContainsKey(name); }

		/// <summary>
		/// Indexes csvFieldFormats by the enum's integer value.
		/// </summary>
		public static string PropToCsvFormat(KestrelProperty prop)
		{
			return csvFieldFormats[(int)prop];

		}
		/// <summary>
		/// Indexes txtFieldWidths by the enum's integer value, in the same way.
		/// </summary>
		public static int PropToFieldWidth(KestrelProperty prop)
		{
			return txtFieldWidths[(int)prop];

		}

		/// <summary>
		/// Throws KeyNotFoundException for None.
		/// </summary>
		public static string FullNameFromProperty(KestrelProperty prop)
		{ return mapPropToFullName[prop]; }


		/// <summary>
		/// Throws KeyNotFoundException for None.
		/// </summary>
		public static string NameFromProperty(KestrelProperty prop)
		{ return mapPropToName[prop]; }

		/// <summary>
		/// Case-sensitive; an unknown name throws KeyNotFoundException, which is what
		/// IntervalData's constructor meets on an unrecognized header.
		/// </summary>
		public static KestrelProperty PropertyFromName(string name)
		{ return mapNameToProp[name]; }

		/// <summary>
		/// Accepts None but throws for DateTime.
		/// </summary>
		public static KestrelProperty PropertyFromFullName(string name)
		{ return mapFullNameToProp[name]; }

		/// <summary>
		/// Two lookups in a row: TP resolves to Temperature and then to the full name Temperature,
		/// and DT resolves to DateTime.
		/// </summary>
		public static string FullNameFromShortName(string name)
		{ return mapPropToFullName[mapNameToProp[name]]; }
		/// <summary>
		/// Performs the same lookup as FullNameFromProperty.
		/// </summary>
		public static string FullNameFropProperty(KestrelProperty prop)
		{ return mapPropToFullName[prop]; }
	}
}
