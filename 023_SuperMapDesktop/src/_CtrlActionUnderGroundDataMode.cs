/*
 * Switches the altitude mode of the selected 3D layers between above-ground and below-ground
 * variants, driven by a combo box where item 0 means the HIGH modes and item 1 the DEPTH modes.
 * Run maps each selected layer's GeoStyle3D through GetAltitudeMode and writes it back. It then
 * refreshes the fill-mode control, the texture manager's layer list and the scene. UpdateControl
 * sets the combo box from the first active layer's style, and Enable checks every selected layer
 * to decide whether the switch applies.
 */
namespace SuperMap.Desktop
{
	#region 翻译
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using SuperMap.Desktop.Utilities;
	using SuperMap.Desktop.UI;
	using SuperMap.Desktop.Properties;
	using SuperMap.Realspace;
	using SuperMap.Data;
	#endregion

	internal class _CtrlActionUnderGroundDataMode : _CtrlActionGeoStyle3D
	{
		public _CtrlActionUnderGroundDataMode(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		internal override void UpdateControl()
		{
			try
			{
				// Item 0 is the default, and item 1 is chosen only when the style is in a depth
				// mode.
				IComboBox comboBox = Caller as IComboBox;
				comboBox.SelectedText = comboBox.Items[0].Text;
				IFormScene scene = Application.ActiveForm as IFormScene;
				Layer3D layer3D = scene.ActiveLayer3Ds[0];
				Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
				Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;
				// Enable() tests the whole selection. The other conditions let a vector-file
				// layer, or a dataset of type 149, still set the box when Enable is false.
				if (Enable() || (layer3DVectorFile != null || (layer3DDataset != null && (int)layer3DDataset.Dataset.Type == 149)))
				{
					GeoStyle3D geoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(layer3D);
					if (geoStyle3D != null)
					{
						if (geoStyle3D.AltitudeMode == AltitudeMode.ABSOLUTE_DEPTH || geoStyle3D.AltitudeMode == AltitudeMode.RELATIVE_DEPTH)
						{
							comboBox.SelectedText = comboBox.Items[1].Text;
						}
					}
					Layer3DDataset layer3DSet = layer3D as Layer3DDataset;
					// Keeps the dataset layer's vector setting style in step with the style read
					// from the layer whenever their altitude modes differ.
					if (layer3DSet != null && (layer3DSet.AdditionalSetting as Layer3DSettingVector).Style.AltitudeMode != geoStyle3D.AltitudeMode)
					{
						(layer3DSet.AdditionalSetting as Layer3DSettingVector).Style = geoStyle3D;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 执行相关操作
		/// </summary>
		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SettingUnderGroundMode);
				SuperMap.UI.Layer3DsTree selectableTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (selectableTree != null)
				{
					TreeNode[] selectedNodes = selectableTree.SelectedNodes;
					List<Layer3D> layer3Ds = new List<Layer3D>();
					foreach (TreeNode item in selectedNodes)
					{
						SuperMap.UI.Layer3DsTreeNodeBase tempNode = (SuperMap.UI.Layer3DsTreeNodeBase)item;
						// Only Layer3D data is collected into the list later handed to the texture
						// manager.
						Layer3D layerData = tempNode.GetData() as Layer3D;
						if (layerData != null)
						{
							layer3Ds.Add(layerData);
						}

						GeoStyle3D tempStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(layerData);
						if (tempStyle3D != null)
						{
							// With item 1 selected, ABSOLUTE_HIGH becomes ABSOLUTE_DEPTH. The
							// style is written back before UpdateData so the layer redraws with
							// the new mode.
							tempStyle3D.AltitudeMode = GetAltitudeMode(tempStyle3D.AltitudeMode);
							_RealspaceToolkit.SetGeoStyle3DForLayer3D(layerData, tempStyle3D);
							layerData.UpdateData();
						}
					}
					// Called once, after every selected layer has been changed.
					UpdateFillMode3D();

					//重新设置材质管理器
					IDockBar textureManagerDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlTextureManagerContainer)];
					if (textureManagerDockBar != null && textureManagerDockBar.Control != null)
					{
						_ControlTextureManagerContainer controlTextureManagerContainer = textureManagerDockBar.Control as _ControlTextureManagerContainer;
						// Gives the texture manager the selected layers, replacing its previous
						// set.
						controlTextureManagerContainer.CurrentManager.Layer3Ds = layer3Ds.ToArray();
					}

					IFormScene formScene = Application.ActiveForm as IFormScene;
					formScene.SceneControl.Scene.Refresh();
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.SettingUnderGroundMode);
			}
		}

		/// <summary>
		/// 更新填充模式
		/// </summary>
		private void UpdateFillMode3D()
		{
			IFormMain mainForm = Application.ActiveApplication.MainForm;
			IBaseItem item = mainForm.RibbonManager[typeof(_CtrlActionFill3DMode)];
			// The fill-mode ribbon control is refreshed only while its own action is enabled.
			if (item.CtrlAction.Enable())
			{
				(item.CtrlAction as _CtrlActionFill3DMode).UpdateControl();
			}
		}

		/// <summary>
		/// 获取GeoStyle3D设置所需的AltitudeMode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		private AltitudeMode GetAltitudeMode(AltitudeMode mode)
		{
			// Index 1 maps ABSOLUTE_HIGH to ABSOLUTE_DEPTH and RELATIVE_HIGH to RELATIVE_DEPTH,
			// and index 0 maps them back. Any other combination, such as NONE or a mode already on
			// the chosen side, returns the input unchanged. The input is also returned unchanged
			// when an exception is logged.
			AltitudeMode tempAltitudeMode = mode;
			try
			{
				IComboBox comboBox = Caller as IComboBox;
				if (comboBox.SelectedIndex == 1)
				{
					//ABSOLUTE_HIGH到ABSOLUTE_DEPTH
					if (mode == AltitudeMode.ABSOLUTE_HIGH)
					{
						tempAltitudeMode = AltitudeMode.ABSOLUTE_DEPTH;
					}
					//RELATIVE_HIGH–RELATIVE_DEPTH
					if (mode == AltitudeMode.RELATIVE_HIGH)
					{
						tempAltitudeMode = AltitudeMode.RELATIVE_DEPTH;
					}
				}
				if (comboBox.SelectedIndex == 0)
				{
					//反向
					if (mode == AltitudeMode.ABSOLUTE_DEPTH)
					{
						tempAltitudeMode = AltitudeMode.ABSOLUTE_HIGH;
					}
					if (mode == AltitudeMode.RELATIVE_DEPTH)
					{
						tempAltitudeMode = AltitudeMode.RELATIVE_HIGH;
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return tempAltitudeMode;
		}

		/// <summary>
		///设定地下模式的数据使能
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			// Starts true, and each selected layer can turn it false and end the loop. That
			// happens for a layer that is neither a dataset nor a vector file, an altitude mode of
			// NONE, a type 149 dataset that is not editable, or a dataset layer with vector
			// settings whose theme is not label, range, unique or graph. An empty selection or any
			// exception also gives false.
			bool enable = true;
			GeoStyle3D geoStyle3D = null;
			try
			{
				//选择节点为三维图层节点，模式设置为：实体、地表地下
				SuperMap.UI.Layer3DsTree selectableTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (selectableTree != null)
				{
					TreeNode[] selectedNodes = selectableTree.SelectedNodes;
					foreach (TreeNode item in selectedNodes)
					{
						SuperMap.UI.Layer3DsTreeNodeBase tempNode = (SuperMap.UI.Layer3DsTreeNodeBase)item;
						Layer3D layer3D = tempNode.GetData() as Layer3D;
						Layer3DDataset layerDataset = layer3D as Layer3DDataset;
						Layer3DVectorFile layerFile = layer3D as Layer3DVectorFile;
						if (layerDataset == null && layerFile == null)
						{
							enable = false;
							break;
						}
						else if (layerDataset != null)
						{
							if ((int)layerDataset.Dataset.Type == 149)
							{
								geoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(layer3D);
								enable = layerDataset.IsEditable && !(geoStyle3D.AltitudeMode == AltitudeMode.NONE);
							}
							else if ((int)layerDataset.Dataset.Type != 149)
							{
								geoStyle3D = (layerDataset.AdditionalSetting as Layer3DSettingVector).Style;
								enable = !(geoStyle3D.AltitudeMode == AltitudeMode.NONE);
							}
							if (!enable)
							{
								break;
							}
						}
						else if (layerFile != null)
						{
							geoStyle3D = layerFile.Style;
							enable = !(geoStyle3D.AltitudeMode == AltitudeMode.NONE);
							if (!enable)
							{
								break;
							}
						}
						//专题图和数据集都不能
						if (layerDataset != null)
						{
							Layer3DSettingVector settingVector = layerDataset.AdditionalSetting as Layer3DSettingVector;
							if (layerDataset.Theme != null && settingVector != null && (layerDataset.Theme.Type != Theme3DType.LABEL && layerDataset.Theme.Type != Theme3DType.Range
								&& layerDataset.Theme.Type != Theme3DType.Unique && layerDataset.Theme.Type != Theme3DType.GRAPH))
							{
								enable = false;
								break;
							}
						}
					}
					if (selectedNodes.Length == 0)
					{
						enable = false;
					}
				}
			}
			catch
			{
				enable = false;
			}
			return enable;
		}
	}
}
