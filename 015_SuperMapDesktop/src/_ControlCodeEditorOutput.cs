/*
 * A read-only multiline TextBox that implements IOutput by appending messages to its Text.
 * Output(string, InfoType) is the path the other Output overloads end in. It appends a message
 * only when every bit of its type is set in GlobalParameters.OutputInfoType, and then raises
 * Outputting. The obsolete InfoLevel overload maps Error to Exception and every other level to
 * Information. The exception overload writes the message followed by the stack trace.
 * Subscriptions to Outputting are added and removed with a lock-free compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop;
using System.Diagnostics;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public class _ControlCodeEditorOutput : TextBox, IOutput
    {
        private string m_timePrefixFormat;
        private int m_maxLineCount = 5000;
        private bool m_timePrefixAdded;
        /// <summary>
        /// Backing delegate for the Outputting event. It is changed only through the
        /// compare-and-swap loops in the event accessors.
        /// </summary>
        private OutputtingEventHandler outputtingEvent;
        private FunctionID m_funID;

        internal _ControlCodeEditorOutput()
        {
            this.Multiline = true;
            this.ReadOnly = true;
            this.m_timePrefixAdded = true;
            // The time-prefix format starts as the CoreResources text, and TimePrefixFormat can
            // replace it later.
            this.m_timePrefixFormat = CoreResources.String_Time_Type;
            this.BackColor = System.Drawing.SystemColors.Window;
        }

        public void ClearOutput()
        {
            this.Clear();
        }

        //whether add timeprefix
        public bool IsTimePrefixAdded
        {
            get { return m_timePrefixAdded; }
            set { m_timePrefixAdded = value; }
        }

        public int LineCount
        {
            // Computed from Lines on each read, so the whole Text is split again every time.
            get { return this.Lines.Length; }
        }

        public void Log(string message, LogLevel level)
        {
        }

        //max linecount  
        public int MaxLineCount
        {
            get { return m_maxLineCount; }
            set
            {
                m_maxLineCount = value;
            }
        }

        [Obsolete]
        public void Output(string message, InfoLevel level)
        {
            // Only InfoLevel.Error becomes an exception entry. Every other level is treated as
            // information and is filtered by that bit.
            if (level == InfoLevel.Error)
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
            if (outputtingEvent != null)
            {
                outputtingEvent(null, new OutputtingEventArgs());
            }
        }

        public void Output(string message, InfoType type)
        {
            // Bit test on the filter. For example, with OutputInfoType set to
            // Information|Exception, a message of type Exception passes. With only Information
            // set, the same message is dropped and no event is raised.
            if ((GlobalParameters.OutputInfoType & type) == type)
            {
                // The message is appended exactly as given, with no newline or separator added, so
                // callers must supply their own line breaks.
                this.Text += message;
                if (outputtingEvent != null)
                {
                    // The event is raised with a null sender and fresh empty arguments, so
                    // handlers learn only that output happened, not what it was.
                    outputtingEvent(null, new OutputtingEventArgs());
                }
            }
        }

        public event OutputtingEventHandler Outputting
        {
            add
            {
                // The loop reads the current delegate, builds the combined one, and swaps it in
                // only if the field is still unchanged. If another thread changed it in between,
                // the loop retries with the newer value, so no subscription is lost.
                OutputtingEventHandler currentHandler = outputtingEvent;
                OutputtingEventHandler oldHandler;
                do
                {
                    oldHandler = currentHandler;
                    OutputtingEventHandler newHandler = (OutputtingEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<OutputtingEventHandler>(ref outputtingEvent, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            remove
            {
                OutputtingEventHandler currentHandler = outputtingEvent;
                OutputtingEventHandler oldHandler;
                do
                {
                    oldHandler = currentHandler;
                    // Removal uses the same loop. Removing a handler that was never added leaves
                    // the list as it was, because Delegate.Remove then returns its source.
                    OutputtingEventHandler newHandler = (OutputtingEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<OutputtingEventHandler>(ref outputtingEvent, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }

        //format of timeprefix
        public string TimePrefixFormat
        {
            get { return m_timePrefixFormat; }
            set
            {
                m_timePrefixFormat = value;
            }
        }

        //line content
        public string this[int line]
        {
            get
            {
                // A line index outside 0 to LineCount-1 throws IndexOutOfRangeException from the
                // array.
                return this.Lines[line];
            }
        }

        //为了兼容老版解释器控件增加的属性
        public bool IsWordWrapped
        {
            get
            {
                return false;
            }
            // Assigned values are discarded, so reading the property back always gives false.
            set
            {

            }
        }

        public void Output(Exception ex, InfoType Type, FunctionID funID)
        {
            // The function id is kept in m_funID. The output text is ex.Message immediately
            // followed by ex.StackTrace with no separator, and ex must not be null.
            m_funID = funID;
            this.Output(ex.Message + ex.StackTrace, Type);
        }
    }
}
