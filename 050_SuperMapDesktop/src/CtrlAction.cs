/*
 * Supplies shared pieces for ribbon-driven command actions and for scale text. CtrlAction holds
 * the calling item, the target form and plugin data, and gives default answers for enable, check
 * and run that subclasses override. CtrlActionIncompatible adds one activated action that all its
 * subclasses share. Location pairs a row with a column position, and FormCreatedEventArgs hands a
 * newly created form to event handlers. ScaleWrap converts between numeric scales and "1:X"
 * display strings, and signals bad input with -1 or an empty string.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;

namespace SuperMap.Desktop
{
    /// <summary>
    /// CtrlAction 基类
    /// </summary>
    public abstract class CtrlAction : FormControlEvents, ICtrlAction, IHelp
    {
        protected FunctionID m_funID;
        /// <summary>
        /// Null means not set yet; the FormClass getter then fills it from the active form.
        /// </summary>
        private IForm m_formClass = null;
        private IBaseItem m_caller = null;
        /// <summary>
        /// Only stored here, since this class neither sets nor reads the flag, so whatever
        /// registers form events for the action must keep it current.
        /// </summary>
        private bool m_isFormEventRegistered = false;
        private PluginInfo m_pluginInfo = null;
        private string m_helpURL;
        public IForm FormClass
        {
            get
            {
                // Falls back to the application's active form and caches it. Later reads keep
                // returning that form even after another form becomes active, until the setter
                // replaces it or sets it back to null.
                if (m_formClass == null)
                    m_formClass = Application.ActiveForm;

                return m_formClass;
            }
            set { m_formClass = value; }
        }
        public IBaseItem Caller
        {
            get { return m_caller; }
            set { m_caller = value; }
        }
        public PluginInfo PluginInfo
        {
            get { return m_pluginInfo; }
            set { m_pluginInfo = value; }
        }
        public virtual string HelpURL
        {
            get { return m_helpURL; }
            set { m_helpURL = value; }
        }

        public bool IsFormEventRegistered
        {
            get { return m_isFormEventRegistered; }
            set { m_isFormEventRegistered = value; }
        }
        /// <summary>
        /// Starts with no caller and no form, so FormClass resolves to the active form on its first
        /// read.
        /// </summary>
        public CtrlAction()
        {
            Initilize(null, null);
        }

        public CtrlAction(IBaseItem caller, IForm formClass)
        {
            Initilize(caller, formClass);
        }

        /// <summary>
        /// By default the command is enabled in every state; subclasses override this to depend on
        /// the current state.
        /// </summary>
        public virtual bool Enable()
        {
            return true;
        }

        /// <summary>
        /// Default state shown for the command; subclasses return Checked or Indeterminate to show
        /// a toggle.
        /// </summary>
        public virtual CheckState Check()
        {
            return CheckState.Unchecked;
        }

        /// <summary>
        /// Does nothing by default; subclasses put the command's work here.
        /// </summary>
        public virtual void Run()
        {

        }

        /// <summary>
        /// Both constructors set the fields here, in one place. A null form defers the choice of
        /// form to the FormClass getter.
        /// </summary>
        private void Initilize(IBaseItem caller, IForm formClass)
        {
            m_formClass = formClass;
            m_caller = caller;
        }

    }

    /// <summary>
    /// 不相容CtrlActions类
    /// </summary>
    internal abstract class CtrlActionIncompatible : CtrlAction
    {
        /// <summary>
        /// Static, so every instance of every subclass shares this one slot. Setting
        /// ActivatedCtrlActionIncompatible through any instance changes what all the others read,
        /// so only one such action is recorded as active at a time.
        /// </summary>
        static CtrlAction m_activatedCtrlActionIncompatible;

        public CtrlActionIncompatible()
        {

        }

        public CtrlActionIncompatible(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// Reads and writes the shared static slot, not per-instance state.
        /// </summary>
        public CtrlAction ActivatedCtrlActionIncompatible
        {
            get
            {
                return m_activatedCtrlActionIncompatible;
            }
            set
            {
                m_activatedCtrlActionIncompatible = value;
            }
        }
    }

    public struct Location
    {
        /// <summary>
        /// Sentinel for no location, with both positions at Int32.MinValue. A default-constructed
        /// Location is (0, 0), so it is not equal to Empty.
        /// </summary>
        public static readonly Location Empty = new Location(Int32.MinValue, Int32.MinValue);
        private int m_rowPosition;
        private int m_columnPosition;

        public int RowPosition
        {
            get
            {
                return m_rowPosition;
            }
        }

        public int ColumnPosition
        {
            get
            {
                return m_columnPosition;
            }
        }


        public Location(int rowPosition, int columnPosition)
        {
            m_rowPosition = rowPosition;
            m_columnPosition = columnPosition;
        }
    }

    /// <summary>
    /// 窗口创建后的事件参数
    /// </summary>
    public class FormCreatedEventArgs : EventArgs
    {
        private IForm m_form;

        public FormCreatedEventArgs(IForm form)
        {
            m_form = form;
        }

        public IForm Form
        {
            get
            {
                return m_form;
            }
        }
    }

    /// <summary>
    /// Converts between scale values, which are fractions no greater than 1, and "1:X" display
    /// strings. Invalid input gives -1 for numbers and an empty string for text.
    /// </summary>
    internal static class ScaleWrap
    {
        #region 比例尺与显示比例字符之间的相互转换
        /// <summary>
        /// Returns a scale fraction from plain numeric text or from "1:X" text, or -1 when the text
        /// is negative or unreadable. For example, "0.0002" stays 0.0002, "5000" becomes 1/5000 =
        /// 0.0002, "1:5000" also becomes 0.0002, and "-3" and "abc" both give -1.
        /// </summary>
        internal static double ConvertStringToScaleValue(string scaleString)
        {
            double retValue = 0;
            try
            {
                // Parsing follows the current culture. A null string, or one shorter than two
                // characters, that reaches the Substring check throws; the outer catch logs the
                // error and returns -1.
                if (!double.TryParse(scaleString, out retValue))
                {
                    // 如果传入的字符串为1:X形式的显示比例,就将其转换为比例尺值
                    if (string.Compare(scaleString.Substring(0, 2), "1:", StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        scaleString = scaleString.Substring(2);
                        try
                        {
                            // A negative denominator is rejected, so "1:-200" gives -1, while
                            // "1:200" gives 1/200 = 0.005.
                            double doubleValue = double.Parse(scaleString);
                            if (doubleValue < 0)
                            {
                                retValue = -1;
                            }
                            else
                            {
                                retValue = 1.0 / doubleValue;
                            }
                        }
                        catch
                        {
                            // Returns at once when the denominator cannot be parsed, as with
                            // "1:abc".
                            retValue = -1;
                            return retValue;
                        }
                    }
                    else
                    {
                        retValue = -1;
                    }
                }
                else
                {
                    // Plain numbers above 1 are read as denominators; numbers from 0 to 1 are
                    // already fractions and pass through unchanged.
                    if (retValue < 0)
                    {
                        retValue = -1;
                    }
                    else if (retValue > 1)
                    {
                        retValue = 1.0 / retValue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the application output rather than being thrown, so callers must
                // check for -1.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                retValue = -1;
            }
            return retValue;
        }

        /// <summary>
        /// Applies the same rules as the numeric branch above to a value that is already parsed.
        /// Negatives become -1, 2000 becomes 0.0005, and values from 0 to 1 pass through.
        /// </summary>
        internal static double ConvertStringToScaleValue(double scale)
        {
            double retValue = scale;
            try
            {
                if (retValue < 0)
                {
                    retValue = -1;
                }
                else if (retValue > 1)
                {
                    retValue = 1.0 / retValue;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                retValue = -1;
            }
            return retValue;
        }

        /// <summary>
        /// Builds display text. Null or empty input gives an empty string, a valid "1:X" string is
        /// returned as it is, and numbers are turned into "1:X". For example, "5000" gives
        /// "1:5000", "0.5" gives "1:2", "0.00000000001" gives "0", and "-1" gives an empty string.
        /// </summary>
        internal static string ConvertStringToScale(string scaleString)
        {
            string retValue = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(scaleString))
                {
                    double dblValue = 0;
                    if (!double.TryParse(scaleString, out dblValue))
                    {
                        // 如果传入的字符串为1:X形式的显示比例,就将其转换为比例尺值
                        if (string.Compare(scaleString.Substring(0, 2), "1:", StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            string intScaleString = scaleString.Substring(2);
                            try
                            {
                                // Only checks that the denominator parses and is not negative; it
                                // returns the original text, not a reformatted version.
                                double doubleValue = double.Parse(intScaleString);
                                if (doubleValue < 0)
                                {
                                    retValue = string.Empty;
                                }
                                else
                                {
                                    retValue = scaleString;
                                }
                            }
                            catch
                            {
                                retValue = string.Empty;
                                return retValue;
                            }



                        }
                        else
                        {
                            retValue = string.Empty;
                        }
                    }
                    else
                    {
                        if (dblValue < 0)
                        {
                            retValue = string.Empty;
                        }
                        else if (dblValue < Math.Pow(10, -10))
                        {
                            retValue = "0";
                        }
                        else if (dblValue > 1)
                        {
                            // Reuses the caller's own text, so its formatting is kept: "5000"
                            // gives "1:5000".
                            retValue = string.Format("1:{0}", scaleString);
                        }
                        else
                        {
                            retValue = string.Format("1:{0}", (1.0 / dblValue).ToString());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                retValue = string.Empty;
            }
            return retValue;
        }

        /// <summary>
        /// Follows the same rules as the numeric branch of the string overload but always formats
        /// from the value, so 5000 gives "1:5000" and 0.25 gives "1:4".
        /// </summary>
        internal static string ConvertStringToScale(double scaleValue)
        {
            string retValue = string.Empty;
            try
            {
                if (scaleValue < 0)
                {
                    retValue = string.Empty;
                }
                else if (scaleValue < Math.Pow(10, -10))
                {
                    retValue = "0";
                }
                else if (scaleValue > 1)
                {
                    retValue = string.Format("1:{0}", scaleValue.ToString());
                }
                else
                {
                    retValue = string.Format("1:{0}", (1.0 / scaleValue).ToString());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                retValue = string.Empty;
            }
            return retValue;
        }
        #endregion
    }
}
