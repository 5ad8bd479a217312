/*
 * Starts interactive surface path line analysis. Run ends any analysis this action started
 * earlier, then creates a fresh DEMCostPathLineManager with _FormSurfacePathLine as its form type,
 * prints the prompt for entering points and starts it. Enable allows the command in a map with a
 * visible grid layer or in a scene with a visible terrain layer.
 */
using System;
using System.Collections.Generic;
using SuperMap.Realspace;
using SuperMap.Mapping;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 表面路径线分析
    /// </summary>
    internal class _CtrlActionSurfacePathLine : SuperMap.Desktop.CtrlAction
    {
        /// <summary>
        /// Kept across runs so the next Run can end the previous analysis before replacing it. It
        /// is null until the first Run.
        /// </summary>
        private DEMCostPathLineManager m_DEMCostPathLineManager;
       
        public _CtrlActionSurfacePathLine()
        { }

        public _CtrlActionSurfacePathLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                try
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DEMSurfacePathLine);
                    if (m_DEMCostPathLineManager != null)
                    {
                        // EndAnalyst is called on the old manager before the field is overwritten,
                        // so the manager being replaced is ended rather than simply dropped.
                        m_DEMCostPathLineManager.EndAnalyst();
                    }
                    m_DEMCostPathLineManager = new DEMCostPathLineManager();
                    m_DEMCostPathLineManager.FormType = typeof(_FormSurfacePathLine);
                    // The prompt to input points is written before StartAnalyst.
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CostPathLineMsg_InputPoints);
                    m_DEMCostPathLineManager.StartAnalyst();
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveForm is IFormMap)
                {
                    List<Layer> visibleLayers = CommonToolkit.MapWrap.GetLayers((Application.ActiveForm as IFormMap).MapControl.Map);

                    foreach (Layer layer in visibleLayers)
                    {
                        // In a map, the first visible layer whose dataset type is Grid enables the
                        // command.
                        if (layer.Dataset.Type == DatasetType.Grid && layer.IsVisible)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
                else if(Application.ActiveForm is IFormScene)
                {
                    TerrainLayers terrainLayers = (Application.ActiveForm as IFormScene).SceneControl.Scene.TerrainLayers;

                    // In a scene, any non-null visible terrain layer is enough. Any exception
                    // during either check leaves the command disabled.
                    foreach (TerrainLayer terrainLayer in terrainLayers)
                    {
                        if(terrainLayer!=null && terrainLayer.IsVisible)
                        {
                            enable=true;
                            break;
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
