/*
 * A slider that maps a time of day to a position from 0 to 100. Setting CurrentTime stores the
 * value, keeping its date, and moves the slider. Reading it converts the slider's Value back into
 * a time on that same date.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Desktop.UI;


	internal class _SliderTrackBarTime : TrackBarSliderBase
	{
		/// <summary>
		/// Seconds in a day, so 12:00 gives 43200 / 86400 × 100 = 50.
		/// </summary>
		private const double TotalTimeSeconds = 86400;

		private DateTime m_currentTime;

		public DateTime CurrentTime
		{
			get
			{
				// MinTime reads the stored date before this assignment replaces the stored value,
				// so the date carries over from the last set value.
				m_currentTime = ComputePercentToTime(Value);
				return m_currentTime;
			}

			set
			{
				m_currentTime = value;
				Value = ComputeTimeToPercent(value);
			}
		}

		internal DateTime MinTime
		{
			get
			{
				// Before CurrentTime is first set, this is the date of default(DateTime).
				return m_currentTime.Date;
			}
		}

		private double ComputeTimeToPercent(DateTime currentTime)
		{
			double second = currentTime.TimeOfDay.TotalSeconds;
			double p = second / TotalTimeSeconds;
			return p * 100;
		}

		private DateTime ComputePercentToTime(double percent)
		{
			double second = (percent / 100) * TotalTimeSeconds;
			// Caps at the day's last second, so Value 100 maps to 23:59:59 on the same date rather
			// than the next midnight.
			if (second > 86399)
			{
				second = 86399;
			}
			return MinTime.AddSeconds(second);
		}

	}
}
