/*
 * Opens the spatial-temporal object dialog as a modal window each time the command runs, and keeps
 * the command enabled at all times.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间浏览CtrlAction类
    /// </summary>
    internal class _CtrlActionSpatialTemporal : SuperMap.Desktop.CtrlAction
    {
        /// <summary>
        /// 将窗口置于前台
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetForegroundWindow(IntPtr hWnd);


        public _CtrlActionSpatialTemporal()
            : base()
        {
        }

        public _CtrlActionSpatialTemporal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                SpatialTemporalObjectForm dlgSptailTemporal = new SpatialTemporalObjectForm();
                // ShowDialog blocks until the user closes the dialog, so Run returns only
                // afterwards.
                dlgSptailTemporal.ShowDialog();
            }
            catch (Exception ex)
            {
                // Only the stack trace of a failure is written to the output, not the exception
                // message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {            
            // Enabled regardless of which form is active.
            return true;
        }
    }
}
