using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 选择要上传的文件夹与文件：工作目录下的文件夹和文件列于 ControlFolderSelector 中，给出的先被选中；
    /// 确定后 Directories 与 Files 为选中的全路径。
    /// </summary>
    internal class _FormFolderSelector : UIForm
    {
        private ControlFolderSelector m_folderSelector;

        public List<string> Directories
        {
            get
            {
                return m_folderSelector.SelectedDirectories;
            }
        }

        public List<string> Files
        {
            get
            {
                return m_folderSelector.SelectedFiles;
            }
        }

        public _FormFolderSelector(string workDirectory, List<string> directories, List<string> files)
        {
            m_folderSelector = new ControlFolderSelector(workDirectory, directories, files);
            m_folderSelector.Dock = DockStyle.Fill;
            UIButton buttonOK = new UIButton();
            buttonOK.Text = Resources.String_Button_OK;
            buttonOK.DialogResult = DialogResult.OK;
            UIButton buttonCancel = new UIButton();
            buttonCancel.Text = Resources.String_Button_Cancel;
            buttonCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 31;
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Controls.Add(buttonOK);
            this.Controls.Add(m_folderSelector);
            this.Controls.Add(panelButtons);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.Text = NetServicesResources.String_iServer_Form_ServerRelease;
            this.Size = new Size(480, 360);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
