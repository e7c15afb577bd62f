using System;

namespace SyriLio.Core
{
	/// <summary>
	/// Formats an Interval, or its number of semitones, with "d" as the interval's name in words,
	/// e.g. 7 gives "Perfect Fifth". Other formats are left to the value itself.
	/// </summary>
	public class IntervalFormatInfo : IFormatProvider, ICustomFormatter
	{
		public object GetFormat(Type formatType)
		{
			return formatType == typeof(ICustomFormatter) ? this : null;
		}

		public String Format(String format, object arg, IFormatProvider formatProvider)
		{
			if (format == "d" && (arg is Interval || arg is Int32))
			{
				String name = ((Interval) Convert.ToInt32(arg)).ToString();
				return System.Text.RegularExpressions.Regex.Replace(name, "(\\B[A-Z])", " $1");
			}
			IFormattable formattable = arg as IFormattable;
			return formattable != null ? formattable.ToString(format, null) : Convert.ToString(arg);
		}
	}
}
