/*
 * Toggles whether chart text is shown in its localized form on the active map. Run inverts
 * ChartSetting.IsLocalizationDisplayText and refreshes, and Check shows the current value. Enable
 * allows the command only when the active form is a map containing a chart layer and text messages
 * are displayed at all. Each method reads the map through Application.ActiveForm cast to IFormMap.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Chart;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLocalizationDisplayText : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionLocalizationDisplayText()
            : base()
        {
        }

        public _CtrlActionLocalizationDisplayText(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }


        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartLocalizationDisplayText);
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                // Reading and writing the same property in one statement flips it, so true becomes
                // false and false becomes true.
                iFormMap.MapControl.Map.ChartSetting.IsLocalizationDisplayText = !iFormMap.MapControl.Map.ChartSetting.IsLocalizationDisplayText;
                iFormMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.ChartLocalizationDisplayText);
            }
        }

        public override bool Enable()
        {
            // Starts false, unlike the other chart commands, so any failed check or exception
            // leaves the command disabled.
            bool isEnable = false;
            try
            {
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                if (iFormMap != null && iFormMap.MapControl.Map != null && iFormMap.MapControl.Map.ContainLayerChart())
                {
                    // The command follows DisplayTextMessage directly: with text messages off,
                    // localization cannot be switched.
                    isEnable = iFormMap.MapControl.Map.ChartSetting.DisplayTextMessage;
                }
            }
            catch
            {
            }
            return isEnable;
        }

        /// <summary>
        /// 控件显示时的状态
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.CheckState Check()
        {

            System.Windows.Forms.CheckState checkstate = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                // A non-map active form gives a null cast, and the caught exception leaves
                // Unchecked.
                checkstate = iFormMap.MapControl.Map.ChartSetting.IsLocalizationDisplayText ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
            catch
            {
            }
            return checkstate;
        }
    }
}
