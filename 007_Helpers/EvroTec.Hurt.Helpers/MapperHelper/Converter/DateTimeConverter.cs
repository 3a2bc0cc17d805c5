/*
 * AutoMapper value converters between a nullable DateTime and a minute-precision
 * "yyyy-MM-ddTHH:mm" string, plus two display formatters: one renders a TimeSpan as short "h m s"
 * text and one renders a time of day as hours with two-digit minutes.
 */
using AutoMapper;
using System;
using System.Globalization;

namespace EvroTec.Hurt.Helpers.MapperHelper.Converter
{
	public class DateTimeToStandardDateTimeStringConverter : IValueConverter<DateTime?, string>
	{
		public string Convert(DateTime? sourceMember, ResolutionContext context)
		{
			if (!sourceMember.HasValue)
			{
				return null;
			}

			// Seconds are dropped, so a round trip through the parsing converter below truncates
			// to the minute.
			return sourceMember.Value.ToString("yyyy-MM-ddTHH:mm");
		}
	}

	public class StandardDateTimeStringToDateTimeConverter : IValueConverter<string, DateTime?>
	{
		public DateTime? Convert(string sourceMember, ResolutionContext context)
		{
			if (string.IsNullOrEmpty(sourceMember))
			{
				return null;
			}

			// ParseExact throws FormatException when the text does not match the pattern exactly,
			// e.g. a value that includes seconds.
			return DateTime.ParseExact(sourceMember, "yyyy-MM-ddTHH:mm", CultureInfo.InvariantCulture);
		}
	}

	public class TimeSpanDiffrenceToTimeStringConverter : IValueConverter<TimeSpan?, string>
	{
		public string Convert(TimeSpan? sourceMember, ResolutionContext context)
		{
			var result = string.Empty;
			if (!sourceMember.HasValue)
			{
				return result;
			}

			var diff = sourceMember.Value;

			if (diff == default)
			{
				return "0s";
			}

			// Catches spans of less than one second, e.g. 500 ms gives "<1s".
			if (diff.Hours == 0 && diff.Minutes == 0 && diff.Seconds < 1 && diff.Milliseconds > 0)
			{
				return "<1s";
			}

			// Total hours fold whole days into the hour count, e.g. 1 day 2 h 5 min gives " 26h
			// 5m", with a leading space; zero parts are skipped.
			int totalHours = (int)diff.TotalHours;

			if (totalHours > 0)
			{
				result = $" {totalHours}h";
			}

			if (diff.Minutes > 0)
			{
				var minutes = string.Format("{0:d}", diff.Minutes);
				result = $"{result} {minutes}m";
			}

			if (diff.Seconds > 0)
			{
				var seconds = string.Format("{0:d}", diff.Seconds);
				result = $"{result} {seconds}s";
			}

			return result;
		}
	}

	public class TimeStringConverter : IValueConverter<DateTime?, string>
	{
		public string Convert(DateTime? sourceMember, ResolutionContext context)
		{
			if (sourceMember == null)
			{
				return string.Empty;
			}
			

			var timeSpan  = sourceMember.Value.TimeOfDay;

			var timeString = $"{timeSpan.Hours}:{timeSpan.Minutes:D2}";

			return timeString;
		}
	}
}
