/*
 * Maps a date within one year onto the slider's 0–100 Value and back. Setting CurrentDate stores
 * the date and its year, then positions Value. Reading CurrentDate turns Value into a whole-day
 * offset from January 1 of the stored year, keeping the stored time of day.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SuperMap.Desktop.Localization;
using SuperMap.Desktop.UI.Controls.Design;


namespace SuperMap.Desktop
{
    internal class _SliderTrackBarDate : UI.TrackBarSliderBase
    {
       
        #region 构造函数
        /// <summary>
        /// 初始化 _SliderTrackBarDate 类的新实例
        /// </summary>
        public _SliderTrackBarDate()
        {
        }
        #endregion

        #region 处理变量
        private int m_currentYear = 2000;
        private DateTime m_currentDate;

        internal int TotalDateDays
        {
            get
            {
                int days = 365;
                if (DateTime.IsLeapYear(m_currentDate.Year))
                {
                    days = 366;
                }
                return days;
            }
        }

        public DateTime CurrentDate
        {
            get
            {
                m_currentDate = ComputePercentToDate(Value);
                return m_currentDate;
            }
            set
            {
                m_currentDate = value;
                m_currentYear = m_currentDate.Year;
                // The stored date must be assigned first, because the day count used by the
                // conversion follows its year.
                Value = ComputeDateToPercent(value);
            }
        }
        internal DateTime MinTime
        {
            get
            {
                // The time of day comes from the stored date, so converting back keeps its hours,
                // minutes and seconds.
                return new DateTime(m_currentYear, 1, 1, m_currentDate.Hour, m_currentDate.Minute, m_currentDate.Second);
            }
        }

        #endregion

        #region 处理方法
        private double ComputeDateToPercent(DateTime currentTime)
        {
            int days = currentTime.DayOfYear - 1;
            // DayOfYear starts at 1, so subtracting 1 gives the days elapsed since January 1. The
            // thumb stands in the middle of that day, so reading the date back gives the same day
            // despite rounding.
            double temPercent = (days + 0.5) / TotalDateDays;
            return (temPercent * 100);
        }

        private DateTime ComputePercentToDate(double percent)
        {
            // Truncation picks the day. In a leap year, 16.53% gives 0.1653 × 366 ≈ 60.5, so the
            // result is 60 days after January 1, which is March 1.
            int days = (int)(percent / 100.0 * TotalDateDays);
            // At 100% the product equals the day count, one past December 31, so it is held at the
            // last day.
            if (days > TotalDateDays - 1)
            {
                days = TotalDateDays - 1;
            }
            return MinTime.AddDays(days);
        }

        #endregion
    }
}
