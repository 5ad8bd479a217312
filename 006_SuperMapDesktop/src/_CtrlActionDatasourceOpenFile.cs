/*
 * Opens one or more file datasources that the user picks in a multi-select file dialog, whose
 * filter lists only the file engines currently loaded. Each file goes through
 * _Toolkit.OpenFileDatasource. A file that is write-protected while the read-only box is
 * unchecked, or a .udb whose sibling .udd is write-protected, first brings up a prompt that can
 * switch the open to read-only or skip the file. An "apply to all" answer from that prompt carries
 * over to later files in the same loop. Opens that fail with a password error retry through an
 * input box, failures are counted and written to the output window, and a selection of several
 * files ends with a total/succeeded/failed summary.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using FormInput = SuperMap.Desktop.UI.FormInput;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasourceOpenFile : CtrlAction
    {
        public _CtrlActionDatasourceOpenFile(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {

                // Records that the data-file function was run before any dialog is shown, so it is
                // recorded even if the user cancels.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataFile);
                using (var openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = DataViewResources.String_OpenDatasource;
                    openFileDialog.Multiselect = true;
                    openFileDialog.CheckFileExists = true;
                    // The filter is built in three steps: the loaded engines are turned into
                    // file-engine entries, and those entries become the dialog's filter string.
                    EngineInfo[] fileEngines = CommonToolkit.DatasourceWrap.GetLoadedFileEngines();
                    FileEngineInfo[] engineInfos = CommonToolkit.DatasourceWrap.BuildFileEngineFilter(fileEngines);
                    openFileDialog.Filter = CommonToolkit.DatasourceWrap.BuildLoadedFileEngineFilter(engineInfos);
                    openFileDialog.ShowReadOnly = true;

                    // The dialog may change the process working directory while the user browses,
                    // so the old value is saved here and put back after OK; on Cancel it is not
                    // restored.
                    string oldCurrentDirectory = System.Environment.CurrentDirectory;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        System.Environment.CurrentDirectory = oldCurrentDirectory;

                        string message = string.Empty;

                        int failCount = 0;
                        // These three values live across the whole file loop, so one answer in the
                        // read-only prompt can affect every later file.
                        bool openDatasourceContinue = true;
                        bool allOperate = false;  // 是否执行所有数据源都执行该操作
                        FormOpenReadOnlyDatasourceMessageBox formOpenReadOnlyDatasourceMessageBox = null;

                        for (var index = 0; index < openFileDialog.FileNames.Length; index++)
                        {
                            string fileName = openFileDialog.FileNames[index];
                            var readOnly = openFileDialog.ReadOnlyChecked;
                            var udFileInfo = new FileInfo(fileName);// 文件无写权限
                            // Stays null unless the file is a .udb and a .udd with the same base
                            // name exists beside it.
                            FileInfo uddFileInfo = null;
                            bool isPasswordError = false;
                            Datasource dataSource;
                            // Equals is ordinal and case-sensitive, so only a lowercase ".udb"
                            // extension triggers the companion check.
                            if (udFileInfo.Extension.Equals(".udb"))
                            {
                                // Cuts at the last ".udb" and appends ".udd", e.g.
                                // "D:\data\city.udb" becomes "D:\data\city.udd".
                                var cursor = fileName.LastIndexOf(".udb");
                                string newFileName = fileName.Substring(0, cursor) + ".udd";
                                if (File.Exists(newFileName))
                                {
                                    uddFileInfo = new FileInfo(newFileName);
                                }
                            }
                          
                            // The first part applies only when the user did not already ask for
                            // read-only; the second part applies whenever the .udd is
                            // write-protected, even if read-only was already checked.
                            if ((!readOnly && (udFileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) || 
                                (uddFileInfo != null && (uddFileInfo.Attributes&FileAttributes.ReadOnly)==FileAttributes.ReadOnly))
                            {
                                if (!allOperate)
                                {
                                    message = string.Format(CoreResources.String_OpenReadOnlyDatasourceWarning, fileName);

                                    if (formOpenReadOnlyDatasourceMessageBox == null)
                                    {
                                        // Created once, on the first protected file, and told
                                        // whether several files were chosen; later files reuse it
                                        // and only swap the message.
                                        formOpenReadOnlyDatasourceMessageBox =
                                            new FormOpenReadOnlyDatasourceMessageBox(message,
                                                (openFileDialog.FileNames.Length > 1));
                                    }
                                    else
                                    {
                                        formOpenReadOnlyDatasourceMessageBox.Message = message;
                                    }

                                    var dia = formOpenReadOnlyDatasourceMessageBox.ShowDialog();
                                    if (dia == DialogResult.Yes)
                                    {
                                        readOnly = true;
                                        // Reset to true on Yes because a No on an earlier file may
                                        // have left it false.
                                        openDatasourceContinue = true;
                                    }
                                    else
                                    {
                                        openDatasourceContinue = false;
                                    }

                                    // Read after every showing; once true, later protected files
                                    // skip the prompt and fall through to the else branch.
                                    allOperate = formOpenReadOnlyDatasourceMessageBox.AllDatasourcesExcuteThisOperation;
                                }
                                else
                                {
                                    // With "apply to all" set, openDatasourceContinue keeps the
                                    // last answer: after a No every later protected file is
                                    // skipped and counted as failed; after a Yes each one opens
                                    // read-only.
                                    readOnly = true;
                                }

                                if (openDatasourceContinue)
                                {
                                    // This branch always passes true for the read-only argument,
                                    // whatever the dialog's read-only box says.
                                    dataSource = _Toolkit.OpenFileDatasource(fileName, string.Empty, true, true, out isPasswordError);
                                }
                                else
                                {
                                    message = string.Format(ControlsResources.String_OpenDatasourceFailed, fileName);
                                    Application.ActiveApplication.Output.Output (message);
                                    failCount ++;
                                    // A skipped file is reported and counted here, then continue
                                    // jumps past the shared failure check below so it is not
                                    // counted twice.
                                    continue;
                                }
                            }
                            else
                            {
                               dataSource = _Toolkit.OpenFileDatasource(fileName, string.Empty, readOnly, true, out isPasswordError); 
                            }
                            if (dataSource == null)
                            {
                                bool cancel = false;
                                // Keeps asking only while the failure is a password error; a wrong
                                // password sets isPasswordError again and loops, and any other
                                // failure ends the loop with dataSource still null.
                                while (dataSource == null && isPasswordError && !cancel)
                                {
                                    string prompt = string.Format(ControlsResources.String_InputDatasourcePassword,
                                        Path.GetFileName(fileName));
                                    string inputText = FormInput.ShowInputBox(CoreResources.String_Prompt, prompt, true);
                                    // A null result from the input box means the user cancelled,
                                    // which stops the retries for this file only.
                                    if (inputText == null)
                                    {
                                        cancel = true;
                                    }
                                    else
                                    {
                                        dataSource = _Toolkit.OpenFileDatasource(fileName, inputText, readOnly, false,out isPasswordError);
                                    }
                                }
                            }

                            // Covers both a first open that failed for a reason other than the
                            // password and a password prompt the user cancelled.
                            if (dataSource == null)
                            {
                                failCount ++;
                                message = string.Format(ControlsResources.String_OpenDatasourceFailed, fileName);
                                Application.ActiveApplication.Output.Output(message);
                            }
                        }
                        if (openFileDialog.FileNames.Length > 1)
                        {
                            // Example: 5 files chosen with 2 failures gives the arguments 5, 3 and
                            // 2.
                            message = string.Format(ControlsResources.String_OpenDatasourceResultMsg,
                                openFileDialog.FileNames.Length, openFileDialog.FileNames.Length - failCount, failCount);
                            Application.ActiveApplication.Output.Output(message);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                    // Only the stack trace is written, not the exception message, and the
                    // remaining files are not processed.
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }
    }
}
