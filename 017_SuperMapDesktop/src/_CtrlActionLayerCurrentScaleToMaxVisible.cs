/*
 * Sets the maximum visible scale of each active layer in the current map window to the map's
 * present scale. It then refreshes each layer's tree node and redraws the map once.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 缩放到允许显示范围
	/// </summary>
	internal class _CtrlActionLayerCurrentScaleToMaxVisible : CtrlAction
	{
		public _CtrlActionLayerCurrentScaleToMaxVisible()
		{
		}

		public override void Run()
		{
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (formMap.ActiveLayers.Length > 0)
				{
					foreach (Layer layer in formMap.ActiveLayers)
					{
						layer.MaxVisibleScale = formMap.MapControl.Map.Scale;
						// A minimum at or below 1e-7 counts as unset. Otherwise the maximum is
						// raised to the minimum: a map scale of 1/50000 against a minimum of
						// 1/10000 gives a maximum of 1/10000.
						if (layer.MinVisibleScale > 0.0000001 && layer.MaxVisibleScale < layer.MinVisibleScale)
						{
							layer.MaxVisibleScale = layer.MinVisibleScale;
						}
						SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.RefreshTreeNode(layer);
					}
					formMap.MapControl.Map.Refresh();
				}
			}
			catch (Exception ex)
			{
				// Errors are logged to the output window with their stack trace only.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		public override bool Enable()
		{
			return true;
		}

        public override System.Windows.Forms.CheckState Check()
        {
            return CheckState.Unchecked;
        }
	}
}
