/*
 * Backs a ribbon text box that holds an offset distance. The constructor seeds the box with 1000
 * and restricts it to doubles, and Run parses the box into m_dOffsetDistance. Enable ties the box
 * to the _CtrlActionOffsetFixed command, so the box is usable only while that command is enabled
 * and its Fixed flag is set.
 */
using System;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 偏移距离文本框类
    /// </summary>
    class _CtrlActionOffsetDistance : CtrlAction
    {
        /// <summary>
        /// Last accepted non-zero distance; Run writes it back into the box when the box is cleared
        /// or holds zero.
        /// </summary>
        private double m_dOffsetDistance;

        public double OffsetDistance
        {
            get
            {
                return m_dOffsetDistance;
            }
            set
            {
                // The setter only writes the text box; the stored field changes when Run next
                // parses the box.
                ITextBox textBoxOffsetDistance = Caller as ITextBox;
                textBoxOffsetDistance.Text = value.ToString();
            }
        }
        public _CtrlActionOffsetDistance()
            : base()
        {
        }

        public _CtrlActionOffsetDistance(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_dOffsetDistance = 1000;
            ITextBox textBoxOffsetDistance = Caller as ITextBox;
            textBoxOffsetDistance.Text = m_dOffsetDistance.ToString();
            textBoxOffsetDistance.TextType = TextType.DoubleText;
        }

        public override void Run()
        {
            try
            {
                double d = 0;
                ITextBox textBoxOffsetDistance = Caller as ITextBox;
                if (textBoxOffsetDistance.Text.Length == 0)
                {
                    d = 0;
                }
                else
                {
                    d = Convert.ToDouble(textBoxOffsetDistance.Text);
                }

                if (d == 0)
                {
                    this.OffsetDistance = m_dOffsetDistance;
                }
                else
                {
                    m_dOffsetDistance = d;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool bRet = false;
            try
            {
                IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionOffsetFixed)];
                if (item != null)
                {
                    // If that item's CtrlAction is not a _CtrlActionOffsetFixed, the cast yields
                    // null, the access throws and the catch leaves the box disabled.
                    bRet = item.Enabled && (item.CtrlAction as _CtrlActionOffsetFixed).Fixed;
                }
            }
            catch
            {

            }

            return bRet;
        }
    }
}
