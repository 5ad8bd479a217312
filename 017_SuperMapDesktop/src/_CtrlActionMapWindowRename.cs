/*
 * Renames the map shown in the active map window, treating the window's title as the map's name in
 * the workspace. Enable checks that this title names an existing map. Run shows the rename dialog
 * and applies the new name on OK.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionMapWindowRename : CtrlAction
    {
        public _CtrlActionMapWindowRename()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapShotcutMenuMapRename);

                Maps maps = Application.ActiveApplication.Workspace.Maps;
                FormMap form = Application.ActiveForm as FormMap;

                _FormRenameMap formRenameMap = new _FormRenameMap();
                formRenameMap.Maps = maps;
                formRenameMap.MapName = form.Text;
                if (formRenameMap.ShowDialog() == DialogResult.OK)
                {
                    // The old name is again taken from the window title at the moment of renaming.
                    maps.Rename(form.Text, formRenameMap.MapName);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;

            try
            {
                FormMap form = Application.ActiveForm as FormMap;
                // When the active form is not a FormMap, form is null, the exception is caught and
                // the command stays disabled.
                result = Application.ActiveApplication.Workspace.Maps.IndexOf(form.Text) >= 0;
            }
            catch
            {

            }

            return result;
        }
    }
}
