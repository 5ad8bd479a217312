/*
 * Shows a dialog with a list of option pages on the left and a panel on the right that hosts the
 * selected page. Choosing a list item empties the panel and adds that item to it as a control. OK
 * raises the static SaveOptions event and then closes with DialogResult.OK, while Cancel only sets
 * DialogResult.Cancel. Closing the form in any way raises the static OptionFormClose event.
 * Because both events are static and raised with a null sender, every subscriber hears them no
 * matter which form instance fired them.
 */
namespace SuperMap.Desktop.UI
{
using System;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.ButtonBar;
using SuperMap.Desktop.UI.Properties;

	internal partial class OptionsForm : UIForm
	{
        private OptionCollection m_options;

        public static event EventHandler SaveOptions;
		public static event EventHandler OptionFormClose;

        public OptionsForm()
        {
            this.InitializeComponent();
            this.CenterToScreen();

            // The collection is built with a reference to this form.
            m_options = new OptionCollection(this);


			this.Load += new EventHandler(OptionsForm_Load);
			this.Closed += new EventHandler(OptionForm_Close);
        }

		private void OptionForm_Close(object sender, EventArgs e)
		{
			if (OptionFormClose!=null)
			{
				OptionFormClose.Invoke(null,new EventArgs());
			}
		}

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // Matches the list's height to the option panel's height when the form loads.
            this.m_listBoxOptions.Height = this.m_panelOption.Height;
            // Setting SelectedIndex raises SelectedIndexChanged, which puts the first page into
            // the panel. With an empty list nothing is selected and the panel stays empty.
            if (this.m_listBoxOptions.Items.Count > 0)
            {
                this.m_listBoxOptions.SelectedIndex = 0;
            }

            // The title comes from a resource format string with the message box title filled in.
            this.Text = string.Format(ControlsResources.String_Desktop_Options, CommonToolkit.GetMessageBoxTitle());
            this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
        }

        internal ListBoxOptions ListBoxOptions
        {
            get
            {
                return this.m_listBoxOptions;
            }
        }

        public OptionCollection Options
        {
            get
            {
                return this.m_options;
            }
        }

        private void buttonBar1_ItemSelected(object sender, EventArgs e)
        {

        }

        private void m_listBoxOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps only one page hosted at a time. Clear does not dispose the
            // removed page, so the same instance can be added again later.
            this.m_panelOption.Controls.Clear();
            OptionBase optionBase = this.m_listBoxOptions.SelectedItem as OptionBase;
            this.m_panelOption.Controls.Add(optionBase);
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Subscribers save while the form is still open; setting DialogResult afterwards
            // closes a modally shown form.
            if (SaveOptions != null)
            {
                SaveOptions.Invoke(null, new EventArgs());
            }
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
