/*
 * Provides the map editor command that opens the vectorization settings dialog for the active map
 * window. The command is enabled only when the map holds an image or grid layer. It also clears
 * the raster layer held by the map control's vectorization setting whenever layers are removed or
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop.MapEditor
{
	/// <summary>
	/// 图面编辑_编辑图层_矢量化设置功能按钮类
	/// </summary>
    internal class CtrlActionVectorlizeSetting : CtrlAction
    {
        public CtrlActionVectorlizeSetting()
            : base()
        {
        }

        public CtrlActionVectorlizeSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Clears the vectorization raster layer whenever any layer is removed, whichever layer it
        /// was. The empty catch ignores failures, such as there being no active map window.
        /// </summary>
        public override void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                IFormMap activeMapForm = Application.ActiveForm as IFormMap;
                if ((activeMapForm.MapControl).VectorizationSetting != null &&
                    (activeMapForm.MapControl).VectorizationSetting.RasterLayer != null)
                {
                    (activeMapForm.MapControl).VectorizationSetting.RasterLayer = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the same reset as a single removal, here for when the whole layer collection is
        /// cleared at once.
        /// </summary>
        public override void Layers_LayersCleared(object sender, EventArgs e)
        {
            try
            {
                IFormMap activeMapForm = Application.ActiveForm as IFormMap;
                if ((activeMapForm.MapControl).VectorizationSetting != null &&
                    (activeMapForm.MapControl).VectorizationSetting.RasterLayer != null)
                {
                    (activeMapForm.MapControl).VectorizationSetting.RasterLayer = null;
                }
            }
            catch
            {
            }
        }
		/// <summary>
		/// 矢量化设置功能按钮的实现
		/// </summary>
		public override void Run()
		{
			try
			{
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.VectorlizeSetting);
                // The dialog is modal and bound to the active map form. Dispose follows ShowDialog
                // because a form shown with ShowDialog is not disposed when it closes.
                FormVectorlizeSetting formVectorlize = new FormVectorlizeSetting();
			    formVectorlize.FormMap=Application.ActiveForm as IFormMap;
                formVectorlize.ShowDialog();
                formVectorlize.Dispose();

			}
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.VectorlizeSetting);
            }
		}
		/// <summary>
		/// 设置该按钮可用或不可用
		/// </summary>
		/// <returns>按钮是否可用，true为可用，false为不可用</returns>
		public override bool Enable()
		{
            // Stays false unless some layer's dataset is an image or grid dataset. Any exception,
            // for instance with no map window active, leaves the button disabled.
            bool enable = false;
            try
            {
                IFormMap activeMapForm = Application.ActiveForm as IFormMap;
                List<Layer> arrNameReturn = CommonToolkit.MapWrap.GetLayers(activeMapForm.MapControl.Map);
                foreach (Layer layer in arrNameReturn)
                {
                    if (layer.Dataset is DatasetImage || layer.Dataset is DatasetGrid)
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

        public override CheckState Check()
        {
            // The button never shows a checked state.
            CheckState checkState = CheckState.Unchecked;

            return checkState;
        }

	}
}
