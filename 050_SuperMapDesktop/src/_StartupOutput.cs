/*
 * Output sink used during startup. Messages go to the splash screen through
 * _ProcessSplash.OutputMessage and, optionally, to a daily log file. Line access, line limits,
 * word wrap and clearing throw NotSupportedException. Every Output overload ends in Output(string,
 * InfoType), which raises Outputting so a handler can rewrite or cancel the message before the
 * splash shows it. Log adds the optional time prefix and appends to a file named after today's
 * date under the configured log folder. Both paths swallow all exceptions.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 启动的输出
    /// </summary>
    internal class _StartupOutput : IOutput
    {
        bool m_timePrefixAdded;
        string m_timePrefixFormat;

        public _StartupOutput()
        {
            // The time prefix is on by default, using the format from the core resources.
            this.m_timePrefixFormat = Properties.CoreResources.String_Time_Type;
            this.m_timePrefixAdded = true;
        }


        #region IOutput 成员

        public string this[int line]
        {
            get { throw new NotSupportedException(); }
        }

        public int LineCount
        {
            get { throw new NotSupportedException(); }
        }

        public int MaxLineCount
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public bool IsWordWrapped
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public bool IsTimePrefixAdded
        {
            get { return this.m_timePrefixAdded; }
            set { this.m_timePrefixAdded = value; }
        }

        public string TimePrefixFormat
        {
            get { return this.m_timePrefixFormat; }
            set { this.m_timePrefixFormat = value; }
        }

        private string AddTimePrefix(string message, LogLevel level)
        {
            if (this.m_timePrefixAdded)
            {
                // The level argument is not consulted; only the flag decides whether the prefix is
                // added.
                message = System.DateTime.Now.ToString(this.m_timePrefixFormat) + ": " + message;
            }
            return message;
        }

        [Obsolete]
        public void Output(string message, InfoLevel level)
        {
            // Debug maps to Exception; every other level maps to Information.
            if (level == InfoLevel.Debug)
            {
                this.Output(message, InfoType.Exception);
            }
            else
            {
                this.Output(message, InfoType.Information);
            }
        }

        public void Output(string message)
        {
            this.Output(message, InfoType.Information);
        }

        public void Output(Exception ex, InfoType type, FunctionID funID)
        {
            // For the Exception type, the splash gets only the stack trace, while the user-info
            // manager receives message plus stack trace under funID. Other types show only the
            // message and skip the user-info report.
            string excepFullInfo = ex.Message + ex.StackTrace;
            string output = (type == InfoType.Exception) ? ex.StackTrace : ex.Message;
            if (type == InfoType.Exception)
            {
                Application.ActiveApplication.UserInfoManage.FunctionException(funID, excepFullInfo);
            }
            this.Output(output, type);
        }

        public void Output(string message, InfoType type)
        {
            try
            {
                if (GlobalParameters.OutputToLog)
                {
                    // Log raises Outputting itself, so with logging on a handler sees the message
                    // twice: once time-prefixed for the file and once raw for the splash.
                    this.Log(message, LogLevel.None);
                }
                if (this.Outputting != null)
                {
                    OutputtingEventArgs e = new OutputtingEventArgs();
                    e.Cancel = false;
                    e.Message = message;
                    this.Outputting(this, e);
                    if (!e.Cancel)

                    {
                        _ProcessSplash.OutputMessage(e.Message);
                    }
                }
                else
                {
                    _ProcessSplash.OutputMessage(message);
                }
            }
            catch
            {
            }
        }

        public void Log(string message, LogLevel level)
        {
            try
            {
                message = this.AddTimePrefix(message, LogLevel.None);

                // One log file per day: the long date string plus .log, joined to
                // GlobalParameters.LogFolder by plain concatenation and then resolved to a full
                // path.
                string logFileName = System.DateTime.Now.ToLongDateString() + ".log";
                logFileName = CommonToolkit.PathWrap.GetFullPathName(GlobalParameters.LogFolder + logFileName);

                // A failure to create the directory is ignored here. The append below would then
                // fail and be swallowed by the outer catch.
                try
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(logFileName));
                }
                catch
                {
                }

                // A handler may edit e.Message, which is what gets written, or cancel the write
                // altogether.
                if (this.Outputting != null)
                {
                    OutputtingEventArgs e = new OutputtingEventArgs();
                    e.Cancel = false;
                    e.Message = message;
                    this.Outputting(this, e);
                    if (!e.Cancel)
                    {
                        System.IO.File.AppendAllText(logFileName, e.Message + System.Environment.NewLine);
                    }
                }
                else
                {
                    message += System.Environment.NewLine;
                    System.IO.File.AppendAllText(logFileName, message);
                }
            }
            catch
            {
            }
        }

        public void ClearOutput()
        {
            throw new NotSupportedException();
        }


        public event OutputtingEventHandler Outputting;
        #endregion
    }
}
