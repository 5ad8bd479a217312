/*
 * Starts angle measuring through MapMeasure and shows as checked while MapMeasure's measure type
 * is Angle. Run records the function call before measuring begins and logs only the stack trace of
 * any exception. Check swallows errors and falls back to Unchecked.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapAngle : _CtrlActionMeasure
    {
        public _CtrlActionMapAngle()
            : base()
        { }
        public _CtrlActionMapAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                // 1. 事件记录日志
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MeasureAngle);
                // 2. 执行命令
                MapMeasure.BeginMeasure(MeasureType.Angle);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;

            // 1. 判断 ...
            try
            {
                // 1.1 准备参数
                IForm form = Application.ActiveForm;
                // 1.2 执行具体的操作
                checkState = (MeasureType.Angle == MapMeasure.MeasureType ? System.Windows.Forms.CheckState.Checked
                    : System.Windows.Forms.CheckState.Unchecked);
            }
            catch { }

            // 2. 返回当前的状态
            return checkState;
        }
    }
}
