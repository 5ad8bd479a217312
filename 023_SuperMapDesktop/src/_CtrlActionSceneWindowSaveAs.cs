/*
 * Scene menu command that saves the active scene window under a new name by calling SaveAs on the
 * active FormScene. Any exception's stack trace goes to the application output.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary> 
    /// 菜单:[场景]-[工作空间另存场景]
    ///</summary>
    class _CtrlActionSceneWindowSaveAs : CtrlAction
    {
        public _CtrlActionSceneWindowSaveAs()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;
                formScene.SaveAs();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }


}
