using System;
using System.Globalization;

namespace CALROREX.Standard.CALROREXDateTime
{
	/// <summary>
	/// Date and time value of the database records: a DateTime together with its eDateState, so a
	/// value can be null (no date), date only, time only or both. A new CDateTime is null.
	/// </summary>
	public struct CDateTime
	{
		private DateTime m_Value;
		private eDateState m_State;

		private CDateTime(DateTime value, eDateState state)
		{
			m_Value = value;
			m_State = state;
		}

		public static CDateTime Now
		{
			get { return new CDateTime(DateTime.Now, eDateState.DateTime); }
		}

		public static CDateTime ParseExact(string s, string format, IFormatProvider provider)
		{
			return new CDateTime(DateTime.ParseExact(s, format, provider), eDateState.DateTime);
		}

		public bool Valid { get { return m_State != eDateState.Null; } }
		public bool DateOnly { get { return m_State == eDateState.DateOnly; } }

		// A time-only value has no date part and a date-only value no time part: both read 0.
		private bool HasDate { get { return m_State == eDateState.DateTime || m_State == eDateState.DateOnly; } }
		private bool HasTime { get { return m_State == eDateState.DateTime || m_State == eDateState.TimeOnly; } }

		public int Year { get { return HasDate ? m_Value.Year : 0; } }
		public int Month { get { return HasDate ? m_Value.Month : 0; } }
		public int Day { get { return HasDate ? m_Value.Day : 0; } }
		public int Hour { get { return HasTime ? m_Value.Hour : 0; } }
		public int Minute { get { return HasTime ? m_Value.Minute : 0; } }
		public int Second { get { return HasTime ? m_Value.Second : 0; } }

		public void SetNull() { m_State = eDateState.Null; }
		public void SetDateOnly() { m_State = eDateState.DateOnly; }
		public void SetTimeOnly() { m_State = eDateState.TimeOnly; }

		/// <summary>
		/// Formats with a .NET format string; the invariant culture keeps '-' and ':' as written.
		/// A null value gives "".
		/// </summary>
		public string ToString(string format)
		{
			return Valid ? m_Value.ToString(format, CultureInfo.InvariantCulture) : "";
		}

		public string ToString(eDateFormats format)
		{
			switch (format)
			{
				case eDateFormats.DD_MM_YY: return ToString("dd.MM.yy");
				case eDateFormats.DD_MM_YYYY: return ToString("dd.MM.yyyy");
				case eDateFormats.DD_MM_YY_HH_MM: return ToString("dd.MM.yy HH:mm");
				case eDateFormats.DD_MM_YY_HH_MM_SS: return ToString("dd.MM.yy HH:mm:ss");
				case eDateFormats.DD_MM_YYYY_HH_MM: return ToString("dd.MM.yyyy HH:mm");
				case eDateFormats.DD_MM_YYYY_HH_MM_SS: return ToString("dd.MM.yyyy HH:mm:ss");
				case eDateFormats.YYYYMMDD: return ToString("yyyyMMdd");
				case eDateFormats.MYSQL_DATE: return ToString("yyyy-MM-dd");
				case eDateFormats.MYSQL_TIME: return ToString("HH:mm:ss");
				case eDateFormats.MYSQL_DATETIME: return ToString("yyyy-MM-dd HH:mm:ss");
				case eDateFormats.YYYY_MM_DD_HH_MM_SS: return ToString("yyyy.MM.dd HH:mm:ss");
				case eDateFormats.HH_MM_SS: return ToString("HH:mm:ss");
				case eDateFormats.YYYY_MM_DD: return ToString("yyyy.MM.dd");
				case eDateFormats.HH_MM: return ToString("HH:mm");
			}
			throw new ArgumentOutOfRangeException("format");
		}
	}
}
