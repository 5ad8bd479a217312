/*
 * Builds a dialog that collects folders of OSGB data and writes a configuration (.scp) file
 * listing them, together with a reference point and, optionally, a projected coordinate system.
 * Folders enter the grid through the Add button, which accepts either one OSGB folder or a parent
 * whose direct subfolders hold OSGB data. Each grid row keeps the full path of its .osgb file in
 * its Tag, and OK passes those paths to OSGBCacheBuilder.GenerateConfigFile. Validation state
 * lives in three ErrorProvider instances and in the numeric boxes; each change handler re-runs
 * CheckButtonOKEnabled, so OK is enabled only while every check passes. The coordinate system is
 * shared in m_prjCoordSys, written either by the setting dialog or by a prj file path, and shown
 * through the private PrjCoordSysChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Desktop.Core;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Data.Processing;
using SuperMap.Desktop.UI.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 生成配置文件窗口
    /// </summary>
    public partial class FormGenerateConfigFile : UIForm
    {
        /// <summary>
        /// 当前坐标系
        /// </summary>
        private PrjCoordSys m_prjCoordSys;

        /// <summary>
        /// 自定义设置的坐标系
        /// </summary>
        private PrjCoordSys m_prjCoordSysCustom;

        /// <summary>
        /// These providers are created in FillControl, not by the designer. Their error strings
        /// double as validation flags: CheckButtonOKEnabled treats any non-empty error text as a
        /// blocking failure.
        /// </summary>
        private ErrorProvider m_errorProviderPrjFile;
        private ErrorProvider m_errorProviderTarFolder;
        private ErrorProvider m_errorProviderTarName;

        /// <summary>
        /// 坐标系改变事件
        /// </summary>
        private event EventHandler PrjCoordSysChanged;

        /// <summary>
        /// 是否编辑状态
        /// </summary>
        private bool m_isEdit = true;
        
        /// <summary>
        /// 初始化FormGenerateConfigFile窗口
        /// </summary>
        public FormGenerateConfigFile()
        {
            // InitializeComponent must run first because it creates the controls and wires their
            // handlers. FillControl must come after the event subscription, since the text and
            // enabled changes it makes raise handlers that rely on the error providers and on the
            // PrjCoordSysChanged wiring.
            InitializeComponent();
            this.InitializeResources();
            this.PrjCoordSysChanged += FormGenerateConfigFile_PrjCoordSysChanged;
            FillControl();
        }

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            // Each failure is caught and only its stack trace is written to the application
            // output, so a missing resource leaves the remaining controls with their designer
            // text.
            try
            {
                this.Text = AssistanceResources.String_Title_GenerateSCPFile;
                m_toolStripButtonAdd.ToolTipText = AssistanceResources.String_ToolstripButton_AddFolder;
                m_toolStripButtonAdd.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Add;
                m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
                m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
                m_toolStripButtonSelectInverse.ToolTipText = Resources.String_ToolBar_SelectInverse;
                m_toolStripButtonSelectInverse.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
                m_toolStripButtonDelete.ToolTipText = Resources.String_ToolBar_Delete;
				m_toolStripButtonDelete.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
                m_columnIndex.HeaderText = Resources.String_ColumnHeader_Index;
                m_columnPath.HeaderText = AssistanceResources.String_ColumnHeader_Path;

                m_groupBoxResultSetting.Text = Resources.String_GroupBox_ResultSetting;
                m_labelTarFolder.Text = AssistanceResources.String_Label_TargetDirectory;
                m_textBoxTarFolder.Description = AssistanceResources.String_Description_SelectTarDirectory;
                m_textBoxTarFolder.Title = AssistanceResources.String_Title_SaveSCPFile;
                m_labelTarName.Text = AssistanceResources.String_Label_TargetFileName;

                m_groupBoxReferencePoint.Text = AssistanceResources.String_GroupBox_ReferencePoint;
                m_labelX.Text = Resources.String_Label_LongtitudeOrX;
                m_labelY.Text = Resources.String_Label_LatitudeOrY;
                m_labelZ.Text = Resources.String_Label_AltitudeOrZ;

                m_checkBoxPrjCoordSysSetting.Text = AssistanceResources.String_GroupBox_PrjCoordSysSetting;
                m_radioButtonPrjSetting.Text = ControlsResources.String_Label_CustomPrjCoordSysSetting;
                m_radioButtonImportPrj.Text = ControlsResources.String_Label_ImportPrjCoordSysFile;
                m_buttonPrjSetting.Text = Resources.String_Button_Setting;
                m_textBoxPrjPath.Filter = ControlsResources.String_PrjFile_Filter;
                m_textBoxPrjPath.Title = ControlsResources.String_FileDialog_Select;

                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置控件默认值
        /// </summary>
        private void FillControl()
        {
            try
            {
                // m_isEdit stays false while defaults are set, so a PrjCoordSys path handler
                // raised here does not treat the empty path as a user clearing it; the finally
                // block restores it to true even if a step throws.
                m_isEdit = false;
                // 初始化错误消息控件
                this.m_errorProviderPrjFile = new ErrorProvider();
                // The providers must exist before any Text assignment below, because
                // m_textBoxTarName_TextChanged and CheckButtonOKEnabled call GetError on them
                // straight away.
                this.m_errorProviderTarFolder = new ErrorProvider();
                this.m_errorProviderTarName = new ErrorProvider();
                // With empty text disallowed, clearing an X, Y or Z box sets an error type other
                // than NoneError, which keeps OK disabled until a number is entered again.
                this.m_textBoxX.AllowTextEmpty = false;
                this.m_textBoxY.AllowTextEmpty = false;
                this.m_textBoxZ.AllowTextEmpty = false;
                this.m_textBoxX.Value = 0;
                this.m_textBoxY.Value = 0;
                this.m_textBoxZ.Value = 0;

                // The check box starts unchecked, so both radio buttons start disabled. Their
                // EnabledChanged handler then disables the setting button and the prj path box,
                // and disabling the path box clears any prj file error.
                m_radioButtonImportPrj.Enabled = m_checkBoxPrjCoordSysSetting.Checked;
                m_radioButtonPrjSetting.Enabled = m_checkBoxPrjCoordSysSetting.Checked;
                // Checking this radio unchecks its partner in the same group box and picks the
                // custom setting as the default mode for when the check box is turned on.
                m_radioButtonPrjSetting.Checked = true;
                // Setting the name raises m_textBoxTarName_TextChanged, which validates "Config"
                // against the still empty target folder.
                m_textBoxTarName.Text = "Config";

                CheckToolstripEnabled();
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isEdit = true;
            }

        }

        /// <summary>
        /// 检测工具栏
        /// </summary>
        private void CheckToolstripEnabled()
        {
            try
            {
                // Select All and Select Inverse need at least one row, while Delete needs at least
                // one selected row.
                m_toolStripButtonSelectAll.Enabled = m_dataGridView.RowCount > 0;
                m_toolStripButtonSelectInverse.Enabled = m_dataGridView.RowCount > 0;
                m_toolStripButtonDelete.Enabled = m_dataGridView.SelectedRows.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检测OK按钮可用性
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK needs at least one row, valid X, Y and Z values, and no error text on the prj
                // file, target folder or target name. For example, with two rows added but the
                // name box empty, the name provider holds an error and OK stays disabled.
                if (m_dataGridView.RowCount > 0 &&
                   m_textBoxX.CurrentErrorType == TextBoxNumeric.ErrorType.NoneError &&
                   m_textBoxY.CurrentErrorType == TextBoxNumeric.ErrorType.NoneError &&
                   m_textBoxZ.CurrentErrorType == TextBoxNumeric.ErrorType.NoneError &&
                   string.IsNullOrEmpty(m_errorProviderPrjFile.GetError(m_textBoxPrjPath)) &&
                   string.IsNullOrEmpty(m_errorProviderTarFolder.GetError(m_textBoxTarFolder)) &&
                   string.IsNullOrEmpty(m_errorProviderTarName.GetError(m_textBoxTarName)))
                {
                    m_buttonOK.Enabled = true;
                }
                else
                {
                    m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OSGB数据添加进数据列表
        /// </summary>
        /// <param name="folder"></param>
        private void AddFolderToDataGridView(string folder)
        {
            try
            {
                // The Index column shows a 1-based position, so the first row added at index 0
                // displays 1.
                DirectoryInfo osgbFolder = new DirectoryInfo(folder);
                int rowIndex = m_dataGridView.Rows.Add();
                m_dataGridView[0, rowIndex].Value = rowIndex + 1;
                m_dataGridView[1, rowIndex].Value = osgbFolder.FullName;
                // The Tag assumes the OSGB file is named after its folder: a folder named Tile_001
                // gives Tile_001\Tile_001.osgb inside that folder. m_buttonOK_Click reads these
                // Tags, not the visible path column.
                m_dataGridView.Rows[rowIndex].Tag = Path.Combine(osgbFolder.FullName, osgbFolder.Name + ".osgb");

                // 设置目标文件夹语文本框
                if (rowIndex == 0 && string.IsNullOrEmpty(m_textBoxTarFolder.Text))
                {
                    m_textBoxTarFolder.Text = osgbFolder.Parent.FullName;
                    m_textBoxTarName.Text = GetAvaliableFileName(m_textBoxTarName.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 如果选择的文件夹下存在osgb文件夹则批量添加数据
        /// </summary>
        /// <param name="folder"></param>
        private void AddFolderBatchToDataGridView(string folder)
        {
            try
            {
                // Only the direct subfolders are examined, with no recursion. Each one that passes
                // IsExistOSGBFile gets its own row, in the order GetDirectories returns them.
                bool isExist = false;
                DirectoryInfo folderInfo = new DirectoryInfo(folder);
                DirectoryInfo[] childFolders = folderInfo.GetDirectories();
                if (null != childFolders && childFolders.Length > 0)
                {
                    foreach (DirectoryInfo child in childFolders)
                    {
                        if (IsExistOSGBFile(child.FullName))
                        {
                            AddFolderToDataGridView(child.FullName);
                            isExist = true;
                        }
                    }
                }
                // If no subfolder qualifies, nothing is added and a message naming the selected
                // folder is written to the output instead.
                if (!isExist)
                {
                    Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_Message_AddOSGBFailed, folder));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 添加数据相关处理
        /// </summary>
        /// <param name="folder"></param>
        private void AddFolder(string folder)
        {
            try
            {
                // A folder that holds its own <name>.osgb file is added as a single row; otherwise
                // it is scanned as a parent of OSGB folders. Rows are appended without comparing
                // against the ones already in the grid.
                if (IsExistOSGBFile(folder))
                {
                    AddFolderToDataGridView(folder);
                }
                else
                {
                    AddFolderBatchToDataGridView(folder);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取坐标系描述
        /// </summary>
        /// <param name="prjCoordSys"></param>
        /// <returns></returns>
        private string GetPrjCoordSysInfo(PrjCoordSys prjCoordSys)
        {
            string des = string.Empty;
            try
            {
                // Builds three parts in turn: the name line, the unit line, then the library
                // description. The unit name is right-aligned in a 13-character field and followed
                // by a tab. If any step throws, the text built so far is returned.
                des += ControlsResources.String_Message_CoordSysName + prjCoordSys.Name + "\r\n";
                des += ControlsResources.String_Message_CoordUnit + string.Format("{0,13}\t", UnitWrap.GetDistanceUnitName(prjCoordSys.CoordUnit)) + "\r\n";
                des += PrjCoordSysWrap.GetDescription(prjCoordSys);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return des;
        }

        /// <summary>
        /// 判断给定目录是否存在OSGB文件
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        private bool IsExistOSGBFile(string directory)
        {
            bool result = false;
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(directory);
                var folderName = directoryInfo.Name;
                // Only files directly in the directory are checked. A missing or unreadable
                // directory throws, which is caught and logged, and the method returns false.
                FileInfo[] files = directoryInfo.GetFiles();
                if (null != files && files.Length > 0)
                {
                    foreach (var child in files)
                    {
                        // The name must equal the folder name plus ".osgb" under ordinal,
                        // case-sensitive comparison. For example, folder Tile_001 matches
                        // Tile_001.osgb but not tile_001.osgb or Tile_001.OSGB.
                        if (child.Name.Equals(folderName + ".osgb") && child.Extension.Equals(".osgb"))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 获取可用的文件名称句柄
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string GetAvaliableFileName(string fileName)
        {
            string newFileName = fileName;
            try
            {
                string folderpath = m_textBoxTarFolder.Text;
                string targetFile = Path.Combine(folderpath, fileName+".scp");
                // Suffixes are always added to the original name, not chained. If Config.scp and
                // Config_1.scp both exist in the target folder, the loop tries Config_1 and then
                // Config_2, and returns "Config_2".
                int nameNo = 0;
                while (File.Exists(targetFile))
                {
                    nameNo++;
                    newFileName = fileName + "_" + nameNo;
                    targetFile = Path.Combine(folderpath, newFileName + ".scp");
                }
            }
            catch (Exception ex)
            {
                // On an exception the last candidate name reached so far is returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return newFileName;
        }
        
        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog osgbDataFolder = new FolderBrowserDialog();
                osgbDataFolder.Description = AssistanceResources.String_Description_SelectOSGBFolder;
                osgbDataFolder.ShowNewFolderButton = false;
                // The chosen path goes to AddFolder, which decides between a single row and a
                // batch of subfolder rows.
                if (osgbDataFolder.ShowDialog() == DialogResult.OK)
                {
                    AddFolder(osgbDataFolder.SelectedPath);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Selected rows are removed first, and the Index column is then renumbered 1..n so
                // it stays contiguous. For example, deleting the second of three rows leaves rows
                // numbered 1 and 2.
                foreach (DataGridViewRow selectedRow in m_dataGridView.SelectedRows)
                {
                    m_dataGridView.Rows.Remove(selectedRow);
                }
                for (int i = 0; i < m_dataGridView.RowCount; i++)
                {
                    m_dataGridView[0, i].Value = i + 1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Each row's selection is flipped individually. With full-row selection, inverting
                // rows 1 and 3 out of 1-3 leaves only row 2 selected.
                foreach (DataGridViewRow dataGridViewRow in m_dataGridView.Rows)
                {
                    dataGridViewRow.Selected = !dataGridViewRow.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dataGridViewRow in m_dataGridView.Rows)
                {
                    dataGridViewRow.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 列表选择项变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The add and delete paths do not call CheckToolstripEnabled themselves, so
                // toolbar and OK states follow grid changes through this handler.
                CheckToolstripEnabled();
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 坐标系设置勾选状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxPrjCoordSysSetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the radio buttons are toggled here. Their EnabledChanged handler then
                // decides whether the setting button or the prj path box is usable, and that
                // cascade is what clears or re-validates the prj file error.
                m_radioButtonImportPrj.Enabled = m_checkBoxPrjCoordSysSetting.Checked;
                m_radioButtonPrjSetting.Enabled = m_checkBoxPrjCoordSysSetting.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择的方式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_radioButtonPrjSetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the PrjSetting radio has this handler wired. Because the two radios share a
                // group box, checking either one changes this radio's Checked state, so one
                // handler updates both the setting button and the path box. A control is usable
                // only when its radio is both checked and enabled.
                m_buttonPrjSetting.Enabled = m_radioButtonPrjSetting.Checked && m_radioButtonPrjSetting.Enabled;
                m_textBoxPrjPath.Enabled = m_radioButtonImportPrj.Checked && m_radioButtonImportPrj.Enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_radioButtonPrjSetting_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // The ImportPrj radio has no EnabledChanged handler of its own. It is always
                // enabled together with this one from the same check box, so this handler covers
                // both.
                m_buttonPrjSetting.Enabled = m_radioButtonPrjSetting.Checked && m_radioButtonPrjSetting.Enabled;
                m_textBoxPrjPath.Enabled = m_radioButtonImportPrj.Checked && m_radioButtonImportPrj.Enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 设置坐标系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonPrjSetting_Click(object sender, EventArgs e)
        {
            try
            {
                FormCoordSysSetting formCoordSysSetting = new FormCoordSysSetting();
                // The dialog is seeded with the last custom system, not with m_prjCoordSys, so a
                // system loaded from a prj file is not shown here.
                formCoordSysSetting.CurrentPrjCoordSys = m_prjCoordSysCustom;

                if (formCoordSysSetting.ShowDialog() == DialogResult.OK)
                {
                    // With no current system, any non-null result is adopted. With a current
                    // system, the result is adopted when it is null or differs by Equals, so
                    // confirming an unchanged system raises no change event.
                    if (null == m_prjCoordSys)
                    {
                        if (null != formCoordSysSetting.CurrentPrjCoordSys)
                        {
                            this.m_prjCoordSysCustom = formCoordSysSetting.CurrentPrjCoordSys;
                            // m_prjCoordSysCustom keeps the dialog's object to seed the next
                            // dialog, while m_prjCoordSys, the system that is shown and written,
                            // is built from it through the PrjCoordSys constructor. This
                            // overwrites any system loaded from a prj file.
                            this.m_prjCoordSys = new PrjCoordSys(this.m_prjCoordSysCustom);
                            this.OnPrjCoordSysChanged();
                        }
                    }
                    else
                    {
                        if (null == formCoordSysSetting.CurrentPrjCoordSys || (null != formCoordSysSetting.CurrentPrjCoordSys && !this.m_prjCoordSys.Equals(formCoordSysSetting.CurrentPrjCoordSys)))
                        {
                            this.m_prjCoordSysCustom = formCoordSysSetting.CurrentPrjCoordSys;
                            this.m_prjCoordSys = new PrjCoordSys(this.m_prjCoordSysCustom);
                            this.OnPrjCoordSysChanged();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入prj路径改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxPrjPath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                PrjCoordSys prjCoordSys = null;
                string prjFilePath = m_textBoxPrjPath.Text;
                // Any previous error is cleared first, so each text change is validated from
                // scratch.
                m_errorProviderPrjFile.Clear();
                m_errorProviderPrjFile.SetIconAlignment(m_textBoxPrjPath, ErrorIconAlignment.MiddleLeft);

                string errorMessage = string.Empty;
                if (!string.IsNullOrEmpty(prjFilePath))
                {
                    if (!File.Exists(prjFilePath))
                    {
                        errorMessage = ControlsResources.String_Error_FileUnExisted;
                        m_errorProviderPrjFile.SetError(m_textBoxPrjPath, errorMessage);
                    }

                    // Loading is attempted only when the existence check above left no error text.
                    if (string.IsNullOrWhiteSpace(m_errorProviderPrjFile.GetError(m_textBoxPrjPath)))
                    {
                        prjCoordSys = PrjCoordSysWrap.GetPrjCoordSysFromFile(prjFilePath);

                        // A null result means the file could not be read as a coordinate system.
                        // The message depends on the extension: ".xml", compared without case,
                        // gets the XML content message, and any other extension gets the other
                        // message. In this case m_prjCoordSys keeps its previous value, but the
                        // error keeps OK disabled.
                        if (null == prjCoordSys)
                        {
                            FileInfo fileInfo = new FileInfo(prjFilePath);
                            if (fileInfo.Extension.Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
                            {
                                errorMessage = ControlsResources.String_Message_XMLContextError;
                            }
                            else
                            {
                                errorMessage = ControlsResources.String_Message_ErrorNoneEarth;
                            }

                            m_errorProviderPrjFile.SetError(m_textBoxPrjPath, errorMessage);
                        }
                        else
                        {
                            m_prjCoordSys = prjCoordSys;
                        }
                    }
                }
                else if (m_isEdit)
                {
                    m_prjCoordSys = prjCoordSys;
                }
                // The event is raised on every path, even when nothing changed, so the info box
                // and the OK state always match m_prjCoordSys after a text change.
                this.OnPrjCoordSysChanged();

                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 文件路径控件Enabled属性发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxPrjPath_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // On re-enable, the current text is checked again with m_isEdit false, so an empty
                // box does not discard the existing system. The handler is called directly with
                // null arguments, which it does not read.
                if (m_textBoxPrjPath.Enabled)
                {
                    m_isEdit = false;
                    this.m_textBoxPrjPath_TextChanged(null, null);
                    m_isEdit = true;
                }
                else
                {
                    // On disable, the prj file error is removed so that an unused import path no
                    // longer blocks OK in CheckButtonOKEnabled.
                    if (!string.IsNullOrEmpty(m_errorProviderPrjFile.GetError(m_textBoxPrjPath)))
                    {
                        m_errorProviderPrjFile.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 坐标系统描述改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormGenerateConfigFile_PrjCoordSysChanged(object sender, EventArgs e)
        {
            try
            {
                // The info box shows the description of m_prjCoordSys, or is emptied when no
                // system is set. The OK state is then recomputed.
                if (null != m_prjCoordSys)
                {
                    m_textBoxPrjInfo.Text = GetPrjCoordSysInfo(m_prjCoordSys);
                }
                else if (null == m_prjCoordSys)
                {
                    m_textBoxPrjInfo.Text = string.Empty;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 目标文件夹改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxTarFolder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string folder = m_textBoxTarFolder.Text;
                m_errorProviderTarFolder.Clear();
                m_errorProviderTarFolder.SetIconAlignment(m_textBoxTarFolder, ErrorIconAlignment.MiddleLeft);

                // 非空且文件夹不存在报错
                string errorMessage = string.Empty;
                // An empty folder is accepted here; only a non-empty path that is not an existing
                // directory is flagged.
                if (!string.IsNullOrEmpty(folder) && (!Directory.Exists(folder)))
                {
                    errorMessage = UI.Properties.ControlsResources.String_Path_UnExisted;
                    m_errorProviderTarFolder.SetError(m_textBoxTarFolder, errorMessage);
                }

                // The name check depends on the folder, since it looks for <folder>\<name>.scp, so
                // it is re-run on every folder change. For example, switching to a folder that
                // already holds Config.scp flags the name Config.
                m_textBoxTarName_TextChanged(null, null);

                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 目标名称改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxTarName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string targetFileName = m_textBoxTarName.Text;
                m_errorProviderTarName.Clear();
                m_errorProviderTarName.SetIconAlignment(m_textBoxTarName, ErrorIconAlignment.MiddleLeft);

                // 名称为空或目标文件已存在报错
                if (string.IsNullOrEmpty(m_textBoxTarName.Text))
                {
                    m_errorProviderTarName.SetError(m_textBoxTarName, AssistanceResources.String_Error_TargetNameIsNull);
                }
                else if (string.IsNullOrEmpty(m_errorProviderTarFolder.GetError(m_textBoxTarFolder)))
                {
                    var scpFile = Path.Combine(m_textBoxTarFolder.Text, targetFileName + ".scp");
                    if (File.Exists(scpFile))
                    {
                        m_errorProviderTarName.SetError(m_textBoxTarName, AssistanceResources.String_Error_FileIsAlreadyExist);
                    }
                }

                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also sets this button's DialogResult to Cancel, so the modal dialog
                // would end with Cancel on click even without this call.
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 确定按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {                
                // The output file is <target folder>\<target name>.scp; the name check that
                // enabled OK already required that this file did not exist.
                string fileFullPath = Path.Combine(m_textBoxTarFolder.Text, m_textBoxTarName.Text + ".scp");
                Point3D referencePoint = new Point3D(m_textBoxX.Value, m_textBoxY.Value, m_textBoxZ.Value);
                List<string> osgbFilePathCollection = new List<string>();
                // Every row is written, not only the selected ones, using the .osgb path stored in
                // each row's Tag in grid order.
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    osgbFilePathCollection.Add(row.Tag.ToString());
                }

                // The coordinate system is passed only when the check box is on and a system is
                // set; otherwise null is passed, so unchecking the box drops any system chosen
                // earlier.
                if (m_checkBoxPrjCoordSysSetting.Checked && null != m_prjCoordSys)
                {
                    OSGBCacheBuilder.GenerateConfigFile(fileFullPath, referencePoint, m_prjCoordSys, osgbFilePathCollection);
                }
                else
                {
                    OSGBCacheBuilder.GenerateConfigFile(fileFullPath, referencePoint, null, osgbFilePathCollection);
                }

                // Success is judged only by whether the file exists after the call, and the result
                // is reported through the application output.
                if (File.Exists(fileFullPath))
                {
                    Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_Message_SCPFileSuccess, fileFullPath));
                }
                else
                {
                    Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_Message_SCPFileFailed, fileFullPath));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // This is set in finally, so the dialog closes with OK whether generation
                // succeeded, failed or threw; the outcome is reported only through the output
                // window.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 触发坐标系改变事件
        /// </summary>
        private void OnPrjCoordSysChanged()
        {
            // EventArgs is null; the only subscriber reads m_prjCoordSys directly rather than its
            // arguments.
            if (PrjCoordSysChanged != null)
            {
                PrjCoordSysChanged(this, null);
            }
        }
    }
}
