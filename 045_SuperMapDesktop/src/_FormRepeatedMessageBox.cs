using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 可重复操作的消息框：询问一次，勾选后对其后的同类情况按同一回答处理
    /// </summary>
    internal class _FormRepeatedMessageBox : Form
    {
        private CheckBox m_checkBoxSame;

        private _FormRepeatedMessageBox(string text, string caption, bool followedWithSameOperation)
        {
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 130);
            Label label = new Label { Text = text, Location = new Point(12, 12), Size = new Size(336, 48) };
            m_checkBoxSame = new CheckBox { Text = DataEditorResources.String_FollowedWithSameOperation, Checked = followedWithSameOperation, Location = new Point(12, 64), Size = new Size(336, 20) };
            Button buttonOK = new Button { Text = Resources.String_Button_OK, DialogResult = DialogResult.OK, Location = new Point(192, 96) };
            Button buttonCancel = new Button { Text = Resources.String_Button_Cancel, DialogResult = DialogResult.Cancel, Location = new Point(276, 96) };
            this.Controls.AddRange(new Control[] { label, m_checkBoxSame, buttonOK, buttonCancel });
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
        }

        /// <summary>
        /// 显示消息框；followedWithSameOperation 带回"其后同样处理"是否勾选
        /// </summary>
        internal static DialogResult Show(IWin32Window owner, string text, string caption, bool isChecked, ref bool followedWithSameOperation)
        {
            using (_FormRepeatedMessageBox form = new _FormRepeatedMessageBox(text, caption, isChecked))
            {
                DialogResult result = form.ShowDialog(owner);
                followedWithSameOperation = form.m_checkBoxSame.Checked;
                return result;
            }
        }
    }
}
