/*
 * Opens the standard sheet margin dialog for map collections modally. It is enabled while the
 * workspace has at least one datasource.
 */
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图集-->标准图幅整饰
    /// </summary>
    internal class _CtrlActionStandardMargin : CtrlAction
    {
        public _CtrlActionStandardMargin()
        {
        }
        public _CtrlActionStandardMargin(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            try
            {
                _FormStandardMargin mapCollectionFrame = new _FormStandardMargin();
                // Exceptions from creating or showing the dialog are caught, and their stack trace
                // is written to the output.
                mapCollectionFrame.ShowDialog();
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }

        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Zero datasources, or an exception while counting them, leaves the command
                // disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch 
            {
            }
            return enable;
        }
    }
}
