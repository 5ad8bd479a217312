/*
 * Copies the map in the active map window to the clipboard as XML text. The command is enabled
 * only while the active form is a map window, and it is never shown as checked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
namespace SuperMap.Desktop
{
    class _CtrlActionCopyMap : CtrlAction
    {
        public override void Run()
        {
            try
            {
                IFormMap activeWindow = Application.ActiveForm as IFormMap;
                // The whole map, not just a selection, is serialized, so pasting the text
                // elsewhere can rebuild it with its layers and settings.
                string copyMapXML = activeWindow.MapControl.Map.ToXML();
                Clipboard.SetText(copyMapXML);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            bool enable = false;

            try
            {
                IFormMap iActiveForm = Application.ActiveForm as IFormMap;
                // Any other kind of active form, or none at all, leaves the command disabled.
                enable = (iActiveForm == null) ? false : true;
            }
            catch
            {
            }

            return enable;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
