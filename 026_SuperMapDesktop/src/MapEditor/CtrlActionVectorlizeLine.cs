/*
 * Lets the user switch the active map's control into the Vectorlize action after confirming a
 * settings dialog, and back to Select2 on the next run. The three layer event handlers watch for
 * changes that make an active Vectorlize or ContinueClick session unusable and drop the control
 * back to Select2. Those changes are removal of an editable line layer, loss of every editable
 * Line or CAD layer, or the settings' raster layer becoming hidden. IsLayerEditable is the shared
 * test for a usable target layer. Enable requires both an image or grid layer and such a target
 * before the command can be used, and Check mirrors whether Vectorlize is the current action.
 */
namespace SuperMap.Desktop.MapEditor
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Desktop;
	using SuperMap.UI;
	using SuperMap.Mapping;
	using Action = SuperMap.UI.Action;
	using Application = SuperMap.Desktop.Application;

	/// <summary>
	/// 矢量化线状目标
	/// </summary>
	internal class CtrlActionVectorlizeLine : CtrlAction
	{
		public CtrlActionVectorlizeLine(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }

		public override void Run()
		{
			try
			{
				// Reports the run to the user info manager before the action is toggled.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ControlActionVectorlizeLine_Run);
				IFormMap formMap = Application.ActiveForm as IFormMap;
				// The command works as a toggle: any action other than Vectorlize opens the
				// settings dialog, while Vectorlize itself is switched back to Select2.
				if (formMap.MapControl.Action != Action.Vectorlize)
				{
					FormVectorlizeSetting form = new FormVectorlizeSetting();
					form.FormMap = Application.ActiveForm as IFormMap;

					// The action changes only when the dialog is confirmed; cancelling leaves the
					// current action untouched.
					if (form.ShowDialog() == DialogResult.OK)
					{
						formMap.MapControl.Action = Action.Vectorlize;
					}

					// The dialog is disposed whether it was confirmed or not.
					form.Dispose();
				}
				else
				{
					formMap.MapControl.Action = Action.Select2;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ControlActionVectorlizeLine_Run);
			}
		}

		/// <summary>
		/// 移除可编辑的线图层时，退出矢量化操作。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public override void Layers_LayerRemoving(object sender, LayerRemovingEventArgs args)
		{
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (formMap != null)
				{
					// Both Vectorlize and ContinueClick count as an active vectorize session, here
					// and in the other layer handlers.
					if (formMap.MapControl.Action == Action.Vectorlize || formMap.MapControl.Action == Action.ContinueClick)
					{
						// Only removing a layer that passes IsLayerEditable ends the session;
						// removing a raster or non-editable layer leaves it running.
						if (IsLayerEditable(args.Layer))
						{
							formMap.MapControl.Action = Action.Select2;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 目标数据集是否可编辑的改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public override void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
		{
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (formMap.MapControl.Action == Action.Vectorlize || formMap.MapControl.Action == Action.ContinueClick)
				{
					// Without settings or a raster layer there is nothing to trace from, so the
					// session ends at once.
					if (formMap.MapControl.VectorizationSetting == null
						|| formMap.MapControl.VectorizationSetting.RasterLayer == null)
					{
						formMap.MapControl.Action = Action.Select2;
					}
					else
					{
						bool isHasEditableLayer = false;
						// Stops at the first editable Line or CAD layer. For example, turning off
						// editing on the only line layer leaves isHasEditableLayer false, and the
						// session exits.
						List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
						foreach (Layer layer in layers)
						{
							isHasEditableLayer = IsLayerEditable(layer);

							if (isHasEditableLayer)
							{
								break;
							}
						}

						if (!isHasEditableLayer)
						{
							formMap.MapControl.Action = Action.Select2;
						}
					}
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// 栅格化图层不可见时，不能做矢量化操作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public override void Layers_LayerVisibleChanged(object sender, LayerVisibleChangedEventArgs args)
		{
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (formMap.MapControl.Action == Action.Vectorlize || formMap.MapControl.Action == Action.ContinueClick)
				{
					if (formMap.MapControl.VectorizationSetting == null
						|| formMap.MapControl.VectorizationSetting.RasterLayer == null)
					{
						formMap.MapControl.Action = Action.Select2;
					}
					else if (args.Layer == formMap.MapControl.VectorizationSetting.RasterLayer && !args.IsVisible)
					{
						// Reached only when the changed layer is the settings' raster layer and it
						// became invisible; visibility changes on other layers are ignored.
						formMap.MapControl.Action = Action.Select2;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Returns true only for a non-null, editable layer with a dataset of type Line or CAD; an
		/// exception is logged and yields false.
		/// </summary>
		private bool IsLayerEditable(Layer layer)
		{
			bool isEditable = false;
			try
			{
				if (layer != null && layer.IsEditable && layer.Dataset != null)
				{
					if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.CAD)
					{
						isEditable = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return isEditable;
		}

		public override bool Enable()
		{
			bool isEnabled = false;
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;

				List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
				foreach (Layer layer in layers)
				{
					//因为目前只支持栅格转矢量，所以只要地图中存在栅格就让矢量化可用
					if (layer.Dataset is DatasetImage || layer.Dataset is DatasetGrid)
					{
						isEnabled = true;
						break;
					}
				}

				//目标数据集添加了可编辑图层，矢量化才可用。
				if (isEnabled)
				{
					isEnabled = false;
					foreach (Layer layer in layers)
					{
						if (IsLayerEditable(layer))
						{
							isEnabled = true;
							break;
						}
					}
				}

			}
			catch
			{ }
			// Falls back to false whenever the try block throws, for instance when no map form is
			// active.
			return isEnabled;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
				// Only Vectorlize shows as checked; ContinueClick reads as unchecked even though
				// the layer handlers treat it as an active session.
				checkState = formMap.MapControl.Action == Action.Vectorlize ? CheckState.Checked : CheckState.Unchecked;
			}
			catch
			{ }
			return checkState;
		}
	}
}
