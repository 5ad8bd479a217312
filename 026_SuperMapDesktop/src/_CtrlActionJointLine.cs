/*
 * Opens a modal joint-line dialog for the active map form, with the button enabled only when the
 * map's edit state reports joint lines as possible.
 */
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionJointLine : CtrlAction
    {
        public _CtrlActionJointLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            // The run is counted before the active form is checked.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ZUOZHAOXIAN);
            FormMap formMap = Application.ActiveForm as FormMap;
            // The dialog is fixed to the Line dataset type.
            _FormGeometryOperationJointLine JointLine = new _FormGeometryOperationJointLine(formMap, _FormGeometryOperationBase._OperationType.JointLine, DatasetType.Line);
            JointLine.ShowDialog();
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveForm is FormMap)
                {
                    // Any exception while reading the edit state leaves enable false, so the
                    // button shows disabled instead of failing.
                    enable = (Application.ActiveForm as FormMap).EditState.IsJointLineEnable;
                }
            }
            catch
            {
                // 此处为临时解决方式，根据之前的实现都没有处理任何异常，为避免出错引起关联功能接不正常退出，捕获异常
            }
            return enable;
        }
    }
}
