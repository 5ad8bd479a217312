/*
 * Holds the time-axis playback settings: a start and an end moment, a mode that is either time of
 * day or date, a total play time and a timer interval. InterZone is the span between start and
 * end, in seconds in Time mode and in days in Date mode. Speed is InterZone divided by TotalTime,
 * and in Time mode TotalTime is first multiplied by 60. The setters of Type, StartTime, EndTime
 * and TotalTime recompute the speed, while the Speed setter recomputes TotalTime. Increment turns
 * the span into the amount advanced on each timer tick. SetCurrentTimeToStart and
 * SetCurrentTimeToEnd move a given moment to either end of the span.
 */
using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 时间轴设置类
    /// </summary>
    internal class PlayerSettings
    {
        /// <summary>
        /// Selects how InterZone, Speed, Increment and the start/end clamping are computed; the
        /// constructor sets Time.
        /// </summary>
        private DateTimeType m_type;
        private DateTime m_startTime;
        private DateTime m_endTime;
        private double m_totalTime;
        /// <summary>
        /// Milliseconds between ticks; the constructor sets 100 and the setter accepts only
        /// positive values.
        /// </summary>
        private int m_timerInterval;
        private double m_speed;
        /// <summary>
        /// 时间轴播放的时间间隔
        /// </summary>
        [System.ComponentModel.DefaultValue(100)]
        public int TimerInterval
        {
            get
            {
                return m_timerInterval;
            }
            set
            {
                // Zero or negative intervals are dropped silently, leaving the previous value in
                // place.
                if (value > 0)
                {
                    m_timerInterval = value;
                }
            }
        }
        /// <summary>
        /// 屏幕时间类型，时间点类型，日期类型
        /// </summary>
        public DateTimeType Type
        {
            get { return m_type; }
            set
            {
                m_type = value;
                // With TotalTime 0 the speed is reset to 0 instead of being computed. In Time mode
                // TotalTime is multiplied by 60, so a 3600-second span with TotalTime 2 gives
                // speed 3600 / 120 = 30.
                if (m_totalTime != 0)
                {
                    if (m_type == DateTimeType.Time)
                    {
                        m_speed = InterZone / (m_totalTime * 60);
                    }
                    else if (m_type == DateTimeType.Date)
                    {
                        m_speed = InterZone / m_totalTime;
                    }
                }
                else
                {
                    m_speed = 0;
                }
            }
        }


        /// <summary>
        /// 需要显示时间的开始时间和结束时间
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return m_startTime;
            }
            set
            {
                m_startTime = value;
                if (m_type == DateTimeType.Time)
                {
                    // In Time mode only the time of day is compared. If the start is later in the
                    // day than the end, the end is moved forward by the gap so both share a time
                    // of day, which makes InterZone 0.
                    if (m_startTime.TimeOfDay > m_endTime.TimeOfDay)
                    {
                        m_endTime = m_endTime.Add(m_startTime.TimeOfDay - m_endTime.TimeOfDay);
                    }
                    if (m_totalTime > 0)
                    {
                        m_speed = InterZone / (m_totalTime * 60);
                    }
                }
                else if (m_type == DateTimeType.Date)
                {
                    // In Date mode an end before the new start is raised to the start, which gives
                    // a zero span and so speed 0 below.
                    if (m_startTime > m_endTime)
                    {
                        m_endTime = m_startTime;
                    }
                    // When TotalTime is not positive the speed keeps its previous value here.
                    if (m_totalTime > 0)
                    {
                        if ((m_endTime - m_startTime).TotalDays > 0)
                        {
                            m_speed = InterZone / m_totalTime;
                        }
                        else
                        {
                            m_speed = 0;
                        }
                    }

                }
            }
        }

        public DateTime EndTime
        {
            get
            {
                return m_endTime;
            }
            set
            {
                m_endTime = value;
                if (m_type == DateTimeType.Time)
                {
                    // Mirror of StartTime: the start is moved back to the end's time of day, so
                    // the span becomes 0.
                    if (m_startTime.TimeOfDay > m_endTime.TimeOfDay)
                    {
                        m_startTime = m_startTime.Add(m_endTime.TimeOfDay - m_startTime.TimeOfDay);
                    }
                    // When TotalTime is not positive the speed is 0.
                    m_speed = m_totalTime > 0 ? InterZone / (m_totalTime * 60) : 0;
                }
                else if (m_type == DateTimeType.Date)
                {
                    // Date mode pulls a later start back to the end, giving a zero span and speed
                    // 0.
                    if (m_startTime > m_endTime)
                    {
                        m_startTime = m_endTime;
                    }
                    if (m_totalTime > 0)
                    {
                        if ((m_endTime - m_startTime).TotalDays > 0)
                        {
                            m_speed = InterZone / m_totalTime;
                        }
                        else
                        {
                            m_speed = 0;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 设置模拟的时间段
        /// </summary>
        public double TotalTime
        {
            get { return m_totalTime; }
            set
            {
                m_totalTime = value;
                // A zero or negative TotalTime is stored but leaves the speed unchanged.
                if (m_totalTime > 0)
                {
                    if (m_type == DateTimeType.Time)
                    {
                        m_speed = InterZone / (m_totalTime * 60);
                    }
                    else if (m_type == DateTimeType.Date)
                    {
                        m_speed = InterZone / m_totalTime;
                    }
                }
            }
        }
        /// <summary>
        /// 需要显示时间的时间差,
        /// </summary>
        public double InterZone
        {
            get
            {
                double result = 0;
                switch (m_type)
                {
                    case DateTimeType.Time:
                        // Time mode ignores the day parts: 08:00 to 09:30 gives 5400 seconds
                        // whatever the dates are.
                        result = m_endTime.TimeOfDay.TotalSeconds - m_startTime.TimeOfDay.TotalSeconds;
                        break;
                    case DateTimeType.Date:
                        // Date mode counts days including fractions, so a start and an end 36
                        // hours apart give 1.5.
                        result = (m_endTime - m_startTime).TotalDays;
                        break;
                    // Any other type yields a span of 0.
                    default:
                        break;
                }
                return result;
            }
        }
        /// <summary>
        /// 播放时所用的时间增量,如播放时候以1秒播放时,应为 1000/m_timerInterval 
        /// </summary>
        public double Increment
        {
            get
            {
                double result = 0;
                // A TotalTime of zero or less yields 0 instead of a division by zero.
                if (m_totalTime > 0)
                {
                    // TotalTime times ticks per second is the number of ticks. For example, a
                    // 5400-second span with TotalTime 60 and 100 ms ticks advances 5400 / 600 = 9
                    // seconds per tick.
                    switch (m_type)
                    {
                        case DateTimeType.Time:
                            // 1000.0 / TimerInterval is the number of ticks per second, so the
                            // 100 ms default gives 10 ticks per second.
                            result = InterZone / (TotalTime * (1000.0 / TimerInterval));
                            break;
                        case DateTimeType.Date:
                            // Date mode uses the same formula, so the step is in days: a 10-day
                            // span with TotalTime 50 and 100 ms ticks advances 0.02 days per tick.
                            result = InterZone / (TotalTime * (1000.0 / TimerInterval));
                            break;
                        default:
                            break;
                    }
                }
                return result;
            }
        }

        public PlayerSettings()
        {
            // Starts in Time mode with a 100 ms interval. Start, end and TotalTime keep their
            // default values, so InterZone and speed begin at 0.
            this.m_type = DateTimeType.Time;
            this.m_timerInterval = 100;
        }

        public DateTime SetCurrentTimeToStart(DateTime currentTime)
        {
            DateTime dt = currentTime;
            switch (m_type)
            {
                case DateTimeType.Time:
                    // Time mode keeps the given day and replaces its time of day with the start's
                    // time of day.
                    dt = currentTime.Date.AddSeconds(m_startTime.TimeOfDay.TotalSeconds);
                    break;
                case DateTimeType.Date:
                    // Date mode shifts the given moment by its difference to the start, so the
                    // result lands on the start moment itself.
                    TimeSpan span = m_startTime.Subtract(currentTime);
                    dt = dt.AddDays(span.TotalDays);
                    break;
                default:
                    break;
            }
            return dt;
        }

        /// <summary>
        /// Works like SetCurrentTimeToStart but targets the end moment.
        /// </summary>
        public DateTime SetCurrentTimeToEnd(DateTime currentTime)
        {
            DateTime dt = currentTime;
            switch (m_type)
            {
                case DateTimeType.Time:
                    dt = currentTime.Date.AddSeconds(m_endTime.TimeOfDay.TotalSeconds);
                    break;
                case DateTimeType.Date:
                    TimeSpan span = m_endTime.Subtract(currentTime);
                    dt = dt.AddDays(span.TotalDays);
                    break;
                default:
                    break;
            }
            return dt;
        }

        /// <summary>
        /// 播放速度
        /// </summary>
        public double Speed
        {
            get { return m_speed; }
            set
            {
                m_speed = value;
                if (m_speed > 0)
                {
                    if (m_type == DateTimeType.Time)
                    {
                        // Inverse of the Type setter formula: a 3600-second span at speed 30 gives
                        // TotalTime 3600 / (30 * 60) = 2. A non-positive speed is stored but
                        // leaves TotalTime unchanged.
                        m_totalTime = InterZone / (m_speed * 60);
                    }
                    else if (m_type == DateTimeType.Date)
                    {
                        m_totalTime = InterZone / (m_speed);
                    }
                }
            }
        }
    }
}
