/*
 * Code-behind for the resample dialog. InitializeComponent builds the dataset grid, toolbar,
 * parameter fields and buttons, and wires every handler below. Of these handlers, only OK and
 * Cancel contain statements. Cancel sets the dialog result and closes the form, while OK switches
 * the cursor to waiting and straight back.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class _FormResampleReco : System.Windows.Forms.Form
    {
        public _FormResampleReco()
        {
            // Must run first, since it creates the controls and attaches the Load, click and
            // selection handlers.
            InitializeComponent();
        }

        private void _FormResampleReco_Load(object sender, EventArgs e)
        {
        }

        private void InitializeResources()
        {
        }

        private void m_dataGridViewDT_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Nothing runs between the two cursor assignments, so the wait cursor is replaced at
            // once.
            this.Cursor = Cursors.WaitCursor;
           
            this.Cursor = Cursors.Default;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult before Close makes a ShowDialog caller receive Cancel; any
                // exception while closing is swallowed.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch
            {
            }
        }

        private void m_comboBoxReSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
        }

        private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
        {
        }

        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
        }

        private void AddDataset()
        {
        }

        private void SetButtonEnable()
        {
        }

        internal void AppendDatasetToGridView(Dataset[] datasets)
        {
        }
    }
}
