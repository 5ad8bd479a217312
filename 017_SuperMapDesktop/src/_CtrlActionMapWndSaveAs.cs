/*
 * Command that saves the active map window's map into the workspace under a new name. Run proposes
 * a free name from the current map name and shows a naming dialog. If the user confirms, it
 * serializes the map to XML, adds it to the workspace map collection and renames the window's map
 * to match. Enable allows the command only when the active form is a map form.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    class _CtrlActionMapWndSaveAs : CtrlAction
    {
        public _CtrlActionMapWndSaveAs()
        {
        }

        public _CtrlActionMapWndSaveAs(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)356614);
                // This relies on Enable having found an active map form, because the result is
                // used below without a null check.
                IFormMap formMap = Application.ActiveForm as IFormMap;

                Maps maps = Application.ActiveApplication.Workspace.Maps;
                string newName = CommonToolkit.MapWrap.GetAvailableMapName(formMap.MapControl.Map.Name, false);
                _FormSaveAsMap formSaveAsMap = new _FormSaveAsMap();
                formSaveAsMap.Maps = maps;
                formSaveAsMap.MapName = newName;
                formSaveAsMap.StartPosition = FormStartPosition.CenterScreen;
                // Only a confirmed dialog counts as a started save. Cancelling records just the
                // earlier run call.
                if (formSaveAsMap.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart((FunctionID)356614);
                    // The map is stored as its XML description under the chosen name, so the
                    // workspace gains a new entry built from the current map state.
                    string xmlMap = formMap.MapControl.Map.ToXML();
                    maps.Add(formSaveAsMap.MapName, xmlMap);
                    // The open window is renamed so that it now refers to the newly added map, and
                    // its caption shows the new name.
                    formMap.MapControl.Map.Name = formSaveAsMap.MapName;
                    (formMap as FormMap).Text = formSaveAsMap.MapName;
                    // The modified flag is cleared because the current content now exists in the
                    // workspace under the new name.
                    formMap.MapControl.Map.IsModified = false;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)356614);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)356614);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                // Any exception while reading the active form is swallowed, which leaves the
                // command disabled.
                IFormMap formMap = Application.ActiveForm as IFormMap;

                if (formMap != null)
                {
                    enable = true;
                }
            }
            catch
            {
                ;
            }

            return enable;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
