/*
 * Switches the current layout's paper to landscape orientation. Run does nothing when the paper is
 * already landscape. Otherwise it reads the old margin, sets landscape on both the paper and the
 * printer, and then assigns a new margin built from the old values. Check shows the button pressed
 * exactly when the paper is landscape, and Enable requires a current layout form.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 页面设置横排
    /// </summary>
    internal class _CtrlActionPaperOrientationHorizontal : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPaperOrientationHorizontal()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">按钮调用者</param>
        /// <param name="formClass">按钮所在窗体</param>
        public _CtrlActionPaperOrientationHorizontal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutOrientationHorizontal);

                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                // Stops a repeated click from rebuilding the margin when the paper is already
                // landscape.
                if (layoutWindow.MapLayoutControl.MapLayout.Paper.Orientation != PaperOrientation.Landscape)
                {
                    // The margin is read before the orientation changes, so its values come from
                    // the layout as it was before the switch.
                    PaperMargin oldMargin = layoutWindow.MapLayoutControl.MapLayout.Paper.Margin;
                    // The old Top, Bottom, Left and Right values are passed to the constructor in
                    // that order.
                    PaperMargin margin = new PaperMargin(oldMargin.Top, oldMargin.Bottom, oldMargin.Left, oldMargin.Right);
                    layoutWindow.MapLayoutControl.MapLayout.Paper.Orientation = PaperOrientation.Landscape;
                    // The printer orientation is set as well, so paper and printer agree.
                    layoutWindow.MapLayoutControl.MapLayout.Printer.Orientation = PaperOrientation.Landscape;
                    // Assigned only after both orientation changes.
                    layoutWindow.MapLayoutControl.MapLayout.Paper.Margin = margin;
                }              
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutOrientationHorizontal);               
            }
        }

        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                if (layoutWindow != null)
                {
                    isEnable = true;
                }
            }
            catch 
            {
            }
            return isEnable;
        }
        
        public override CheckState Check()
        {
            CheckState isChecked = CheckState.Unchecked;

            try
            {
                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                // With no layout form the exception is swallowed and the button shows Unchecked.
                if (layoutWindow.MapLayoutControl.MapLayout.Paper.Orientation == PaperOrientation.Landscape)
                {
                    isChecked = CheckState.Checked;
                }
            }
            catch 
            {

            }

            return isChecked;
        }
    }
}
