/*
 * Opens the holey-region dialog for the active map window. Run logs the run and shows
 * _FormGeometryOperationHolyRegion modally with the HoleyRegion operation type and the Region
 * dataset type. Enable defers entirely to the form's EditState.IsHoleyRegionEnable flag.
 */
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 岛洞多边形功能
    /// </summary>
    class _CtrlActionHoleyRegion : CtrlAction
    {
        /// <summary>
        /// 岛洞多边形构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionHoleyRegion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        /// <summary>
        /// 执行命令
        /// </summary>
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.HoleyRegionForm);
            FormMap formMap = Application.ActiveForm as FormMap;
            // The dialog receives the active form cast to FormMap; ShowDialog blocks until the
            // user closes it.
            _FormGeometryOperationHolyRegion holyRegion = new _FormGeometryOperationHolyRegion(formMap, _FormGeometryOperationBase._OperationType.HoleyRegion, DatasetType.Region);
            holyRegion.ShowDialog();
        }
        /// <summary>
        /// 是否允许执行该功能，使“岛洞多边形”按钮为可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool bRet = false;

            // Any other kind of active form keeps the button disabled.
            if (Application.ActiveForm is FormMap)
            {
                bRet = (Application.ActiveForm as FormMap).EditState.IsHoleyRegionEnable;
            }

            return bRet;
        }
    }
}
