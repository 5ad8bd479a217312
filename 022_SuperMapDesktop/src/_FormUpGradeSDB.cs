/*
 * Batch-converts SDB datasource files to UDB files by running a command-line converter once per
 * grid row, one process at a time, and tracking each row's state in a grid. Rows come from picked
 * SDB files or from the SDB datasources saved in a workspace. Start checks free disk space, opens
 * a per-run log and queues one task per row; each process's Exited handler reports the result,
 * converts the output to UTF-8 if that charset is chosen, then dequeues and starts the next task.
 * After an uninterrupted run it can re-save each source workspace under a new name pointing at the
 * UDB files, then raises Excuted. The queue, the interrupt flag, the log writer and the progress
 * form are shared between the UI thread and the process callback threads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class _FormUpGradeSDB : UIForm
    {
        /// <summary>
        /// Signature of the Excuted event; the sender is this form and the event arguments are
        /// passed as null.
        /// </summary>
        public delegate void ExcutedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised from a process Exited callback, so off the UI thread, and only when the last
        /// queued task finishes without an interrupt; interrupted runs never raise it.
        /// </summary>
        public event ExcutedEventHandler Excuted;

        /// <summary>
        /// Win32 call used by the Start handler to read the bytes available to the caller on each
        /// target drive root; its boolean result is not checked.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetDiskFreeSpaceEx")]
        private static extern bool GetDiskFreeSpaceEx(string directoryRootName, out ulong freeBytesAvailable, out ulong toalNumberOfBytes, out ulong totalNumberOfFreeBytes);

        /// <summary>
        /// Pending conversions in run order. Start rebuilds it, dequeues the first task itself, and
        /// each Exited callback dequeues the next; the closing handler reads its count to tell
        /// whether work remains.
        /// </summary>
        private Queue<TaskContent> taskContents;
        /// <summary>
        /// Snapshot of the save-to-workspace check box taken at Start; any task with a nonzero exit
        /// code clears it, so workspaces are re-saved only when no conversion in the run failed.
        /// </summary>
        private bool m_isSaveWorkspace;
        /// <summary>
        /// Set to the paths of the workspace copies written by SaveToWorkspace at the end of a
        /// successful run; empty when nothing was saved and left unchanged by interrupted runs.
        /// </summary>
        public string[] NewWorkspaceFiles;
        /// <summary>
        /// Wraps refreshState so callback threads can marshal state updates onto the grid's UI
        /// thread through Invoke.
        /// </summary>
        private Action<int, StateType> refreshStateHandler;
        /// <summary>
        /// Cleared at each Start; set by the progress form's Cancel button or by confirming close.
        /// The Exited callback checks it after the current process ends, so the running conversion
        /// always completes but no further task is started.
        /// </summary>
        private bool m_isInterrupt;
        /// <summary>
        /// Most recently started converter process; the closing handler waits on it when the user
        /// confirms stopping.
        /// </summary>
        private Process m_CurrentProcess;
        /// <summary>
        /// Public switch read at Start; when true a progress form owned by the main application
        /// window is shown during the run.
        /// </summary>
        public bool ShowProcessBar;
        /// <summary>
        /// Reused across runs until the user closes or it is disposed, in which case Start builds a
        /// new one and wires its Cancel event again.
        /// </summary>
        private _FormProgress m_progress;
        /// <summary>
        /// Absolute log path built at Start from the long date and time; it is echoed to the output
        /// window when the run ends.
        /// </summary>
        private string m_logFileName;
        /// <summary>
        /// Receives every non-blank line that the converter writes to standard output; closed when
        /// the task chain ends, whether or not it was interrupted.
        /// </summary>
        private StreamWriter m_logWriter;
        /// <summary>
        /// Set by AddWorkspaceToGrid: true once any SDB row from a workspace is added, false when a
        /// workspace yields none.
        /// </summary>
        private bool m_isExistSDB;

        /// <summary>
        /// Lets a caller that built the form from a workspace find out whether that workspace
        /// contributed any SDB rows.
        /// </summary>
        public bool IsExistSDB
        {
            get
            {
                return m_isExistSDB;
            }
        }

        /// <summary>
        /// Connection copies of every workspace that contributed at least one row; SaveToWorkspace
        /// reopens each one and matches rows to it by the workspace column text.
        /// </summary>
        private List<WorkspaceConnectionInfo> wsList = new List<WorkspaceConnectionInfo>();

        /// <summary>
        /// Display text of the UTF-8 charset; cell values are compared to it to decide whether a
        /// converted UDB needs a post-pass to UTF-8.
        /// </summary>
        private string charsetUTF8 = CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF8);
        /// <summary>
        /// Display text of the second charset choice; rows with this value skip the UTF-8
        /// post-pass.
        /// </summary>
        private string charsetDefault = AssistanceResources.String_UpGradeSDB_CharsetDefault;

        /// <summary>
        /// Relative path of the converter, turned into an absolute path by InitializeOthers against
        /// the application base directory so it does not depend on the working directory.
        /// </summary>
        private string ToolSDBToUDBDefaultPath = "../Tools/UpGradeSDB/SDBtoUDBwithDefault/SDBToUDBDefault.exe";

        /// <summary>
        /// 无参构造
        /// </summary>
        public _FormUpGradeSDB()
        {
            // Construction errors go only to the output window, so the caller still receives a
            // form that may be only partly initialized.
            try
            {
                // The designer layout must exist before InitializeResources sets texts and images
                // on its controls and before InitializeOthers fills the charset column.
                InitializeComponent();
                InitializeResources();
                InitializeOthers();
            }
            catch (Exception ex)
            {
                // Only the stack trace is written here, not the message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据工作空间文件构造
        /// </summary>
        /// <param name="workspaceFileName"> 工作空间的路径 </param>
        /// <param name="password"> 工作空间的密码</param>
        public _FormUpGradeSDB(string workspaceFileName, string password)
        {
            // Same order as the parameterless constructor, with the rows of the given workspace
            // added last; callers can then read IsExistSDB to see whether the workspace held any
            // SDB datasource.
            try
            {
                InitializeComponent();
                InitializeResources();
                InitializeOthers();
                // The password is used only to open the workspace and list its saved datasources.
                AddWorkspaceToGrid(workspaceFileName, password);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加*sdb数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemAddDatasource_Click(object sender, EventArgs e)
        {
            // Shows a multi-select file dialog and hands every picked path to the array overload
            // of AddDataToGrid.
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Title = AssistanceResources.String_UpGradeSDB_DialogAddDs;
                fileDialog.Filter = AssistanceResources.String_UpGradeSDB_DialogDsFilter;
                // Several SDB files can be added in one pass.
                fileDialog.Multiselect = true;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Clearing first means that only the rows added by this pick end up selected,
                    // since AddDataToGrid selects each new row.
                    m_dataGridView.ClearSelection();
                    string[] datasourceNames = fileDialog.FileNames;
                    // Missing files, non-SDB files and repeats are skipped inside AddDataToGrid;
                    // the count it returns is not used here.
                    AddDataToGrid(datasourceNames);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加工作空间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemAddWorkspace_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can close and dispose the workspace
            // whichever way the handler exits.
            Workspace workspace = null;
            try
            {
                // Single selection: one workspace is opened, possibly after password prompts, then
                // its SDB datasources are listed.
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Title = AssistanceResources.String_UpGradeSDB_DialogAddWs;
                fileDialog.Filter = AssistanceResources.String_UpGradeSDB_DialogWsFilter;
                fileDialog.Multiselect = false;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    m_dataGridView.ClearSelection();
                    string wsFileName = fileDialog.FileName;
                    // OpenWorkspace starts with an empty password and keeps asking the user while
                    // the SDK reports a password error, so the password that worked can be read
                    // back from the connection info.
                    workspace = OpenWorkspace(wsFileName, "", true);
                    string password = workspace.ConnectionInfo.Password;
                    // The workspace is closed before AddWorkspaceToGrid opens the same file again
                    // with the password just read.
                    workspace.Close();
                    AddWorkspaceToGrid(wsFileName, password);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs even after the earlier Close, so Close can be called twice on the same
                // workspace.
                if (workspace != null)
                {
                    workspace.Close();
                    workspace.Dispose();
                }
            }
        }

        /// <summary>
        /// 将选中行对应的数据源设置为默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSetDefault_Click(object sender, EventArgs e)
        {
            // Opens the batch-settings dialog preset from the first selected row; the button is
            // enabled only while a row is selected.
            try
            {
                // Column 3 is the target UDB column in designer order, so folderPath is the folder
                // of that row's target; for example D:\data\a.udb gives D:\data.
                string folderPath = GetFolderFromDirectory(m_dataGridView.SelectedRows[0].Cells[3].Value.ToString());
                // Column 4 is the charset column.
                string charset = m_dataGridView.SelectedRows[0].Cells[4].Value.ToString();
                // The dialog receives this form; RefreshTargetFolder and RefreshTargetCharset are
                // the internal members that rewrite the target and charset cells of the selected
                // rows.
                _FormUpGradeSDBSetDefault _FormSetDefault = new _FormUpGradeSDBSetDefault(folderPath, charset, this);
                _FormSetDefault.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 开始升级数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonStart_Click(object sender, EventArgs e)
        {
            // Three phases: free space is checked per target drive, then a log file and progress
            // form are prepared, then each row is queued or skipped and the first task is started.
            // Any failure in the checks returns before anything runs.
            try
            {
                // Drive roots in first-seen order; diskSizeDic holds the megabytes that all
                // sources bound for that root add up to.
                List<string> diskNameList = new List<string>();

                Dictionary<string, double> diskSizeDic = new Dictionary<string, double>();
                // Every row is counted, not only selected ones, and the source size serves as an
                // estimate of the target size.
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    string fileName = m_dataGridView.Rows[i].Cells[m_clmSDBFile.Name].Value.ToString().Trim();
                    string targetFilePath = m_dataGridView.Rows[i].Cells[m_clmUDBFile.Name].Value.ToString().Trim();
                    // Root of the target path, for example E:\ for E:\out\a.udb; targets on the
                    // same drive add up.
                    string diskName = Path.GetPathRoot(targetFilePath);
                    // Throws for a source not ending in db or for a missing file; the outer catch
                    // then reports it and nothing starts.
                    double dbFileSize = getDBFileSizeInMB(fileName);
                    if (!diskNameList.Contains(diskName))
                    {
                        diskNameList.Add(diskName);
                        diskSizeDic.Add(diskName, dbFileSize);
                    }
                    else
                    {

                        double diskSize = diskSizeDic[diskName];
                        diskSize += dbFileSize;
                        diskSizeDic[diskName] = diskSize;
                    }
                }


                string noticeString = string.Empty;
                // A drive passes when it has at least 10% more free space than its sources need;
                // for example sources of 1000 MB require more than 1100 MB free.
                for (int i = 0; i < diskNameList.Count; i++)
                {
                    string diskName = diskNameList[i];
                    ulong FreeBytesAvailable;
                    ulong TotalNumberOfBytes;
                    ulong TotalNumberOfFreeBytes;
                    // Only FreeBytesAvailable is used, which reflects the caller's quota rather
                    // than the whole volume.
                    GetDiskFreeSpaceEx(diskName, out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes);
                    // The divisions are on ulong, so the fraction of a megabyte is dropped before
                    // the value becomes double: 5,368,709,120 bytes gives 5120.
                    double diskFreeSpace = FreeBytesAvailable / 1024 / 1024;
                    double needSpace = diskSizeDic[diskName];
                    if (diskFreeSpace < needSpace * 1.1)
                    {
                        // One line per short drive, with the need rounded to whole megabytes by
                        // Convert.ToInt64.
                        noticeString += string.Format(AssistanceResources.String_UpGradeSDB_MessageDiskNeed + "\r\n", diskName, Convert.ToInt64(needSpace));
                    }
                }

                if (noticeString != string.Empty)
                {
                    // Removes the line break after the last entry so the message box does not end
                    // with an empty line.
                    int lastIndex = noticeString.LastIndexOf("\r\n");
                    noticeString = noticeString.Substring(0, lastIndex);
                    MessageBox.Show(noticeString, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // 创建日志文件并初始化m_logWriter
                string today = System.DateTime.Now.ToLongDateString();
                today = today.Replace('/', '_');
                today = today.Replace('\\', '_');
                string time = System.DateTime.Now.ToLongTimeString();
                // Colons are not allowed in Windows file names, so 14:05:09 becomes 14-05-09.
                time = time.Replace(':', '-');

                m_logFileName = string.Format("./log/log_SDBUpgrade_{0}_{1}.txt", today, time);
                // The relative log folder is resolved against the application base directory, so
                // the log location does not depend on the current directory.
                m_logFileName = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_logFileName));
                string folder = Path.GetDirectoryName(m_logFileName);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                // Opened for every run that passes the disk check, including runs that later queue
                // nothing or are cancelled at the overwrite prompt.
                m_logWriter = new StreamWriter(m_logFileName);
                // Output lines arrive on process callback threads; flushing each write keeps the
                // log current even if the run is stopped.
                m_logWriter.AutoFlush = true;

                // Taken once here; failures later clear only this copy, not the check box.
                m_isSaveWorkspace = m_uiCheckBox.Checked;
                m_isInterrupt = false;
                if (ShowProcessBar)
                {
                    // A form the user closed is disposed, so a new one is built and its Cancel
                    // event wired to set the interrupt flag.
                    if (m_progress == null || m_progress.IsDisposed)
                    {
                        m_progress = new _FormProgress();
                        // Cancel does not kill the running process; it sets the flag that the
                        // Exited callback checks before starting the next task.
                        m_progress.Cancel += delegate { m_isInterrupt = true; m_progress.LabelText = AssistanceResources.String_UpGradeSDB_ProgressCanceling; };
                        m_progress.Text = AssistanceResources.String_UpGradeSDB_ProgressTitle;
                        m_progress.LabelText = AssistanceResources.String_UpGradeSDB_ProgressStart;
                    }
                    m_progress.Owner = Application.ActiveApplication.MainForm as Form;
                    m_progress.Show();
                }

                // 清空任务
                taskContents = new Queue<TaskContent>();

                // Answer of the last overwrite prompt, reused for later rows once the user ticks
                // the apply-to-all box.
                DialogResult dialogResult = DialogResult.No;
                bool isDoAsTheSame = false;
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    //  判断目标数据源是否存在 
                    string targetFilePath = m_dataGridView[m_clmUDBFile.Name, i].Value.ToString().Trim();
                    // Only rows whose target file is already on disk prompt here; other rows go
                    // straight to AddTask.
                    if (File.Exists(targetFilePath))
                    {
                        if (!isDoAsTheSame)
                        {
                            _FormMessageBox formMessageBox = new _FormMessageBox();
                            formMessageBox.Text = UI.CommonToolkit.GetMessageBoxTitle();
                            formMessageBox.Information = string.Format(AssistanceResources.String_UpGradeSDB_MessageUDBExist, targetFilePath);
                            formMessageBox.CheckBoxName = AssistanceResources.String_UpGradeSDB_MessageUDBExist_DoAsTheSame;
                            formMessageBox.NameYes = AssistanceResources.String_UpGradeSDB_MessageUDB_ButtonYes;
                            formMessageBox.NameNo = Properties.Resources.String_Button_Cancel;
                            dialogResult = formMessageBox.ShowDialog();
                            isDoAsTheSame = formMessageBox.IsChecked;
                        }
                        // Any answer other than No skips this row without queuing it, so an
                        // existing target file is left as it is.
                        if (dialogResult != DialogResult.No)
                        {
                            continue;
                        }
                        else
                        {
                            // No ends the whole run: the progress form closes and nothing is
                            // started, even for rows already queued.
                            if (m_progress != null && m_progress.Visible)
                            {
                                m_progress.Close();
                            }
                            return;
                        }
                    }

                    AddTask(m_dataGridView.Rows[i]);
                }


                // Only the first task is started here; each process's Exited callback starts the
                // next one, so the handler returns while conversions continue in the background.
                if (taskContents.Count != 0)
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_UpGradeSDB_OutputStartUpGrade);
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SDBToUDB);
                    // Locks the grid, Start button and check box until the last callback
                    // re-enables them.
                    EnableControls(false);
                    ExcuteTask(taskContents.Dequeue());
                    // Recorded right after the first process is launched, since the rest of the
                    // chain runs asynchronously.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SDBToUDB);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SDBToUDB);
            }
        }

        /// <summary>
        /// Called on a thread-pool thread for each line the converter writes after
        /// BeginOutputReadLine; empty and whitespace-only lines are dropped so the log holds only
        /// content.
        /// </summary>
        void myProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null && e.Data.Trim() != "")
            {
                string data = e.Data;
                m_logWriter.WriteLine(data);
            }
        }

        /// <summary>
        /// 选中所有数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Errors are swallowed because selecting is a convenience action.
            try
            {
                m_dataGridView.SelectAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 反向选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles each row, so selected rows become unselected and the rest become
                // selected.
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// 移除选中的数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Walks the selection from its end, because removing a row drops it from
                // SelectedRows; going backward keeps the indices still to be visited valid.
                for (int i = m_dataGridView.SelectedRows.Count - 1; i >= 0; i--)
                {
                    // Removal raises RowsRemoved, which disables the toolbar and Start when the
                    // grid becomes empty.
                    m_dataGridView.Rows.Remove(m_dataGridView.SelectedRows[i]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 添加*sdb数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemAddFile_ButtonClick(object sender, EventArgs e)
        {
            // The split button's main part does the same as its Add Datasource menu item.
            m_toolStripMenuItemAddDatasource_Click(sender, e);
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, which can cancel the close while conversions remain.
            this.Close();
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormUpGradeSDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only asks when a run has started; taskContents stays null until the first Start.
            try
            {
                if (taskContents != null)
                {
                    // Tasks still queued means the current one is running or about to run.
                    if (taskContents.Count > 0)
                    {
                        DialogResult result = MessageBox.Show(AssistanceResources.String_UpGradeSDB_MessageTaskNotComplete, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel);
                        if (result == DialogResult.OK)
                        {
                            // Setting the flag before waiting makes the Exited callback of the
                            // current process stop the chain instead of starting the next task.
                            m_isInterrupt = true;
                            // Blocks the UI thread until the converter exits, so closing always
                            // waits for the conversion in progress to finish.
                            m_CurrentProcess.WaitForExit();
                        }
                        else
                        {
                            // Keeps the form open and lets the run continue.
                            e.Cancel = true;
                        }
                    }
                    else if (m_CurrentProcess != null && !m_CurrentProcess.HasExited)
                    {
                        DialogResult result = MessageBox.Show(AssistanceResources.String_UpGradeSDB_MessageTaskNotComplete, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel);
                        if (result == DialogResult.OK)
                        {
                            m_isInterrupt = true;
                            m_CurrentProcess.WaitForExit();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Grid双击事件
        /// 如果点击的是Grid中“目标数据源”对应的列，则可以“另存数据源”；
        /// 否则，不响应双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the target UDB column reacts; double-clicking other columns does nothing.
                if (e.ColumnIndex == m_clmUDBFile.Index)
                {
                    // 另存udb数据源文件对话框
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Title = AssistanceResources.String_UpGradeSDB_ColumUDBFile;
                    fileDialog.Filter = AssistanceResources.String_UpGradeSDB_DialogDsUDBFilter;
                    // The dialog starts in the current target's folder with its file name preset.
                    string targetFilePath = m_dataGridView[m_clmUDBFile.Name, e.RowIndex].Value.ToString();
                    fileDialog.InitialDirectory = Path.GetDirectoryName(targetFilePath);
                    fileDialog.FileName = Path.GetFileName(targetFilePath);
                    fileDialog.DefaultExt = ".udb";
                    DialogResult dialogResult = fileDialog.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        // Passing the row index excludes this row's own target from the clash
                        // check, so picking the same name keeps it unless the file already exists
                        // on disk, in which case a numbered suffix is added.
                        m_dataGridView[m_clmUDBFile.Name, e.RowIndex].Value = GetAvailableFileName(fileDialog.FileName, e.RowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加快捷键，按“Delete”时，删除所选中的行
        /// </summary>
        private void m_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Plain Delete only; with Ctrl held the key is left to the grid.
                if (!e.Control && e.KeyCode == Keys.Delete)
                {
                    // Removes every selected row, as the toolbar button does.
                    m_toolStripButtonDelete_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当数据库行数大于0的时候SelectAll，Delete等按钮可用；否则不可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // The Start button and these toolbar buttons follow whether the grid has any row;
                // Set Default is handled by SelectionChanged instead.
                bool enable = m_dataGridView.Rows.Count > 0;
                m_buttonStart.Enabled = enable;
                m_toolStripButtonSelectAll.Enabled = enable;
                m_toolStripButtonSelectInverse.Enabled = enable;
                m_toolStripButtonDelete.Enabled = enable;

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 当数据库行数大于0的时候SelectAll，Delete等按钮可用；否则不可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Same rule as RowsAdded, so removing the last row disables Start and the toolbar
                // buttons again.
                bool enable = m_dataGridView.Rows.Count > 0;
                m_buttonStart.Enabled = enable;
                m_toolStripButtonSelectAll.Enabled = enable;
                m_toolStripButtonSelectInverse.Enabled = enable;
                m_toolStripButtonDelete.Enabled = enable;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 当数据库Grid中选中的行数很少的时候，设置按钮的可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Select All and Invert need rows; Delete and Set Default need at least one
                // selected row.
                m_toolStripButtonSelectAll.Enabled = m_dataGridView.RowCount > 0;
                m_toolStripButtonSelectInverse.Enabled = m_dataGridView.RowCount > 0;
                m_toolStripButtonDelete.Enabled = m_dataGridView.SelectedRows.Count > 0;
                // Set Default reads the first selected row, so it stays disabled without a
                // selection.
                m_toolStripButtonSetDefault.Enabled = m_dataGridView.SelectedRows.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标在Grid上双击时响应
        /// 如果双击Grid中的空白区域，激活添加数据源界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A hit type of None means the double-click landed on empty grid space below or
                // beside the rows.
                DataGridView.HitTestInfo info = m_dataGridView.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.None)
                {
                    // Double-clicking blank space opens the Add Datasource dialog.
                    m_toolStripMenuItemAddDatasource_Click(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 修改界面上sdb右侧的密码处的显示形式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Only the displayed text is masked; the cell Value keeps the plain password,
                // which AddTask passes to the converter.
                if (e.ColumnIndex == m_clmPassword.Index)
                {
                    if (e.Value != null && e.Value.ToString().Length > 0)
                    {
                        // One asterisk per character, so a password of 6 characters shows as 6
                        // asterisks.
                        e.Value = new string('*', e.Value.ToString().Length);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 修改界面上sdb右侧的密码处的显示形式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The only editable columns are the password text column and the charset combo
                // column, so in practice this masks typing in the password column.
                TextBox txtBox = e.Control as TextBox;
                if (txtBox != null)
                {
                    txtBox.PasswordChar = '*';
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the text before the last backslash, for example D:\data\a.udb gives D:\data. A
        /// path with no backslash makes Substring throw, which is logged, and an empty string is
        /// returned.
        /// </summary>
        private string GetFolderFromDirectory(string directory)
        {
            string folder = string.Empty;
            try
            {
                int loc = directory.LastIndexOf('\\');
                folder = directory.Substring(0, loc);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return folder;
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings and sets the toolbar
        /// images; called once from each constructor after InitializeComponent.
        /// </summary>
        private void InitializeResources()
        {
            m_toolStripButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
            m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
            m_toolStripButtonDelete.Text = Properties.Resources.String_ToolBar_Delete;
            m_toolStripButtonDelete.ToolTipText = Properties.Resources.String_ToolBar_Delete;
            m_toolStripButtonSelectInverse.Text = Properties.Resources.String_ToolBar_SelectInverse;
            m_toolStripButtonSelectInverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
            m_toolStripButtonSetDefault.ToolTipText = Properties.Resources.String_ToolBar_SetBatch;
            m_toolStripButtonSetDefault.Text = Properties.Resources.String_ToolBar_SetBatch;
            m_toolStripMenuItemAddFile.Text = Properties.Resources.String_ToolBar_Add;
            m_toolStripMenuItemAddFile.ToolTipText = Properties.Resources.String_ToolBar_Add;
            m_toolStripMenuItemAddDatasource.Text = AssistanceResources.String_UpGradeSDB_AddDatasource;
            m_toolStripMenuItemAddWorkspace.Text = AssistanceResources.String_UpGradeSDB_AddWorkspace;

            m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
            m_toolStripButtonDelete.Image = Properties.Resources.Image_ToolButton_Delete;
            m_toolStripButtonSetDefault.Image = Properties.Resources.Image_ToolButton_SetBatch;
            m_toolStripButtonSelectInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
            m_toolStripMenuItemAddFile.Image = Properties.Resources.Image_ToolButton_Add;

            this.Text = AssistanceResources.String_UpGradeSDB_FormText;
            m_buttonStart.Text = AssistanceResources.String_UpGradeSDB_ButtonStart;
            m_buttonClose.Text = Properties.Resources.String_Button_Close;
            m_uiCheckBox.Text = AssistanceResources.String_UpGradeSDB_CheckBoxSaveToWorkspace;

            m_clmSDBFile.HeaderText = AssistanceResources.String_UpGradeSDB_ColumSDBFile;
            m_clmPassword.HeaderText = AssistanceResources.String_UpGradeSDB_ColumSDBPassword;
            m_clmUDBFile.HeaderText = AssistanceResources.String_UpGradeSDB_ColumUDBFile;
            m_clmWorkspace.HeaderText = AssistanceResources.String_UpGradeSDB_ColumWsFile;
            m_clmCharset.HeaderText = AssistanceResources.String_UpGradeSDB_ColumCharset;
            m_clmState.HeaderText = AssistanceResources.String_UpGradeSDB_ColumState;
        }

        /// <summary>
        /// Fills the charset combo with its two choices and prepares the converter path and the
        /// state-update delegate; must run before any row is added, since AddDataToGrid reads the
        /// combo items.
        /// </summary>
        private void InitializeOthers()
        {
            m_clmCharset.Items.Add(charsetUTF8);
            m_clmCharset.Items.Add(charsetDefault);

            // A path such as ../Tools/UpGradeSDB/... is resolved against the application base
            // directory to an absolute path.
            ToolSDBToUDBDefaultPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolSDBToUDBDefaultPath));
            refreshStateHandler = new Action<int, StateType>(refreshState);
        }

        /// <summary>
        /// 将工作空间文件中的数据源对应的信息添加到Grid中
        /// </summary>
        /// <param name="wsFileName">工作空间文件名</param>
        /// <param name="wsPassword">工作空间密码</param>
        private void AddWorkspaceToGrid(string wsFileName, string wsPassword)
        {
            // Opens the workspace only to read its saved datasource list; it is closed and
            // disposed in the finally block whatever happens.
            Workspace workspace = new Workspace();
            try
            {
                WorkspaceConnectionInfo connectInfo = new WorkspaceConnectionInfo(wsFileName);
                connectInfo.Password = wsPassword;
                // When the open fails nothing is added and no message is shown.
                if (workspace.Open(connectInfo))
                {
                    short sdbCount = 0;
                    // Only datasources whose server path ends in .sdb, in any case, become rows.
                    foreach (DatasourceConnectionInfo datasourceInfo in workspace.GetSaveedDatasourceInfos())
                    {
                        string sdbFileName = datasourceInfo.Server;
                        string password = datasourceInfo.Password;
                        if (sdbFileName.EndsWith(".sdb", StringComparison.OrdinalIgnoreCase))
                        {
                            // 将sdb以\的形式进行规范化
                            sdbFileName = sdbFileName.Replace("/", "\\");
                            // The workspace column gets the workspace's server path, which
                            // SaveToWorkspace later matches rows against.
                            int index = AddDataToGrid(sdbFileName, password, workspace.ConnectionInfo.Server);
                            // A negative index means the SDB file is missing or the same SDB and
                            // workspace pair is already in the grid.
                            if (index >= 0)
                            {
                                sdbCount++;
                                m_isExistSDB = true;
                                // The saved connection info rides on the row so SaveToWorkspace
                                // can reuse the datasource's alias.
                                m_dataGridView.Rows[index].Tag = datasourceInfo;
                            }
                        }
                    }
                    // Adding the same workspace twice gives no new rows, so the warning appears
                    // and IsExistSDB becomes false.
                    if (sdbCount == 0)
                    {
                        m_isExistSDB = false;
                        MessageBox.Show(AssistanceResources.String_UpGradeSDB_MessageWsHasNoSDB, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // A copy is stored, since the original connection info goes out of scope
                        // once this method returns.
                        wsList.Add(new WorkspaceConnectionInfo(connectInfo));
                    }
                }
            }
            finally
            {
                workspace.Close();
                workspace.Dispose();
            }
        }

        /// <summary>
        /// 添加一条数据源记录
        /// </summary>
        /// <param name="datasourceName">要添加的数据源名</param>
        /// <param name="password">所对应的密码</param>
        /// <param name="workspaceFileName">所对应的工作空间路径</param>
        /// <returns>添加数据的索引</returns>
        private int AddDataToGrid(string datasourceName, string password, string workspaceFileName)
        {
            // Stays -1 when the file is missing, is not an SDB, repeats a row, or an exception
            // occurs.
            int index = -1;
            try
            {
                // A missing file is reported to the output window and skipped rather than thrown.
                if (!File.Exists(datasourceName))
                {
                    Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_UpGradeSDB_DsSDBNotExists, datasourceName));
                    return index;
                }
                else if (datasourceName.EndsWith(".sdb", StringComparison.OrdinalIgnoreCase))
                {
                    // Replaces the last three characters, so D:\data\city.sdb proposes
                    // D:\data\city.udb.
                    string targetFilePath = datasourceName.Substring(0, datasourceName.Length - 3) + "udb";
                    // If that UDB already exists on disk or is another row's target, a numbered
                    // suffix is chosen, for example city_1.udb.
                    targetFilePath = GetAvailableFileName(targetFilePath);


                    #region 防止重复添加 相同的数据源和工作空间

                    // A row is a repeat only when both the SDB path and the workspace text match
                    // exactly after trimming; the same SDB added alone and through a workspace
                    // gives two rows.
                    foreach (DataGridViewRow row in m_dataGridView.Rows)
                    {
                        if (m_dataGridView[m_clmSDBFile.Name, row.Index].Value.ToString().Trim() == datasourceName && m_dataGridView[m_clmWorkspace.Name, row.Index].Value.ToString().Trim() == workspaceFileName)
                            return -1;
                    }

                    #endregion


                    // UTF-8 is preferred when it is among the combo items, which InitializeOthers
                    // makes true; otherwise the second choice is used.
                    string charset = charsetUTF8;
                    if (!m_clmCharset.Items.Contains(charsetUTF8))
                    {
                        charset = charsetDefault;
                    }
                    // The values follow the designer column order: source, password, workspace,
                    // target, charset, state.
                    index = m_dataGridView.Rows.Add(datasourceName, password, workspaceFileName, targetFilePath,
                        charset, AssistanceResources.String_UpGradeSDB_StateType_Waiting);

                    // New rows are selected so toolbar actions such as Set Default apply to what
                    // was just added.
                    m_dataGridView.Rows[index].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return index;
        }

        /// <summary>
        /// 添加SDB到m_dataGrid
        /// </summary>
        /// <param name="datasourceNames">SDB文件的绝对路径</param>
        /// <returns>添加到表格的个数</returns>
        private int AddDataToGrid(string[] datasourceNames)
        {
            // Counts only the rows actually added; each file is added without password or
            // workspace.
            int count = 0;
            try
            {

                for (int i = 0; i < datasourceNames.Length; i++)
                {

                    if (AddDataToGrid(datasourceNames[i], "", "") >= 0)
                    {
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return count;
        }


        /// <summary>
        /// Builds the converter command for one row and queues it, skipping a command identical to
        /// one already queued.
        /// </summary>
        private void AddTask(DataGridViewRow dataViewRow)
        {
            try
            {
                string fileName = dataViewRow.Cells[m_clmSDBFile.Name].Value.ToString().Trim();
                string targetFilePath = dataViewRow.Cells[m_clmUDBFile.Name].Value.ToString().Trim();
                string password = "";

                // An empty password adds no argument, so the converter gets two arguments or
                // three.
                if (dataViewRow.Cells[m_clmPassword.Name].Value != null && !dataViewRow.Cells[m_clmPassword.Name].Value.ToString().Equals(string.Empty))
                {
                    password = dataViewRow.Cells[m_clmPassword.Name].Value.ToString().ToString();
                }

                TaskContent content = new TaskContent();
                content.Command = ToolSDBToUDBDefaultPath;
                // Source and target are each wrapped in quotes, giving a form such as "D:\a.sdb"
                // "D:\a.udb"; GetSourceAndTargetFilePath relies on exactly this layout.
                content.Arguments = string.Format("\"{0}\" \"{1}\"", fileName, targetFilePath);

                if (password != "")
                {
                    // The password may contain quotes or backslashes, so it is escaped as one
                    // argument rather than wrapped plainly.
                    content.Arguments += " " + QuoteArgument(password);
                }
                // The row index ties the task back to its grid row for state updates and for
                // reading the charset and target cells later.
                content.RowIndex = dataViewRow.Index;

                dataViewRow.Cells[m_clmState.Name].Value = AssistanceResources.String_UpGradeSDB_StateType_Waiting;

                bool isContain = false;
                // Compares full argument strings, so only an exact repeat of source, target and
                // password is dropped.
                foreach (TaskContent taskContent in taskContents)
                {
                    if (taskContent.Arguments == content.Arguments)
                    {
                        isContain = true;
                    }
                }

                if (!isContain)
                {
                    taskContents.Enqueue(content);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将参数加上引号并转义，作为单个命令行参数传递
        /// </summary>
        /// <param name="value">参数值</param>
        /// <returns>转义后的参数</returns>
        private static string QuoteArgument(string value)
        {
            // Follows the Windows command-line parsing rules: backslashes are literal unless they
            // precede a quote, so a run of n backslashes before a quote becomes 2n+1 followed by
            // the quote, and a run at the end becomes 2n before the closing quote.
            StringBuilder builder = new StringBuilder("\"");
            int backslashes = 0;
            // Backslashes are only counted here; how many get written depends on the character
            // that follows them.
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                // For a\"b the quote follows one backslash, so three backslashes are written
                // before it and the result is "a\\\"b".
                builder.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
                builder.Append(ch);
                backslashes = 0;
            }
            // For ab\ the trailing backslash is doubled so it does not escape the closing quote,
            // giving "ab\\".
            builder.Append('\\', backslashes * 2).Append('"');
            return builder.ToString();
        }

        /// <summary>
        /// Runs one conversion and chains the rest: the Exited handler records the result,
        /// optionally converts the UDB to UTF-8, then starts the next queued task or, when the
        /// queue is empty, finishes the run. It is first called on the UI thread and afterwards on
        /// process callback threads.
        /// </summary>
        private void ExcuteTask(TaskContent content)
        {
            try
            {
                // Marks the row as running before the process starts.
                content.State = StateType.Doing;
                if (Visible)
                {
                    // Invoke marshals the update onto the UI thread; it is needed because later
                    // calls of this method come from Exited callbacks on other threads.
                    m_dataGridView.Invoke(refreshStateHandler, content.RowIndex, content.State);
                }

                // 在进度条上显示“正在升级输入数据源”
                if (m_progress != null && m_progress.Visible)
                {
                    string fileName = Path.GetFileName(m_dataGridView[m_clmSDBFile.Name, content.RowIndex].Value.ToString());
                    // The label is also updated through Invoke because the progress form belongs
                    // to the UI thread.
                    m_progress.Invoke(new MethodInvoker(delegate { m_progress.LabelText = string.Format(AssistanceResources.String_UpGradeSDB_ProgressUpGrading, fileName); }));
                }

                Process myProcess = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo(content.Command, content.Arguments);
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                // Redirected output feeds myProcess_OutputDataReceived, which writes it to the
                // run's log; it requires UseShellExecute to be false.
                startInfo.RedirectStandardOutput = true; // 重定向输出
                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                myProcess.StartInfo = startInfo;
                // Without this the Exited event would never fire and the chain would stop after
                // the first task.
                myProcess.EnableRaisingEvents = true;
                myProcess.OutputDataReceived += new DataReceivedEventHandler(myProcess_OutputDataReceived);

                // Stored so the closing handler can wait for this process.
                m_CurrentProcess = myProcess;
                myProcess.Start();
                // Asynchronous reading has to start after Start; until then no output lines are
                // delivered.
                myProcess.BeginOutputReadLine();
                // 当进程结束时，启动下一个任务
                myProcess.Exited += (sender, e) =>
                    {
                        try
                        {
                            // Waits until all redirected output of this process has reached the log.
                            myProcess.WaitForExit();
                            // True when the row's charset is the UTF-8 text; such rows get a
                            // second pass after conversion.
                            bool isSaveSuccess = m_dataGridView[m_clmCharset.Name, content.RowIndex].Value.ToString() == charsetUTF8 ? true : false;
                            // A nonzero exit code counts as failure and turns off workspace saving
                            // for the whole run.
                            if (myProcess.ExitCode != 0)
                            {
                                content.State = StateType.Fail;
                                m_isSaveWorkspace = false;
                            }
                            else
                            {
                                if (isSaveSuccess)
                                {
                                    // An intermediate state: DefaultToUTF8 replaces it with
                                    // Success or DefaultToUTF8Fail.
                                    content.State = StateType.ToUDBDefaultSuccess;

                                }
                                else
                                {
                                    content.State = StateType.Success;
                                }
                            }
                            // After an interrupt the final state is not shown, and the row keeps
                            // its previous text.
                            if (this.Visible && !m_isInterrupt)
                            {
                                m_dataGridView.Invoke(refreshStateHandler, content.RowIndex, content.State);
                            }
                            if (myProcess.ExitCode == 0)
                            {
                                if (isSaveSuccess)
                                {
                                    // Converts datasets in the new UDB to UTF-8 and updates
                                    // content.State; runs even when the run was interrupted.
                                    DefaultToUTF8(content);
                                }
                            }

                            // ouput some message
                            var msgString = content.State == StateType.Success ? AssistanceResources.String_UpGradeSDB_DsExcuteSuccess : AssistanceResources.String_UpGradeSDB_DsExcuteFail;

                            // Index 0 is the source and index 1 the target, parsed back out of the
                            // quoted arguments.
                            var fileNames = GetSourceAndTargetFilePath(content.Arguments);

                            var sourceFilePath = fileNames[0];
                            var targetFileFath = fileNames[1];

                            Application.ActiveApplication.Output.Output(String.Format(AssistanceResources.String_UpGradeSDB_DsExcuteOutput, sourceFilePath, targetFileFath, msgString), InfoType.Success);



                            TaskContent nextTask = null;
                            // The next task is dequeued before the interrupt check, so after an
                            // interrupt it is removed from the queue and never run.
                            if (taskContents.Count != 0)
                            {
                                nextTask = taskContents.Dequeue();
                            }

                            if (!m_isInterrupt)
                            {
                                if (nextTask != null)
                                {
                                    // 设置进度条上的提示信息，显示当前正在升级的数据源，
                                    if (m_progress != null && m_progress.Visible)
                                    {
                                        string fileName = Path.GetFileName(m_dataGridView[m_clmSDBFile.Name, nextTask.RowIndex].Value.ToString());
                                        m_progress.Invoke(new MethodInvoker(delegate { m_progress.LabelText = string.Format(AssistanceResources.String_UpGradeSDB_ProgressUpGrading, fileName); }));

                                    }

                                    // Recursive call from this callback thread; the chain goes on
                                    // until the queue is empty.
                                    ExcuteTask(nextTask);
                                }
                                else
                                {
                                    // 保存到原来对应的工作空间中

                                    if (m_isSaveWorkspace && wsList.Count > 0)
                                    {
                                        // 设置进度条上的提示信息 “当正在保存工作空间时”
                                        if (m_progress != null && m_progress.Visible)
                                        {
                                            m_progress.Invoke(new MethodInvoker(delegate { m_progress.LabelText = string.Format(AssistanceResources.String_UpGradeSDB_ProgressSavingWorkspace); }));
                                        }
                                        // Runs on the callback thread and can take time; the
                                        // progress label was set just before.
                                        NewWorkspaceFiles = SaveToWorkspace();
                                    }

                                    if (m_progress != null && m_progress.Visible)
                                    {
                                        m_progress.Invoke(new MethodInvoker(m_progress.Close));
                                    }
                                    if (this.Visible)
                                    {
                                        // Re-enabling touches the cursor and controls, so it is
                                        // marshalled onto the UI thread; the single null in the
                                        // object array is the Action's argument.
                                        this.m_dataGridView.Invoke(new Action<object>(delegate
                                        {
                                            EnableControls(true);
                                        }), new object[1]);
                                    }
                                    // Raised on this callback thread after the workspaces are
                                    // saved, so NewWorkspaceFiles is already set when handlers
                                    // run.
                                    if (Excuted != null)
                                    {
                                        Excuted(this, null);
                                    }
                                    // Closing the log ends the run; a later Start creates a new
                                    // file and writer.
                                    this.m_logWriter.Close();
                                    Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_UpGradeSDB_OutputLogFile, System.IO.Path.GetFullPath(m_logFileName)), InfoType.Success);
                                }
                            }
                            else
                            {
                                // Interrupted path: the UI is restored and the log closed, but no
                                // workspace is saved and Excuted is not raised.
                                if (m_progress != null && m_progress.Visible)
                                {
                                    m_progress.Invoke(new MethodInvoker(m_progress.Close));
                                }

                                if (this.Visible)
                                {
                                    this.m_dataGridView.Invoke(new Action<object>(delegate
                                    {
                                        EnableControls(true);
                                    }), new object[1]);
                                }

                                this.m_logWriter.Close();
                                Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_UpGradeSDB_OutputLogFile, System.IO.Path.GetFullPath(m_logFileName)), InfoType.Success);
                            }
                        }
                        catch (Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                            Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                        }
                    };
            }
            catch (Exception ex)
            {

                // Reached when the process cannot be started; no Exited handler is attached then,
                // so no later task starts.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SDBToUDB);
            }
        }

        /// <summary>
        /// Opens the converted UDB and switches its vector datasets to UTF-8, then sets
        /// content.State to Success when all converted or DefaultToUTF8Fail when any did not, and
        /// shows it in the grid.
        /// </summary>
        private void DefaultToUTF8(TaskContent content)
        {
            try
            {
                bool allConverted = true;
                int dgvRowIndex = content.RowIndex;
                string udbFileName = m_dataGridView[m_clmUDBFile.Name, dgvRowIndex].Value.ToString().Trim();
                Workspace workspace = new Workspace();
                // The UDB is opened in a separate workspace under the alias "temp" with no
                // password, apart from any workspace the user has open.
                Datasource tempSource = workspace.Datasources.Open(new DatasourceConnectionInfo(udbFileName, "temp", ""));

                // When the datasource cannot be opened, the state is left as set by the Exited
                // callback.
                if (tempSource != null)
                {
                    int count = tempSource.Datasets.Count;
                    // Names are copied first because CAD and Text datasets are deleted and renamed
                    // below, which changes the collection while it is being walked.
                    string[] datasetNames = new string[count];

                    for (int i = 0; i < count; i++)
                    {
                        datasetNames[i] = tempSource.Datasets[i].Name;
                    }

                    for (int j = 0; j < count; j++)
                    {
                        // Looked up by name, so the renamed copy of a converted dataset is found
                        // under its original name.
                        Dataset data = tempSource.Datasets[datasetNames[j]];
                        try
                        {
                            // Datasets that are not vector datasets are left untouched and do not
                            // count as failures.
                            if (data is DatasetVector)
                            {
                                bool result = false;
                                if (data.Type == DatasetType.CAD || data.Type == DatasetType.Text) // 修改设置属性的方法为复制修改后重命名该方法，因为udb引擎对SetAttributes有bug，需要通过编码方式的更改以重建
                                {
                                    string name = data.Name;
                                    // A free name inside the same datasource receives the UTF-8
                                    // copy until the original is removed.
                                    string newDatasetName = tempSource.Datasets.GetAvailableDatasetName(name);
                                    DatasetVector newDataset = tempSource.CopyDataset(data, newDatasetName, data.EncodeType, Charset.UTF8) as DatasetVector;
                                    if (null != newDataset)
                                    {
                                        SpatialIndexType type = newDataset.SpatialIndexType;
                                        // The copy's spatial index is rebuilt with the same type
                                        // when it has one.
                                        if (type != SpatialIndexType.None)
                                        {
                                            newDataset.BuildSpatialIndex(type);
                                        }
                                        // Delete before rename, since the copy cannot take the
                                        // original name while the original still exists.
                                        tempSource.Datasets.Delete(name);
                                        tempSource.Datasets.Rename(newDatasetName, name);
                                        result = true;
                                    }
                                }
                                else
                                {
                                    (data as DatasetVector).Charset = Charset.UTF8;
                                    if ((data as DatasetVector).ChildDataset != null)
                                    {
                                        (data as DatasetVector).ChildDataset.Charset = Charset.UTF8;
                                    }
                                    result = true;
                                }
                                // Only a CAD or Text copy that came back null reaches here with
                                // result false.
                                if (!result)
                                {
                                    allConverted = false;
                                    Application.ActiveApplication.Output.Output(String.Format(AssistanceResources.String_UpGradeSDB_OutputDefaultToUTF8Fail, data.Name));
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // An exception affects only this dataset; the loop goes on with the
                            // next name.
                            allConverted = false;
                            Application.ActiveApplication.Output.Output(String.Format(AssistanceResources.String_UpGradeSDB_OutputDefaultToUTF8Fail, datasetNames[j]));
                        }

                    }

                    // All vector datasets converting yields Success; one failure yields
                    // DefaultToUTF8Fail.
                    if (allConverted)
                    {
                        content.State = StateType.Success;
                    }
                    else
                    {
                        content.State = StateType.DefaultToUTF8Fail;
                    }
                    if (this.Visible)
                    {
                        this.m_dataGridView.Invoke(refreshStateHandler, dgvRowIndex, content.State);
                    }
                }
                workspace.Close();
                workspace.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Splitting "src" "dst" on quote characters gives an empty string, src, a space, dst, and
        /// more, so indices 1 and 3 hold the two paths; an appended quoted password does not move
        /// them.
        /// </summary>
        private List<string> GetSourceAndTargetFilePath(string argument)
        {
            List<string> returnValue = new List<string>();
            try
            {
                var result = argument.Split('"');

                returnValue.Add(result[1]);
                returnValue.Add(result[3]);



            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return returnValue;
        }

        /// <summary>
        /// For each workspace that contributed rows, opens it, adds the converted UDB files of its
        /// rows under their original aliases, and saves a copy with a new name when at least one
        /// was added. Returns the paths of the copies saved.
        /// </summary>
        private string[] SaveToWorkspace()
        {

            // One Workspace object is reused: it is closed after each file, and the finally block
            // closes and disposes it.
            Workspace workspace = new Workspace();
            List<string> newWorkspaceFiles = new List<string>();
            try
            {
                for (int i = 0; i < wsList.Count; i++)
                {
                    WorkspaceConnectionInfo connectInfo = wsList[i];
                    string wsFileName = connectInfo.Server;

                    // A workspace that no longer opens is skipped without a message.
                    if (workspace.Open(connectInfo))
                    {
                        int count = 0;

                        // 数据集升级完成后添加数据集到这个工作空间中
                        for (int dgvRowIndex = 0; dgvRowIndex < m_dataGridView.Rows.Count; dgvRowIndex++)
                        {
                            // Rows added without a workspace have an empty workspace text and
                            // never match, so every matching row carries the connection info
                            // stored in its Tag by AddWorkspaceToGrid.
                            if (m_dataGridView[m_clmWorkspace.Name, dgvRowIndex].Value.ToString().Trim() == wsFileName)
                            {
                                DatasourceConnectionInfo udbInfo = m_dataGridView.Rows[dgvRowIndex].Tag as DatasourceConnectionInfo;
                                string udbFileName = m_dataGridView[m_clmUDBFile.Name, dgvRowIndex].Value.ToString().Trim();
                                bool isExist = false;
                                // A UDB whose full path is already a datasource of this workspace
                                // is not opened twice.
                                for (int k = 0; k < workspace.Datasources.Count; k++)
                                {
                                    if (Path.GetFullPath(udbFileName).CompareTo(Path.GetFullPath(workspace.Datasources[k].ConnectionInfo.Server)) == 0)
                                    {
                                        isExist = true;
                                        break;
                                    }
                                }
                                if (!isExist)
                                {
                                    // The UDB takes the alias the SDB had in the workspace, with
                                    // no password.
                                    DatasourceConnectionInfo datasourceInfo = new DatasourceConnectionInfo(udbFileName, udbInfo.Alias, "");
                                    if (workspace.Datasources.Open(datasourceInfo) != null)
                                    {
                                        count++;
                                    }
                                    else
                                    {
                                        Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_UpGradeSDB_OutputSaveDsToWsFail, udbFileName, wsFileName));
                                    }
                                }
                            }
                        }
                        if (count > 0)
                        {
                            string extension = Path.GetExtension(wsFileName);
                            string saveExtension = extension;
                            // The case-sensitive switch maps .sxw to .sxwu and .smw to .smwu;
                            // other extensions are kept.
                            switch (extension)
                            {
                                case ".sxw":
                                    saveExtension = ".sxwu";
                                    break;
                                case ".smw":
                                    saveExtension = ".smwu";
                                    break;
                            }

                            // For example D:\proj\city.smw gives D:\proj\city_New.smwu; the
                            // original workspace file is not overwritten.
                            string newWsFileName = wsFileName.Substring(0, wsFileName.Length - extension.Length) + "_New" + saveExtension;
                            // A numbered suffix is added when that name already exists on disk or
                            // matches a row's target.
                            newWsFileName = GetAvailableFileName(newWsFileName);
                            if (workspace.SaveAs(new WorkspaceConnectionInfo(newWsFileName)))
                            {
                                Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_UpGradeSDB_OutputSaveWsSuccess, newWsFileName));
                                newWorkspaceFiles.Add(newWsFileName);
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_UpGradeSDB_OutputSaveWsFail, newWsFileName));
                            }


                        }
                        workspace.Close();
                    }
                }
            }
            finally
            {
                workspace.Close();
                workspace.Dispose();
            }

            return newWorkspaceFiles.ToArray();
        }

        /// <summary>
        /// Turns a state into its display text and writes it to the row's State cell; it touches
        /// controls, so callback threads reach it through Invoke with refreshStateHandler.
        /// </summary>
        private void refreshState(int rowIndex, StateType state)
        {
            string stateString = "";
            switch (state)
            {
                case StateType.Waiting:
                    stateString = AssistanceResources.String_UpGradeSDB_StateType_Waiting;
                    break;
                case StateType.Doing:
                    stateString = AssistanceResources.String_UpGradeSDB_StateType_Doing;
                    break;
                case StateType.Success:
                    stateString = AssistanceResources.String_UpGradeSDB_StateType_Success;
                    break;
                case StateType.Fail:
                    stateString = AssistanceResources.String_UpGradeSDB_StateType_Fail;
                    break;
                case StateType.ToUDBDefaultSuccess:
                    stateString = AssistanceResources.String_UpGradeSDB_StateType_ToUDBDefaultSuccess;
                    break;
                case StateType.DefaultToUTF8Fail:
                    stateString = AssistanceResources.String_UpGradeSDB_StateType_DefaultToUTF8Fail;
                    break;
                // An unknown state leaves the cell empty.
                default:
                    break;
            }
            m_dataGridView[m_clmState.Name, rowIndex].Value = stateString;
            // Forces a repaint so the new state shows at once during a long run.
            this.m_dataGridView.Refresh();
        }

        /// <summary>
        /// 当升级开始的时候disable掉部分控件
        /// </summary>
        /// <param name="enable"></param>
        private void EnableControls(bool enable)
        {
            // The toolbar stays enabled during a run; only the check box, the grid and Start are
            // locked.
            if (enable)
            {
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
            }
            m_uiCheckBox.Enabled = enable;
            m_dataGridView.Enabled = enable;
            m_buttonStart.Enabled = enable;
        }

        /// <summary>
        /// 判断fileName 是否存在
        /// </summary>
        /// <param name="fileName">绝对路径带文件名，数据源类型的后缀名仅仅为udb</param>
        /// <returns>是否存在</returns>
        private bool Exists(string fileName)
        {
            // Case-insensitive match against every row's target cell, including the row being
            // edited; used when a new row's target is chosen.
            bool isExist = false;
            try
            {

                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    string targetValue = row.Cells[m_clmUDBFile.Index].Value.ToString();
                    if (targetValue.Equals(fileName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isExist;
        }

        /// <summary>
        /// Same check with one row excluded, so a row's own target does not count as a clash when
        /// that row is edited.
        /// </summary>
        private bool Exists(string fileName, int rowIndex)
        {
            bool isExist = false;
            try
            {

                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    // 代表当前的索引不用做比对
                    if (row.Index != rowIndex)
                    {
                        string targetValue = row.Cells[m_clmUDBFile.Index].Value.ToString();
                        if (targetValue.Equals(fileName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            isExist = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isExist;
        }

        /// <summary>
        /// Keeps fileName when it is free; otherwise tries base_1.ext, base_2.ext and so on until
        /// neither the disk nor another row uses it. For example with a.udb and a_1.udb existing,
        /// the loop goes a_1, a_1, a_2 and returns a_2.udb.
        /// </summary>
        private string GetAvailableFileName(string fileName, int rowIndex)
        {
            string availableFileName = fileName;
            try
            {
                if (File.Exists(fileName) || Exists(fileName, rowIndex))
                {
                    // 获得文件名后缀
                    string extension = Path.GetExtension(fileName);
                    string fileNameWithoutExtension = fileName.Substring(0, fileName.Length - extension.Length);

                    // 可用文件名的索引，默认值为1
                    // _1_1.udb
                    short fileIndex = 1;

                    // 可用文件名规则
                    availableFileName = string.Format("{0}_{1}{2}", fileNameWithoutExtension, fileIndex, extension);
                    // The first pass rebuilds the same _1 name and then advances the counter, so
                    // each number from 1 upward is checked once.
                    while (File.Exists(availableFileName) || Exists(availableFileName, rowIndex))
                    {
                        availableFileName = string.Format("{0}_{1}{2}", fileNameWithoutExtension, fileIndex, extension);
                        fileIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return availableFileName;
        }

        /// <summary>
        /// Same numbering as the overload above, but every row counts as a clash, which suits new
        /// rows and workspace copies that have no row of their own.
        /// </summary>
        private string GetAvailableFileName(string fileName)
        {
            string availableFileName = fileName;
            try
            {
                if (File.Exists(fileName) || Exists(fileName))
                {
                    // 获得文件名后缀
                    string extension = Path.GetExtension(fileName);
                    string fileNameWithoutExtension = fileName.Substring(0, fileName.Length - extension.Length);

                    // 可用文件名的索引，默认值为1
                    // _1_1.udb
                    short fileIndex = 1;

                    // 可用文件名规则
                    availableFileName = string.Format("{0}_{1}{2}", fileNameWithoutExtension, fileIndex, extension);
                    while (File.Exists(availableFileName) || Exists(availableFileName))
                    {
                        availableFileName = string.Format("{0}_{1}{2}", fileNameWithoutExtension, fileIndex, extension);
                        fileIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return availableFileName;
        }

        /// <summary>
        /// Opens a workspace and, when the SDK reports a password error, prompts for a password and
        /// retries recursively until it opens or the user cancels; the returned workspace may be
        /// unopened, and the caller closes and disposes it.
        /// </summary>
        private Workspace OpenWorkspace(string wsFileName, string password, bool isfirst)
        {
            Workspace workspace = new Workspace();

            try
            {
                WorkspaceConnectionInfo WsInfo = new WorkspaceConnectionInfo(wsFileName);
                WsInfo.Password = password;
                // Errors are detected only through the exception path; the boolean result of Open
                // is not checked.
                workspace.Open(WsInfo);
            }
            catch (Exception)
            {
                // The recent SDK errors are searched for the password marker to tell a wrong or
                // missing password from other failures.
                ErrorInfo[] errors = Toolkit.GetLastErrors(5);  // 通过SDK获取最近的5条错误信息
                for (int i = 0; i < errors.Length; i++)
                {
                    if (errors[i].Marker.Equals(Properties.CoreResources.String_UGS_PASSWORD))
                    {
                        // The first failure is the expected one with an empty password; on retries
                        // the SDK message is shown so the user sees why the password was refused.
                        if (!isfirst)
                        {
                            Application.ActiveApplication.Output.Output(errors[i].Message, InfoType.Success);
                        }
                        // 输入密码的对话框
                        string temPassword = FormInput.ShowInputBox(Properties.CoreResources.String_Prompt, Properties.CoreResources.String_WorkspacePasswordPrompt, true);
                        // Cancelling returns the workspace that failed to open, without prompting
                        // again.
                        if (temPassword == null) // 点击了对话框的取消按钮，返回null表示取消继续输入密码操作
                        {
                            break;
                        }
                        // The failed instance is released before the retry builds its own
                        // workspace.
                        workspace.Close();
                        workspace.Dispose();
                        workspace = OpenWorkspace(wsFileName, temPassword, false);
                        break;
                    }
                }

            }
            return workspace;
        }

        /// <summary>
        /// 直接开始执行选中数据源
        /// </summary>
        public void Start()
        {
            // Lets a caller start the batch without clicking; the Start handler ignores its
            // arguments, so null event data is fine.
            m_buttonStart_Click(this, null);
        }

        /// <summary>
        /// Adds the size of the db file and of its companion data file, whose name swaps the last
        /// character for d, for example a.sdb and a.sdd, and returns megabytes: 1,048,576 +
        /// 3,145,728 bytes gives 4.0.
        /// </summary>
        private double getDBFileSizeInMB(string dbFile)
        {
            if (!dbFile.EndsWith("db", StringComparison.OrdinalIgnoreCase))
            {
                // Guards the name swap below, which assumes the path ends in db.
                throw new ArgumentException("File is not ends with \"db\"!", "dbFile");
            }
            // FileInfo.Length throws when either file does not exist, which aborts the disk check
            // in the Start handler.
            FileInfo fi = new FileInfo(dbFile);
            double retMB = fi.Length;
            string dataFile = dbFile.Substring(0, dbFile.Length - 1) + "d";
            fi = new FileInfo(dataFile);
            retMB += fi.Length;

            retMB = retMB * 1.0 / 1048576;

            return retMB;
        }

        //为SDB转换出来的型态的数据修改路径，在另存数据源的情况下使用
        internal void RefreshTargetFolder(string newFolder)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                {
                    // Column 3 is the target UDB column in designer order.
                    FileInfo file = new FileInfo(row.Cells[3].Value.ToString());
                    string newPath = file.FullName.Replace(file.DirectoryName, newFolder);

                    // The row's own index is excluded so that only other rows and existing files
                    // count as clashes.
                    row.Cells[3].Value = GetAvailableFileName(newPath, row.Index);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes newCharset into the charset column, index 4, of every selected row; the value
        /// needs to be one of the two combo items set in InitializeOthers for the combo cell to
        /// show it.
        /// </summary>
        internal void RefreshTargetCharset(string newCharset)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                {
                    // The value takes effect at the next Start, when the Exited callback compares
                    // it with the UTF-8 text.
                    row.Cells[4].Value = newCharset;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
