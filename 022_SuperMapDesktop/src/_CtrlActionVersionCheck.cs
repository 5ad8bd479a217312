/*
 * Launches the updater program from the folder above the application base directory. When the
 * program is missing, it first downloads it from the resource-configured address under a wait
 * cursor. If the file still does not exist afterwards, a cannot-connect message goes to the output
 * window. The command is enabled whenever the LaunchAutoUpdate global parameter is on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionVersionCheck : CtrlAction
    {
        public _CtrlActionVersionCheck()
        { }

        public _CtrlActionVersionCheck(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
	    { }

        public override void Run()
        {
            try
            {
                string toolFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Updater.exe");
                // A copy that already exists is always launched as-is; download happens only when
                // the file is absent.
                if (File.Exists(toolFilePath))
                {
                    //toolFilePath为你要在进程中打开的文件或启动的应用程序完整路径 "c:\\file.txt"
                    ProcessStartInfo startInfo = new ProcessStartInfo(toolFilePath);
                    Process.Start(startInfo);
                }
                else
                {
                    (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                    // DownloadUpdateTools swallows every error, so the cursor reset below always
                    // runs and success is judged only by the file check.
                    DownloadUpdateTools();
                    (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
                    if (File.Exists(toolFilePath))
                    {
                        //toolFilePath为你要在进程中打开的文件或启动的应用程序完整路径 "c:\\file.txt"
                        ProcessStartInfo startInfo = new ProcessStartInfo(toolFilePath);
                        Process.Start(startInfo);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(AssistanceResources.String_Message_ContConnectServer);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            return GlobalParameters.LaunchAutoUpdate;
        }

        private void DownloadUpdateTools()
        {
            try
            {
                WebClient client = new WebClient();
                // The target path matches the one Run checks, so a completed download is found by
                // the second File.Exists.
                client.DownloadFile(AssistanceResources.String_UpdaterUrl, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Updater.exe"));
            }
            catch
            {
            }
        }
    }
}
