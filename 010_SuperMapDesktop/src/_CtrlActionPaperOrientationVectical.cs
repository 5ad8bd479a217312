using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Switches the active layout to vertical orientation, keeping the paper and printer
    /// orientations in step.
    /// </summary>
    internal class _CtrlActionPaperOrientationVectical : CtrlAction
    {
        #region Layout

        public _CtrlActionPaperOrientationVectical()
        {
        }

        public _CtrlActionPaperOrientationVectical(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        #endregion

        #region 窗口操作

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapLayout_Paper_Vertical);
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Nothing is done when the paper is already vertical, so repeated clicks leave the
                // margins alone.
                if (formLayout.MapLayoutControl.MapLayout.Paper.Orientation != PaperOrientation.Portrait)
                {
                    PaperMargin paperMargin = formLayout.MapLayoutControl.MapLayout.Paper.Margin;
                    // Snapshot taken before the orientation change, built from the old values in
                    // the order Top, Bottom, Left, Right.
                    PaperMargin tempPaperMargin = new PaperMargin(paperMargin.Top, paperMargin.Bottom, paperMargin.Left, paperMargin.Right);
                    
                    formLayout.MapLayoutControl.MapLayout.Paper.Orientation = PaperOrientation.Portrait;
                    // The printer is set too, so printed output matches the page shown.
                    formLayout.MapLayoutControl.MapLayout.Printer.Orientation = PaperOrientation.Portrait;
                    // Assigned last, so it replaces whatever margin the orientation change leaves.
                    formLayout.MapLayoutControl.MapLayout.Paper.Margin = tempPaperMargin;
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.mapLayout_Paper_Vertical);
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
            {
            }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // With no layout open this throws, and the button shows unchecked.
                if (formLayout.MapLayoutControl.MapLayout.Paper.Orientation == PaperOrientation.Portrait)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
        #endregion
    }
}
