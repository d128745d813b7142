/*
 * Wraps a DateTime so it can be built from a count of seconds after a fixed base instant. It
 * converts implicitly to and from DateTime, and equality and hashing follow the wrapped value.
 */
using System;
using System.Globalization;

namespace DalteVo.Kestrel
{
	public struct NKDateTime
	{
		public static DateTime DateTime2000 = DateTime.Parse("1/1/2000 12:00AM", CultureInfo.InvariantCulture);
		DateTime dateTime;

		/// <summary>
		/// int.Parse limits the count to the int range, about 68 years either side of the base
		/// instant.
		/// </summary>
		public NKDateTime(string secondsSince2000)
		{ dateTime = DateTime2000 + TimeSpan.FromSeconds(int.Parse(secondsSince2000, CultureInfo.InvariantCulture)); }

		public NKDateTime(DateTime dt)
		{ dateTime = dt; }

		public DateTime DateTime
		{ get { return dateTime; } }

		public static implicit operator NKDateTime(DateTime dt)
		{ return new NKDateTime(dt); }

		public static implicit operator DateTime(NKDateTime dt)
		{ return dt.dateTime; }

		public DateTime ToDateTime()
		{ return dateTime; }

		public override bool Equals(object obj)
		{
			// A null obj or one of another type is not equal.
			return obj is NKDateTime && DateTime.Equals(this.DateTime, ((NKDateTime)obj).DateTime);
		}
		public override int GetHashCode()
		{
			return dateTime.GetHashCode();
		}

	}
}
