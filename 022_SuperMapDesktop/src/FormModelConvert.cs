/*
 * Converts 3DS models to SGM files. The SingleModel tab converts one file; the MultiModel tab
 * converts every .3ds file found anywhere under a source folder. The Load handler sets up the path
 * boxes and subscribes their TextChanged events to SetButtonStatus, so each Convert button becomes
 * enabled only once its source path exists and its destination box has text. A batch run loops
 * over the files, updates the progress bar and label, and calls ToSGM for each file; ToSGM builds
 * the target path and logs the result. The selected tab and the auto-close checkboxes decide which
 * buttons act as AcceptButton and CancelButton. When AcceptButton is null, the tab control's
 * KeyPress handler turns Enter into a Convert click instead. Most exceptions are written to the
 * application output, not shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 3DS¸ñÊ½Ä£ÐÍºÍSGMÄ£ÐÍ/SMTÄ£ÐÍÏà»¥×ª»»µÄWindow´°Ìå
    /// </summary>
    public partial class FormModelConvert : SuperMap.Desktop.UI.UIForm
    {
        public FormModelConvert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the file filter on each single-file box and a description on each folder box,
        /// subscribes the four text handlers, and then localizes the captions. Any failure here is
        /// logged as a stack trace only, and the form still opens.
        /// </summary>
        private void FormModelConvert_Load(object sender, EventArgs e)
        {
            try
            {

                m_textBoxWithButtonS3DS.Filter = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_3DSFileFilter;
                m_textBoxWithButtonSSGM.Filter = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_SGMFileFilter;
                m_textBoxWithButtonM3DS.Description = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_3DSFilePath;
                m_textBoxWithButtonMSGM.Description = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_SGMFilePath;

                // All four boxes funnel into SetButtonStatus. The designer creates both Convert
                // buttons disabled, so nothing enables them until a path is entered that passes
                // that check.
                m_textBoxWithButtonM3DS.TextChanged += new EventHandler(m_textBoxWithButtonM3DS_TextChanged);
                m_textBoxWithButtonMSGM.TextChanged += new EventHandler(m_textBoxWithButtonMSGM_TextChanged);
                m_textBoxWithButtonS3DS.TextChanged += new EventHandler(m_textBoxWithButtonS3DS_TextChanged);
                m_textBoxWithButtonSSGM.TextChanged += new EventHandler(m_textBoxWithButtonSSGM_TextChanged);

                // This handler is the only route from Enter to Convert once the auto-close
                // checkbox handlers have cleared AcceptButton.
                m_tabControl.KeyPress += new KeyPressEventHandler(m_tabControl_KeyPress);

                // Runs after the designer texts are set, so the resource strings replace every
                // caption set there.
                this.InitializeResources();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Character 13 is Enter. The handler acts only while AcceptButton is null, because
        /// otherwise the form already sends Enter to the accept button. Tab index 0 is the batch
        /// page and index 1 is the single-file page. A disabled Convert button is respected, so
        /// Enter does nothing until SetButtonStatus allows it. The click handlers are called with
        /// null sender and args, which they never read.
        /// </summary>
        void m_tabControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13 && this.AcceptButton == null)
                {
                    if (m_tabControl.SelectedIndex == 0 && m_buttonMConvert.Enabled)
                    {
                        m_buttonMConvert_Click(null, null);
                    }
                    else if (m_tabControl.SelectedIndex == 1 && m_buttonSConvert.Enabled)
                    {
                        m_buttonSConvert_Click(null, null);
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// This handler and the three below differ only in which box raises them. Each one
        /// re-checks both Convert buttons, not just the one on its own tab.
        /// </summary>
        void m_textBoxWithButtonSSGM_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonStatus();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxWithButtonS3DS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonStatus();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxWithButtonMSGM_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonStatus();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxWithButtonM3DS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonStatus();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the designer's "Process:" text so the batch label stays blank until a conversion
        /// reports progress. The remaining captions come from the resource classes.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_labelProcess.Text = "";
                this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_Title;
                this.m_tabPageMultiModelConver.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_tabPageMultiModelConver;
                this.m_labelM3DSModelPath.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_labelM3DSModelPath;
                this.m_labelMSGMModelPath.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_labelMSGMModelPath;
                this.m_checkBoxKeepCatalog.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_checkBoxKeepCatalog;
                this.m_buttonMConvert.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_buttonMConvert;
                this.m_buttonMCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;
                this.m_tabPageSingleModel.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_tabPageSingleModel;
                this.m_labelS3DSModelPath.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_labelS3DSModelPath;
                this.m_labelSSGMModelPath.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_labelSSGMModelPath;
                // The single-file Convert button reuses the batch Convert caption.
                this.m_buttonSConvert.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_buttonMConvert;
                this.m_buttonSCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;
                this.m_checkBoxAutoCloseDialogS.Text = SuperMap.Desktop.Properties.Resources.String_CheckBox_CloseDialog;
                this.m_checkBoxAutoCloseDialogM.Text = SuperMap.Desktop.Properties.Resources.String_CheckBox_CloseDialog;

            }
            catch (System.Exception gocException)
            {
                Application.ActiveApplication.Output.Output(gocException.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Converts one file. The source text is used as typed, while the destination is trimmed.
        /// The logged outcome is whatever ToSGM returns, because that assignment replaces the
        /// FromFile result.
        /// </summary>
        private void m_buttonSConvert_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in the finally block, even if an exception escapes the
            // inner handling.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool result = false;
                string strSourceModelPath = this.m_textBoxWithButtonS3DS.Text;
                string strDestCodelPath = this.m_textBoxWithButtonSSGM.Text.Trim();

                // The inner catch keeps execution inside the outer try, so the message step below
                // still runs, with result false.
                using (GeoModel geoModel = new GeoModel())
                {
                    try
                    {
                        // Records one start and then exactly one success or failure for this
                        // single conversion.
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ModelConvert);
                        result = geoModel.FromFile(strSourceModelPath);
                        result = geoModel.ToSGM(strDestCodelPath);
                        if (result)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ModelConvert);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ModelConvert);
                        }
                    }
                    catch (Exception e1)
                    {
                        result = false;
                        Application.ActiveApplication.Output.Output(e1, InfoType.Exception, FunctionID.ModelConvert);
                    }
                }

                // Built after the model is disposed. The success text gets both the source and
                // target paths; the failure text gets only the source path.
                string strMessages = string.Format(AssistanceResources.String_FormModelConvert_ConvertSuccess, strSourceModelPath, strDestCodelPath);
                if (!result)
                {
                    strMessages = string.Format(AssistanceResources.String_FormModelConvert_ConvertFailed, strSourceModelPath);
                }
                Application.ActiveApplication.Output.Output(strMessages, InfoType.Message);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Runs after the finally, so the dialog closes whenever auto-close is checked, whether
            // or not the conversion succeeded. Otherwise the shared progress bar, which sits on
            // the batch tab, is reset to zero.
            if (this.m_checkBoxAutoCloseDialogS.Checked)
            {
                this.Close();
            }
            else
            {
                //½ø¶ÈÌõ¹éÁã
                this.m_progressBar.Value = 0;
            }
        }

        /// <summary>
        /// The destination folder is created first if it is missing. The source folder is searched
        /// recursively for "*.3ds". With a three-letter extension pattern, .NET also matches longer
        /// extensions that begin with ".3ds".
        /// </summary>
        private void m_buttonMConvert_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // One start is recorded per click, but each file below records its own success or
                // failure. Ten files therefore log one start and ten outcomes.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ModelConvert);
                string strDirectoryPath = this.m_textBoxWithButtonM3DS.Text;
                string strDestDirectoryPath = this.m_textBoxWithButtonMSGM.Text;

                if (!Directory.Exists(strDestDirectoryPath))
                    Directory.CreateDirectory(strDestDirectoryPath);

                string[] files = Directory.GetFiles(strDirectoryPath, "*.3ds", SearchOption.AllDirectories);
                int count = files.Length;
                List<string> failedFiles = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    string strFile = files[i];
                    // Progress is computed before file i is converted. With 4 files the bar shows
                    // 0, 25, 50 and 75 and never reaches 100 inside the loop. With 0 files the
                    // loop body never runs, so the division is not reached.
                    double dProcess = (i * 100.0) / count;
                    this.m_progressBar.Value = Convert.ToInt32(dProcess);
                    // The format arguments are the total count, the zero-based index (which equals
                    // the number of files already attempted), and the file name without its
                    // extension.
                    this.m_labelProcess.Text = string.Format(AssistanceResources.String_FormModelConvert_ConvertMessage, files.Length, i, Path.GetFileNameWithoutExtension(strFile));
                    // The loop runs on the UI thread, so without this synchronous repaint the bar
                    // and label would not redraw until the batch ends.
                    this.Refresh();
                    // ToSGM catches its own exceptions and returns false, so one bad file is
                    // recorded and the loop continues with the next file.
                    if (!ToSGM(strFile, strDestDirectoryPath))
                    {
                        failedFiles.Add(strFile);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ModelConvert);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ModelConvert);
                    }
                }

                // The success count is the total minus the failures; for example, 10 files with 2
                // failures logs 8 and 2. Each failed path is then listed again after the per-file
                // messages.
                Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_FormModelConvert_ConvertFinished, files.Length - failedFiles.Count, failedFiles.Count), InfoType.Message);
                foreach (string fileName in failedFiles)
                {
                    string strMessage = string.Format(AssistanceResources.String_FormModelConvert_ConvertFailed, fileName);
                    Application.ActiveApplication.Output.Output(strMessage, InfoType.Message);
                }
            }
            catch (System.Exception exception)
            {
                // An exception that reaches this point, such as GetFiles failing on the source
                // folder, ends the whole batch. Files already converted are left on disk.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.ModelConvert);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Follows the same close-or-reset rule as the single-file convert, and also clears the
            // progress label.
            if (this.m_checkBoxAutoCloseDialogM.Checked)
            {
                this.Close();
            }
            else
            {
                //½ø¶ÈÌõ¹éÁã
                this.m_progressBar.Value = 0;
                this.m_labelProcess.Text = string.Empty;
            }


        }

        /// <summary>
        /// ×ª»»Ä£ÐÍ
        /// </summary>
        /// <param name="srcFile"></param>
        /// <param name="strSGMPath"></param>
        /// <returns></returns>
        private bool ToSGM(string srcFile, string strSGMPath)
        {
            // Stays false unless the last conversion call returns true, so any exception leads to
            // a false return value.
            bool result = false;
            try
            {

                using (GeoModel geoModel = new GeoModel())
                {
                    string targetFile = "";


                    // Mirrors the source folder tree by replacing the source root text inside the
                    // file's directory with the destination root. For example, source root C:\in,
                    // file C:\in\a\m.3ds and destination D:\out give D:\out\a\m.sgm. GetFiles
                    // builds its paths from that same root text, so the prefix matches. Missing
                    // subfolders are created here.
                    if (m_checkBoxKeepCatalog.Checked)
                    {
                        string strPath = Path.GetDirectoryName(srcFile);
                        strSGMPath = strPath.Replace(m_textBoxWithButtonM3DS.Text, strSGMPath);
                        if (!Directory.Exists(strSGMPath))
                        {
                            Directory.CreateDirectory(strSGMPath);
                        }
                        targetFile = strSGMPath + "\\" + Path.GetFileNameWithoutExtension(srcFile) + ".sgm";
                    }
                    else
                    {
                        // Without the mirrored tree, every file goes directly into the destination
                        // folder. Two sources with the same name in different subfolders therefore
                        // map to the same target path.
                        targetFile = strSGMPath + "\\" + Path.GetFileNameWithoutExtension(srcFile) + ".sgm";
                    }
                    try
                    {
                        // The result of the ToSGM call replaces the FromFile result, so only the
                        // ToSGM return value is reported.
                        result = geoModel.FromFile(srcFile);
                        result = geoModel.ToSGM(targetFile);
                    }
                    catch (Exception e1)
                    {
                        result = false;
                        Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
                    }

                    // Logged for every file in addition to the summary written by the batch
                    // handler.
                    string strMessages = string.Format(AssistanceResources.String_FormModelConvert_ConvertSuccess, srcFile, targetFile);
                    if (!result)
                    {
                        strMessages = string.Format(AssistanceResources.String_FormModelConvert_ConvertFailed, srcFile);
                    }
                    Application.ActiveApplication.Output.Output(strMessages, InfoType.Message);
                }

                (Application.ActiveApplication.MainForm as Form).Refresh();

            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// ÉèÖÃ°´Å¥µÄÊÇ·ñ¿ÉÓÃ
        /// </summary>
        private void SetButtonStatus()
        {
            // The batch Convert button needs an existing source directory and any destination
            // text; the destination folder is created at convert time. The single Convert button
            // needs an existing source file and any destination text. The text is compared
            // untrimmed, so whitespace counts as non-empty.
            try
            {
                if (Directory.Exists(m_textBoxWithButtonM3DS.Text) && this.m_textBoxWithButtonMSGM.Text != string.Empty)
                {
                    this.m_buttonMConvert.Enabled = true;
                }
                else
                {
                    this.m_buttonMConvert.Enabled = false;
                }
                if (File.Exists(m_textBoxWithButtonS3DS.Text) && this.m_textBoxWithButtonSSGM.Text != string.Empty)
                {
                    this.m_buttonSConvert.Enabled = true;
                }
                else
                {
                    this.m_buttonSConvert.Enabled = false;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// ÉèÖÃAcceptºÍCancel°´Å¥
        /// </summary>
        private void SetAcceptAndCancelButton()
        {
            try
            {
                // Assigns the buttons only when the selected tab's auto-close box is checked. If
                // it is unchecked, neither branch runs and the previous Accept and Cancel buttons
                // stay in place.
                if (m_tabControl.SelectedIndex == 0 && m_checkBoxAutoCloseDialogM.Checked)
                {
                    this.AcceptButton = this.m_buttonMConvert;
                    this.CancelButton = this.m_buttonMCancel;
                }
                else if (m_tabControl.SelectedIndex == 1 && m_checkBoxAutoCloseDialogS.Checked)
                {
                    this.AcceptButton = this.m_buttonSConvert;
                    this.CancelButton = this.m_buttonSCancel;
                }

            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }


        }

        /// <summary>
        /// Any exception raised while switching tabs is discarded without being logged.
        /// </summary>
        private void m_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetAcceptAndCancelButton();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only while the batch tab is selected. Checking the box restores the batch buttons,
        /// which are also the designer's initial choice. Unchecking it clears both, so Enter
        /// reaches the KeyPress handler and Escape no longer closes the form.
        /// </summary>
        private void m_checkBoxAutoCloseDialogM_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_tabControl.SelectedIndex == 0 && m_checkBoxAutoCloseDialogM.Checked)
                {
                    this.AcceptButton = this.m_buttonMConvert;
                    this.CancelButton = this.m_buttonMCancel;
                }
                else if (m_tabControl.SelectedIndex == 0 && !m_checkBoxAutoCloseDialogM.Checked)
                {
                    this.AcceptButton = null;
                    this.CancelButton = null;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The single-file counterpart of the batch handler above; it acts only while tab index 1
        /// is selected.
        /// </summary>
        private void m_checkBoxAutoCloseDialogS_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_tabControl.SelectedIndex == 1 && m_checkBoxAutoCloseDialogS.Checked)
                {
                    this.AcceptButton = this.m_buttonSConvert;
                    this.CancelButton = this.m_buttonSCancel;
                }
                else if (m_tabControl.SelectedIndex == 1 && !m_checkBoxAutoCloseDialogS.Checked)
                {
                    this.AcceptButton = null;
                    this.CancelButton = null;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
