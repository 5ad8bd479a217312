/*
 * Starts an executable that sits in the application's base directory, or brings its main window to
 * the front if the process this action started earlier is still running. The started Process is
 * kept in a field, so repeated Run calls reuse the one instance instead of opening a second copy.
 * Enable turns the command on only while that file exists.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;


namespace SuperMap.Desktop
{
    internal class _CtrlActionLogManager : CtrlAction
    {
        private Process m_process;

        [DllImport("User32.dll")]
        public static extern void SetForegroundWindow(IntPtr hwd);

        public _CtrlActionLogManager()
        {
        }

        public _CtrlActionLogManager(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                string strLogManagerPath = AppDomain.CurrentDomain.BaseDirectory + "SmLogManager.exe";

                // A null field means nothing has been started yet, and HasExited covers an earlier
                // process that has since ended; both cases start a new one.
                if (m_process == null || m_process.HasExited)
                {
                    m_process = Process.Start(strLogManagerPath);
                }
                else
                {
                    SetForegroundWindow(m_process.MainWindowHandle);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool isEnable = false;
            // Any exception during the file check leaves the command disabled.
            try
            {
                isEnable = File.Exists(AppDomain.CurrentDomain.BaseDirectory + "SmLogManager.exe");
            }
            catch (Exception)
            {
            }
            return isEnable;
        }
    }
}
