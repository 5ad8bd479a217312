/*
 * Clears measurement marks through the MapMeasure object inherited from _CtrlActionMeasure, and is
 * enabled only while that object reports marks to clear.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 清除量测标记
    /// </summary>
    class _CtrlActionMeasureClear : _CtrlActionMeasure
    {
        #region override method
        public _CtrlActionMeasureClear()
            : base()
        {
        }

        public _CtrlActionMeasureClear(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DV_MeasureClearMark);
                // The marks are cleared through the shared MapMeasure; a failure is logged as a
                // stack trace only, without a function ID.
                MapMeasure.ClearMeasureMark();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The base checks run first and short-circuit, so MapMeasure is read only after
                // they pass, and NeedClearMeasureMark is called only when MapMeasure is not null.
                if (base.Enable() && MapMeasure != null && MapMeasure.NeedClearMeasureMark())
                {
                    enable = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return enable;
        }

        /// <summary>
        /// Always unchecked, so the command never shows a pressed state.
        /// </summary>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }

        #endregion
    }
}
