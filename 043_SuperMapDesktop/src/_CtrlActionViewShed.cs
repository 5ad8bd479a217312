namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Mapping;
    using SuperMap.Realspace;

    /// <summary>
    /// 视域分析按钮类（no file held it; written from its callers, the visibility commands, which look it up on the ribbon and
    /// stop it with SetUnchecked, and after _CtrlActionMultiVisibility）: opens the viewshed window _FormViewShed beside the
    /// active map or scene, and closes it when run again.
    /// </summary>
    internal class _CtrlActionViewShed : CtrlAction
    {
        private _FormViewShed m_formViewShed;

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ViewShed);
                if (this.Check() == CheckState.Checked)
                {
                    this.SetUnchecked();
                }
                else
                {
                    this.SetUnchecked();
                    this.m_formViewShed = new _FormViewShed();
                    this.m_formViewShed.Show(Application.ActiveForm as Form);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 取消按钮选中：关闭视域分析窗口
        /// </summary>
        public void SetUnchecked()
        {
            if (this.m_formViewShed != null && !this.m_formViewShed.IsDisposed)
            {
                this.m_formViewShed.Close();
                this.m_formViewShed.Dispose();
            }
            this.m_formViewShed = null;
        }

        /// <summary>
        /// 使能：当前地图有可见的栅格图层，或当前场景有可见的地形图层（as the other visibility commands）
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveForm is IFormMap)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers((Application.ActiveForm as IFormMap).MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Dataset.Type == SuperMap.Data.DatasetType.Grid && layer.IsVisible)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
                else if (Application.ActiveForm is IFormScene)
                {
                    foreach (TerrainLayer terrainLayer in (Application.ActiveForm as IFormScene).SceneControl.Scene.TerrainLayers)
                    {
                        if (terrainLayer != null && terrainLayer.IsVisible)
                        {
                            enable = true;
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

        public override CheckState Check()
        {
            return this.m_formViewShed != null && this.m_formViewShed.Visible ? CheckState.Checked : CheckState.Unchecked;
        }
    }
}
