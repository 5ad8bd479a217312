/*
 * Dialog for editing the width and height of the overlap space in a MapOverlapDisplayedOptions
 * object. Assigning Options copies its size into two numeric boxes, and OK writes both values back
 * into the same object before closing with OK. The OK button is enabled only while both boxes hold
 * valid numbers; the designer limits each box to values of 0 or more.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;

namespace SuperMap.Desktop
{
    public partial class _FormOverlapBounds : Form
    {
        public _FormOverlapBounds()
        {
            InitializeComponent();
            InitializeResource();
            // Handlers are attached after InitializeComponent, so the initial values set by the
            // designer do not run the check.
            this.m_textBoxOverlapWidth.TextChanged += new EventHandler(m_textBoxOverlapWidth_TextChanged);
            this.m_textBoxOverlapHeight.TextChanged += new EventHandler(m_textBoxOverlapHeight_TextChanged);
        }

        void m_textBoxOverlapWidth_TextChanged(object sender, EventArgs e)
        {
            // 宽度是否有错误
            CheckOKButtonEnabled();
        }

        void m_textBoxOverlapHeight_TextChanged(object sender, EventArgs e)
        {
            // 高度是否有错误
            CheckOKButtonEnabled();
        }

        private void InitializeResource()
        {
            this.Text = Properties.MapViewResources.String_GroupBox_OverlappedSpaceSize;
            this.m_labelHeight.Text = Properties.MapViewResources.String_Label_OverlapBoundsHeight;
            this.m_labelWidth.Text = Properties.MapViewResources.String_Label_OverlapBoundsWidth;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
        }

        /// <summary>
        /// The caller's options object, changed in place by OK; it stays null until Options is
        /// assigned.
        /// </summary>
        SuperMap.Mapping.MapOverlapDisplayedOptions m_options;

        internal SuperMap.Mapping.MapOverlapDisplayedOptions Options
        {
            set
            {
                // A null assignment is ignored, leaving the previous options and box values in
                // place.
                if (value != null)
                {
                    m_options = value;

                    // 设置控件的值
                    m_textBoxOverlapWidth.Value = m_options.OverlappedSpaceSize.Width;
                    m_textBoxOverlapHeight.Value = m_options.OverlappedSpaceSize.Height;
                }
            }
            get
            {
                return m_options;
            }
        }

        /// <summary>
        /// With no options assigned, OK just closes the dialog and the entered sizes are discarded.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            if (m_options != null)
            {
                m_options.OverlappedSpaceSize = new Size2D(m_textBoxOverlapWidth.Value, m_textBoxOverlapHeight.Value);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both boxes must report Correct; an error in either one disables OK, so an invalid size
        /// cannot be confirmed.
        /// </summary>
        private void CheckOKButtonEnabled()
        {
            bool enabled = false;

            if (this.m_textBoxOverlapHeight.CurrentErrorType == UI.TextBoxNumeric.ErrorType.Correct
                && this.m_textBoxOverlapWidth.CurrentErrorType == UI.TextBoxNumeric.ErrorType.Correct)
            {
                enabled = true;
            }

            this.m_buttonOK.Enabled = enabled;
        }
    }
}
