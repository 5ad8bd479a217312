using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Options page for the edit settings of the startup file's edit element (undo items and steps,
    /// positive select, parameter editing), written back to GlobalParameters when the options are saved.
    /// </summary>
    public class DesktopOptionEdit : UIUserControl
    {
        private UILabel m_labelRebackItemCount;
        private NumericUpDown m_numericRebackItemCount;
        private UILabel m_labelRebackTimes;
        private NumericUpDown m_numericRebackTimes;
        private UILabel m_labelPositiveSelect;
        private NumericUpDown m_numericPositiveSelect;
        private UICheckBox m_checkBoxParameterEdit;

        public DesktopOptionEdit()
        {
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = 2;
            m_labelRebackItemCount = new UILabel();
            m_numericRebackItemCount = new NumericUpDown();
            m_labelRebackTimes = new UILabel();
            m_numericRebackTimes = new NumericUpDown();
            m_labelPositiveSelect = new UILabel();
            m_numericPositiveSelect = new NumericUpDown();
            m_checkBoxParameterEdit = new UICheckBox();
            foreach (NumericUpDown numeric in new NumericUpDown[] { m_numericRebackItemCount, m_numericRebackTimes, m_numericPositiveSelect })
            {
                numeric.Maximum = int.MaxValue;
            }
            panel.Controls.Add(m_labelRebackItemCount, 0, 0);
            panel.Controls.Add(m_numericRebackItemCount, 1, 0);
            panel.Controls.Add(m_labelRebackTimes, 0, 1);
            panel.Controls.Add(m_numericRebackTimes, 1, 1);
            panel.Controls.Add(m_labelPositiveSelect, 0, 2);
            panel.Controls.Add(m_numericPositiveSelect, 1, 2);
            panel.Controls.Add(m_checkBoxParameterEdit, 0, 3);
            this.Controls.Add(panel);

            m_labelRebackItemCount.Text = FrameResources.String_RebackItemCount;
            m_labelRebackTimes.Text = FrameResources.String_RebackTimes;
            m_labelPositiveSelect.Text = FrameResources.String_PositiveSelect;
            m_checkBoxParameterEdit.Text = FrameResources.String_ParameterEdit;
            m_checkBoxParameterEdit.AutoSize = true;

            m_numericRebackItemCount.Value = Math.Max(0, GlobalParameters.RebackItemCount);
            m_numericRebackTimes.Value = Math.Max(0, GlobalParameters.RebackTimes);
            m_numericPositiveSelect.Value = Math.Max(0, GlobalParameters.PositiveSelect);
            m_checkBoxParameterEdit.Checked = GlobalParameters.ParameterEdit;

            OptionsForm.SaveOptions += new EventHandler(OptionsForm_SaveOptions);
            OptionsForm.OptionFormClose += new EventHandler(OptionsForm_OptionFormClose);
        }

        private void OptionsForm_OptionFormClose(object sender, EventArgs e)
        {
            OptionsForm.SaveOptions -= OptionsForm_SaveOptions;
            OptionsForm.OptionFormClose -= OptionsForm_OptionFormClose;
        }

        private void OptionsForm_SaveOptions(object sender, EventArgs e)
        {
            GlobalParameters.RebackItemCount = Convert.ToInt32(m_numericRebackItemCount.Value);
            GlobalParameters.RebackTimes = Convert.ToInt32(m_numericRebackTimes.Value);
            GlobalParameters.PositiveSelect = Convert.ToInt32(m_numericPositiveSelect.Value);
            GlobalParameters.ParameterEdit = m_checkBoxParameterEdit.Checked;
        }
    }
}
