/*
 * Modal dialog that collects text to place along a line. Each edit of the text box raises
 * AlongTextChanged, letting the owner react while the dialog is still open, and AlongText returns
 * the current text. OK and Cancel set DialogResult to close the modal dialog; the designer also
 * makes them the Accept and Cancel buttons, so Enter and Escape act the same. On Load, captions
 * are replaced with resource strings; a failure is logged and the designer captions stay.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormAlongLineText : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Set and read by callers through the MapControl property.
        /// </summary>
        private MapControl m_mapControl;
        public _FormAlongLineText()
        {
            InitializeComponent();
            this.Load += new EventHandler(this._FormAlongLineText_Load);
            // Wired here rather than in the designer, so every edit, including the first, reaches
            // textBox_TextChanged.
            this.m_textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
        }
        private void _FormAlongLineText_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }

        private void ProcessUIString()
        {
            try
            {
                this.Text = Properties.LayoutViewResources.String_AlongLineTitle;
                this.m_label.Text = Properties.LayoutViewResources.String_AlongLineText;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        internal MapControl MapControl
        {
            get
            {
                return this.m_mapControl;
            }
            set
            {
                m_mapControl = value;
            }
        }

        internal event EventHandler AlongTextChanged;


        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // With no subscribers, edits raise nothing.
            if (this.AlongTextChanged != null)
            {
                // The form, not the text box, is passed as sender; the original EventArgs are
                // forwarded unchanged.
                this.AlongTextChanged(this, e);
            }
        }

        public string AlongText
        {
            get
            {
                // Read live from the box, so it can be queried during the event or after the
                // dialog closes.
                return this.m_textBox.Text;
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
