/*
 * Opens the layers manager dialog for the active map window, either when run directly or when
 * CommonToolkit raises ShowLayersManagerEvent. Run records the function use, then shows
 * _FormLayersManager modally for the active FormMap. Afterwards it disposes the dialog and forces
 * a garbage collection. Enable allows the action only while the active form is a FormMap.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayersManager : CtrlAction
    {
        /// <summary>
        /// This flag is static, so only the first instance built with a caller subscribes to the
        /// toolkit event. Later instances skip the subscription, and the event keeps running that
        /// first instance's Run.
        /// </summary>
        private static bool m_bInited;

        public _CtrlActionLayersManager( )
        {
        }

        public _CtrlActionLayersManager(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                if (!m_bInited)
                {
                    m_bInited = true;
                    UI.CommonToolkit.ShowLayersManagerEvent += new UI.CommonToolkit.ShowLayersManagerEventHandle(this._Toolkit_ShowLayersManagerEvent);
                }
            }
            catch { }
        }

        void _Toolkit_ShowLayersManagerEvent(object sender, EventArgs e)
        {
            this.Run();
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayersManager);
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    _FormLayersManager formLayersManager = new _FormLayersManager(formMap);
                    formLayersManager.ShowDialog();
                    formLayersManager.Dispose();
                    GC.Collect();
                }
            }
            catch { }
        }

        public override bool Enable()
        {
            bool bResult = false;
            try
            {
                bResult = (Application.ActiveForm as FormMap) != null;
            }
            catch { }
            return bResult;
        }
    }
}
