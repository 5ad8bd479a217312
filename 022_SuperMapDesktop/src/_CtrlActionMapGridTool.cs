/*
 * Menu command that opens the map grid tool dialog modally and gives it the map of the active map
 * window. It is enabled only when the workspace has datasources, and it never shows as checked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapGridTool : CtrlAction
    {
        public _CtrlActionMapGridTool()
        {

        }

        public _CtrlActionMapGridTool(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        public override void Run()
        {
            try
            {
                // The map stays null when the active form is not a map window, and the dialog is
                // then opened with that null map.
                Map map = null;
                if (Application.ActiveForm is IFormMap)
                {
                    SuperMap.UI.MapControl mapControl = (Application.ActiveForm as IFormMap).MapControl as SuperMap.UI.MapControl;
                    map = mapControl.Map;
                }
                _FormMapGridTool mapGridTool = new _FormMapGridTool(map);
                mapGridTool.ShowDialog();
            }
            catch (Exception ex)
            {
                // Exceptions thrown here, including any from the dialog while it is open, are
                // written as a stack trace to the output window instead of being rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Enabled only with at least one datasource; if reading the workspace throws, the
                // result stays false.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            { 
            }
            return enable;
        }


        public override System.Windows.Forms.CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }    
}
