/*
 * Shows a drop-down at the mouse position that hosts an edit-history settings control, connected
 * to the edit history of the active grid window. If the active form is not an IFormSuperTabular,
 * the cast gives null, and the resulting exception's stack trace goes to the output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionEditHistorySetting : CtrlAction
    {
        public _CtrlActionEditHistorySetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                _CustomizeToolStripDropDown td = new _CustomizeToolStripDropDown();
                _EditHistorySetting editSetting = new _EditHistorySetting();
                ToolStripControlHost toolStripControlHost = new ToolStripControlHost(editSetting);
                // The font comes from the ribbon theme, so the hosted control's text matches the
                // ribbon.
                toolStripControlHost.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();

                td.Items.Add(toolStripControlHost);
                IFormSuperTabular currentTabular = Application.ActiveForm as IFormSuperTabular;
                editSetting.TabularEditHistory = (currentTabular.SuperTabular as UI.SuperTabular).TabularEditHistory;
                td.Show(Cursor.Position);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
