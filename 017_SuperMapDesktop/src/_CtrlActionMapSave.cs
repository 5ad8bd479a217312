/*
 * Saves the map of the active map form. Enable offers the action only while the active form is a
 * map form whose map reports modifications, and any failure inside Enable leaves it disabled.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;


namespace SuperMap.Desktop 
{
    internal class _CtrlActionMapSave : CtrlAction
    {
       
        public _CtrlActionMapSave()
        {

        }

        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Run does not recheck Enable. If the active form is not a map form, the null
                // reference is caught and its stack trace is written to output.
                formMap.Save();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }       
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.MapControl.Map.IsModified)
                {
                    enable = true;
                  
                }
            }
            catch
            {
            }

            return enable;
        }
    }
}
