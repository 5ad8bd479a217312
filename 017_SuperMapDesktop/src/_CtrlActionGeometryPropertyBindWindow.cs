/*
 * Menu action that opens a tabular window over the selected features of a map layer and binds it
 * to the map. Enable looks for a non-empty selection among the active form's ActiveLayers. Run
 * instead scans every layer from MapWrap.GetLayers and takes the first one with a selection. It
 * loads that selection as a recordset into a new tabular window, then binds the tabular window and
 * the map form together.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 属性窗口联动菜单项
    /// </summary>
    internal class _CtrlActionGeometryPropertyBindWindow : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionGeometryPropertyBindWindow()
            : base() 
        {
        }
      
        public override void Run()
        {
            try
            {
                //记录功能使用信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AttributesWindow);

                FormMap pFormMap = Application.ActiveForm as FormMap;
                // Null when no layer has a selection, in which case dereferencing it below throws
                // into the catch.
                SuperMap.Mapping.Layer pLayer = FindFirstSelectedLayer(pFormMap);
                IFormSuperTabular pSuperTabular = Application.ActiveApplication.CreateTabularWindow();
                pSuperTabular.SuperTabular.Recordset = pLayer.Selection.ToRecordset();
                (pSuperTabular.SuperTabular as SuperMap.Desktop.UI.SuperTabular).LayerObject = pLayer.Dataset;

                _Toolkit.BindForms(new List<IForm>() { pSuperTabular, pFormMap }.ToArray(), true, true, true);// 绑定选中集

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 查找第一个有选择集的图层
        /// </summary>
        /// <param name="formMap"></param>
        /// <returns></returns>
        private Layer FindFirstSelectedLayer(FormMap formMap)
        {
            Layer result = null;
            try
            {
                //寻找到第一个选中集不为空的图层
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                // Takes the first layer in GetLayers order whose Selection is non-null with Count
                // above zero; the result stays null if none qualifies or if GetLayers throws.
                foreach (Layer layer in layers)
                {
                    if (layer.Selection != null && layer.Selection.Count > 0)
                    {
                        result = layer;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        public override bool Enable()
        {
            // Stays false unless the active form is a map with a selected feature in one of its
            // active layers; any exception also leaves it false.
            bool result = false;
            try
            {
                if (Application.ActiveForm is SuperMap.Desktop.IFormMap)
                {
                    // Only active layers are checked here, while Run searches all layers of the
                    // map, so the two lists can differ.
                    List<SuperMap.Mapping.Layer> selectableLayers = new List<SuperMap.Mapping.Layer>((Application.ActiveForm as IFormMap).ActiveLayers);
                    foreach (Layer layer in selectableLayers)
                    {
                        if (layer.Selection != null && layer.Selection.Count > 0)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch { }

            return result;
        }
    }
}
