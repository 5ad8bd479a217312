/*
 * Ribbon integer spinner action that sets how many paper pages the current layout stacks
 * vertically. Run writes the spinner's value into MapLayout.VerticalPaperCount. UpdateControl runs
 * when the ribbon tab changes or a form is activated and copies the active layout's count back
 * into the spinner. SetVerticalPaperCount sets only the spinner's value. Enable needs only a
 * current layout, and Check always returns unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionVerticalPages: CtrlAction
    {
        public _CtrlActionVerticalPages() : base()
        {
        }

        public _CtrlActionVerticalPages(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutView_MultiPageVerticalCount);

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                IIntegerUpDown integerUpDown = this.Caller as IIntegerUpDown;                                                        
                // The spinner value is assigned as is; any range rule belongs to the spinner or to
                // VerticalPaperCount, and no refresh call follows here.
                formLayout.MapLayoutControl.MapLayout.VerticalPaperCount = integerUpDown.Value;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutView_MultiPageVerticalCount);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null)
                {
                    enable = true;
                }
            }
            catch
            { }

            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;

            return state;
        }

        public void SetVerticalPaperCount(int nVerticalPaperCount)
        {
            try
            {
                IIntegerUpDown intUpDown = this.Caller as IIntegerUpDown;
                // Writes only to the spinner; nothing in this method touches the layout, and an
                // error is logged as a bare stack trace.
                intUpDown.Value = nVerticalPaperCount;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Ribbon的Tab页发生改变时，系统调用该方法
        /// 该方法主要用于控制控件的Enable属性、Check、Checked属性等等，
        /// 而不是对控件的Visible属性，Visible有单独的方法控制
        /// </summary>
        public override void Ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            this.UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        private void UpdateControl()
        {
            try
            {
                IIntegerUpDown intUpdown = this.Caller as IIntegerUpDown;
                // Uses ActiveForm, so when the active form is not a layout the null dereference is
                // caught and logged and the spinner keeps its value.
                FormLayout currFromLayout = Application.ActiveForm as FormLayout;

                intUpdown.Value = currFromLayout.MapLayoutControl.MapLayout.VerticalPaperCount;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutView_MultiPageVerticalCount);
            }
        }
    }
}
