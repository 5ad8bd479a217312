/*
 * Selects the objects of every active layer in the active map window. Run passes each active layer
 * to SelectAllInLayer and refreshes the map control once afterwards. SelectAllInLayer queries a
 * vector layer's dataset and loads the resulting recordset into the layer's selection, then
 * releases the recordset. Enable turns on when at least one active layer is backed by a vector
 * dataset.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop;


namespace SuperMap.Desktop
{
    class _CtrlActionMapSelectAll :CtrlAction
    {
        public _CtrlActionMapSelectAll()
            : base()
        {
        }

        public _CtrlActionMapSelectAll(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    //遍历所有图层
                    if (formMap.ActiveLayers.Length > 0)
                    {
                        foreach (Layer layer in formMap.ActiveLayers)
                        {
                            // Layers that are not vector go through SelectAllInLayer but are left
                            // unchanged.
                            SelectAllInLayer(layer);
                        }
                        // The refresh runs once, after all layers, and only when there is at least
                        // one active layer.
                        formMap.MapControl.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 设置图层内限制内所有的对象为选中状态
        /// </summary>
        /// <param name="layer"></param>
        private void SelectAllInLayer(Layer layer)
        {
            Recordset recordSet = null;
            try
            {
                if (layer.Dataset is DatasetVector)
                {
                    // Queries the dataset with an empty filter and a dynamic cursor. The recordset
                    // is then handed to the selection.
                    recordSet = ((DatasetVector)layer.Dataset).Query("", CursorType.Dynamic);
                    layer.Selection.FromRecordset(recordSet);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // The release is outside the try, so it runs even if the query or FromRecordset threw.
            // For a layer that is not vector, recordSet is still null here.
            CommonToolkit.ReleaseRecordset(ref recordSet);
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
               
                if (formMap != null)
                {
                    // 遍历当前所有图层
                    if (formMap.ActiveLayers.Length > 0)
                    {
                        // One vector layer is enough, so the scan stops at the first.
                        foreach (Layer layer in formMap.ActiveLayers)
                        {
                            if (layer.Dataset is DatasetVector)
                            {
                                enable = true;
                                break;
                            }
                        }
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
