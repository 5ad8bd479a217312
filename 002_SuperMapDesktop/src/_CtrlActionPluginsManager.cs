/*
 * An action that brings an existing plugin manager process to the front or starts a new one. Run
 * records the function use and looks up processes by the plugin manager's name. It activates each
 * one whose executable lies in the directory that PathWrap resolves for ".". Only when none
 * matches does it start the executable from that directory and activate its window. Enable is true
 * only in a 32-bit process.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace SuperMap.Desktop
{
	internal class _CtrlActionPluginsManager:CtrlAction
	{
        [DllImport("user32.dll")]
        private static extern int SetForegroundWindow(IntPtr hwnd);

        public _CtrlActionPluginsManager()
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.PluginsManager);
                Process[] processes = Process.GetProcessesByName("SuperMap PluginManager");
                bool bExited = false;

                foreach (Process process in processes)
                {
                    // Reading MainModule can throw for a process that cannot be inspected. That
                    // exception ends the whole run and is reported in the catch below.
                    FileInfo info = new FileInfo(process.MainModule.FileName);
                    if (info.DirectoryName == CommonToolkit.PathWrap.GetFullPathName("."))
                    {
                        SetForegroundWindow(process.MainWindowHandle);
                        bExited = true;
                    }
                }

                if (!bExited)
                {
                    Process process = new Process();
                    process.StartInfo.FileName = CommonToolkit.PathWrap.GetFullPathName("SuperMap PluginManager.exe");
                    process.Start();
                    SetForegroundWindow(process.MainWindowHandle);
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.PluginsManager);
            }
        }

        public override bool Enable()
        {
            bool result = false;

            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one.
            if (IntPtr.Size == 4)
                result = true;

            return result;
        }
	}
}
