/*
 * Action that opens the scene layer manager dialog for the active scene window. The constructor
 * taking a caller subscribes to the tree's show-manager event, guarded by a static flag, so that
 * event also calls Run. Enable allows the action only while a scene window is active.
 */
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DsManager : CtrlAction
    {
        /// <summary>
        /// Shared by all instances, so the event handler is attached once no matter how many
        /// actions are constructed with a caller.
        /// </summary>
        static bool m_bInited = false;
        public _CtrlActionLayer3DsManager() : base()
        {
        }

        public _CtrlActionLayer3DsManager(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                if (!m_bInited)
                {
                    m_bInited = true;
                    UI.CommonToolkit.ShowLayersManagerEvent += new UI.CommonToolkit.ShowLayersManagerEventHandle(_Toolkit_ShowLayer3DsManagerEvent);
                }
            }
            catch
            {
                // ignored
            }
        }

        void _Toolkit_ShowLayer3DsManagerEvent(object sender, System.EventArgs e)
        {
            Run();
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Show_SceneLayer3DsManager);
                FormScene formScene = Application.ActiveForm as FormScene;
                if (formScene != null)
                {
                    _FormLayer3DsManager manager = new _FormLayer3DsManager(formScene);
                    // The dialog is modal, so disposal and garbage collection run only after it
                    // closes.
                    manager.ShowDialog();
                    manager.Dispose();
                    System.GC.Collect();
                }
            }
            catch
            {
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = (Application.ActiveForm as IFormScene != null);
            }
            catch
            {
                // ignored
            }

            return enable;
        }
    }
}
