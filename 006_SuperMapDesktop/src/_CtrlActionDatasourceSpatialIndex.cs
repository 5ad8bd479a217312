/*
 * Command for the spatial-index action on datasource datasets. Run only shows a message box with a
 * fixed text and logs any exception's stack trace. Enable always returns false and Check always
 * reports Unchecked.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加数据源中数据集的空间索引
    /// </summary>
    class _CtrlActionDatasourceSpatialIndex : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionDatasourceSpatialIndex()
        {
		}
		
		public override void Run()
        {
            try
            {
                MessageBox.Show("_CtrlActionDatasourceSpatialIndex");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns false on every call, so the framework treats this command as disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
           
            return checkState;
        }
    }
}
