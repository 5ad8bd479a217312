/*
 * Closes the open datasets among the application's active datasets after the user confirms a
 * warning dialog. If any closed dataset held content, it then redraws the active map window. Run
 * logs usage through the user-info manager, asks Yes/No, closes the datasets one by one, and
 * writes any exception to the output window. Enable turns the command on only while at least one
 * active dataset is open.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionCloseCurrentDataset : CtrlAction
    {
        public _CtrlActionCloseCurrentDataset()
        {

        }
        public override void Run()
        {
            try
            {
                //日志
                foreach (Dataset ds in Application.ActiveDatasets)
                {
                    // Logs one run event per active dataset before the dialog appears, so the
                    // count matches the number of active datasets even when the user answers No.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DATAVIEW_CLOSECURRENTDATASET);
                }
                //缓存图层是否可直接删除
                bool IsCacheAvailable = false;
                DialogResult result = MessageBox.Show(DataViewResources.string_CloseCurrentDatasetMessage, UI.CommonToolkit.GetMessageBoxTitle(),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                //判断结果是否为"是"
                if (result == DialogResult.Yes)
                {                        
                    //遍历当前已打开的数据集，并将其关闭
                    foreach (Dataset ds in Application.ActiveDatasets)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DATAVIEW_CLOSECURRENTDATASET);
                        // Datasets that are already closed get a start event but are skipped, so
                        // no success event is logged for them.
                        if (ds.IsOpen)
                        {
                            DatasetVector dv = ds as DatasetVector;
                            if (dv == null)
                            {
                                // A non-vector dataset counts as holding content when its bounds
                                // have a non-zero width or height. A vector dataset counts when it
                                // has at least one record.
                                if (ds.Bounds.Width != 0 || ds.Bounds.Height != 0)
                                {
                                    IsCacheAvailable = true;
                                }
                            }
                            else if (dv.RecordCount > 0)
                            {
                                IsCacheAvailable = true;
                            }
                            ds.Close();
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DATAVIEW_CLOSECURRENTDATASET);
                        }
                    }
                    // The map is redrawn only if the active form is a map window and at least one
                    // non-empty dataset was closed.
                    if (IsCacheAvailable && Application.ActiveForm != null && Application.ActiveForm is IFormMap)
                    {
                        (Application.ActiveForm as IFormMap).MapControl.Map.Refresh();
                    }
                }
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DATAVIEW_CLOSECURRENTDATASET);
            }
        }     
        public override bool Enable()
        {
            bool enable = false;
            try
            {                
                // The loop stops at the first open dataset. An empty active list, or any
                // exception, leaves the command disabled.
                for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                {
                    if (Application.ActiveDatasets[i].IsOpen)
                    {
                        enable = true;
                        break;		
                    }                    
                }
            }
            catch
            {
            }
            return enable;
        }
    }

}
