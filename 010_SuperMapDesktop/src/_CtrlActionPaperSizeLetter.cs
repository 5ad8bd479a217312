/*
 * Switches the current layout's paper to the Letter size. The command is enabled while a layout
 * window is open and is never shown checked. Run logs the function use and assigns
 * PaperSize.Letter. It then refreshes so the page redraws at once. Errors are logged under the
 * same function id.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Layout;


namespace SuperMap.Desktop
{
    internal class _CtrlActionPaperSizeLetter:CtrlAction
    {
        public _CtrlActionPaperSizeLetter()
        {
        }

        public _CtrlActionPaperSizeLetter(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutPaperSizeLetter);
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                formLayout.MapLayoutControl.MapLayout.Paper.Size = PaperSize.Letter;
                formLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.LayoutPaperSizeLetter);            
            }
        }

        /// <summary>
        /// A null current layout, or an exception while fetching it, leaves the command disabled.
        /// </summary>
        public override bool Enable()
        {
            bool bResult=false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null)
                {
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// Always Unchecked, so the button never marks Letter as the active paper size.
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = System.Windows.Forms.CheckState.Unchecked;
            return state;
        }

    }
}
