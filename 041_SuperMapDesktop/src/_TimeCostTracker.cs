/*
 * Static, nested timing log. Initialize opens the log writer once and writes a date and time
 * header, Push starts a named section, and Popup closes the latest one, writing its elapsed
 * milliseconds indented by nesting depth. Initialize must run before Push or Popup, since the list
 * and the writer start out null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _TimeCostTracker
    {
        private static StreamWriter writer = null;
        private static List<TimeStamp> stamps = null;
        private static DateTime startTime;
        //记录时间戳在Log文件里缩进的距离
        private static int grade = 0;

        public static void Initialize(string fileName, bool append)
        {
            if (writer == null)
            {
                writer = new StreamWriter(fileName, append, Encoding.UTF8);
                writer.WriteLine("****************" + System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString() + "****************");
            }
            if (stamps == null)
            {
                stamps = new List<TimeStamp>();
            }
        }

        public static void Uninitialize()
        {
            if (writer != null)
            {
                writer.Close();
                writer.Dispose();
                writer = null;
            }
            if (stamps != null)
            {
                stamps.Clear();
            }
        }

        public static void Push(string prefix)
        {
            TimeStamp stamp = new TimeStamp();
            stamp.prefix = prefix;
            // Offsets are measured from startTime, but only their difference is logged, so the
            // base cancels out.
            stamp.start = (DateTime.Now - startTime).TotalMilliseconds;
            stamp.end = stamp.start;
            stamps.Add(stamp);
            grade++;
        }

        //弹出此段耗费时间
        public static void Popup()
        {
            int last = stamps.Count;
            // Sections close in reverse order of Push; calling Popup with none open fails at index
            // -1.
            TimeStamp timeStamp = stamps[last - 1];
            timeStamp.end = (DateTime.Now - startTime).TotalMilliseconds;
            string line = timeStamp.prefix + CoreResources.String_CostTime + (timeStamp.end - timeStamp.start).ToString();
            // grade still counts the section being closed, so a top-level section gets one leading
            // space and a section nested inside it gets two.
            line = line.PadLeft(line.Length + grade, ' ');
            writer.WriteLine(line);
            stamps.Remove(timeStamp);
            grade--;
        }

        private class TimeStamp
        {
            public string prefix = string.Empty;
            public double start;
            public double end;
        }

    }
}
