/*
 * Pastes geometry into the active map window through its map control. Run reports the function as
 * run and started to the user-info tracker and then attempts the paste. It reports success or
 * failure from the paste result and refreshes the map; any exception goes to the output window
 * with the same function ID. Enable allows the command only when the active form is a map whose
 * control reports that it can paste, and Check keeps the button unchecked.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionPasteGeometry : CtrlAction
    {
        public _CtrlActionPasteGeometry(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        public override void Run()
        {
            Recordset recordset = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)AttributeID.ID_EDITOR_GEOMETRY_PASTE);
                Application.ActiveApplication.UserInfoManage.FunctionStart((FunctionID)AttributeID.ID_EDITOR_GEOMETRY_PASTE);
                IFormMap formMap = Application.ActiveForm as IFormMap;

                // Paste returns false when nothing was pasted; the failure is reported, but the
                // map is refreshed in both cases.
                bool btmp = formMap.MapControl.Paste();
                if (btmp)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)AttributeID.ID_EDITOR_GEOMETRY_PASTE);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed((FunctionID)AttributeID.ID_EDITOR_GEOMETRY_PASTE);
                }
                formMap.MapControl.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)AttributeID.ID_EDITOR_GEOMETRY_PASTE);
            }
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        public override bool Enable()
        {
            bool enableFlag = false;
            // Any exception while probing the active form leaves the command disabled.
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    enableFlag = formMap.MapControl.CanPaste;
                }
            }
            catch
            {
                // ignored
            }
            return enableFlag;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
