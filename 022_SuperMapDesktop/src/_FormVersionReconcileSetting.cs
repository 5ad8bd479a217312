/*
 * Dialog that asks for a target version, taken from _VersionManagerToolkit.GetParentVersionNames,
 * and a conflict rule chosen by three radio buttons. On load it selects the first name and the
 * target-version rule; callers read TargetVersionName and ConflictOption after OK.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class _FormVersionReconcileSetting : Form
    {

        public _FormVersionReconcileSetting()
        {
            InitializeComponent();
        }

        private void _FormVersionReconcileSetting_Load(object sender, EventArgs e)
        {

            // Any failure is swallowed, including an empty name list making SelectedIndex = 0
            // throw, which leaves the combo box empty and no radio button checked.
            try
            {
                string[] parentChildNames = _VersionManagerToolkit.GetParentVersionNames();

                foreach (string name in parentChildNames)
                {
                    this.m_comboBoxTargetVersion.Items.Add(name);
                }

                this.m_comboBoxTargetVersion.SelectedIndex = 0;
                this.m_radioButtonTarget.Checked = true;
            }
            catch
            {
            }
        }

        public string TargetVersionName
        {
            // Text of the selected name; empty when no names were loaded.
            get { return this.m_comboBoxTargetVersion.Text; }
        }

        public VersionConflictOption ConflictOption
        {
            get
            {
                // Target is the fallback, so it is also returned when no radio button is checked.
                VersionConflictOption conflictOption = VersionConflictOption.ConflictOptionTarget;
                if (this.m_radioButtonCurrent.Checked)
                {
                    conflictOption = VersionConflictOption.ConflictOptionCurrent;
                }
                else if (this.m_radioButtonCommon.Checked)
                {
                    conflictOption = VersionConflictOption.ConflictOptionCommon;
                }

                return conflictOption;
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


    }
}
