/*
 * Lets the user edit the 3D style of the selected scene layer in a modal symbol dialog and writes
 * the edits back to that layer. GetSelectedLayer3D finds the layer from the first selected node of
 * the active scene form's layer tree. It accepts only vector datasets of listed types, or vector
 * files holding marker, line or fill data, and Enable and every other method depend on it. Run
 * chooses the symbol kind and usage-tracking ID from the layer's geometry, and ShowSymbolDialog
 * then opens the dialog with the layer's current style. Each change made in the open dialog is
 * applied to the layer at once, refreshes the ribbon style controls and the tree node, and sets
 * m_isGeoStyleChanged; after the dialog closes, that flag decides whether the layer data is
 * updated and the scene redrawn.
 */
namespace SuperMap.Desktop 
{
	using System;
	using SuperMap.Data;
	using SuperMap.UI;
    using SuperMap.Realspace;
    using SuperMap.Desktop.UI;

	/// <summary>
	/// Mapping 窗口内点击菜单时的操作类
	/// </summary>	 
    internal class _CtrlActionLayer3DGeoStyle3D : CtrlAction
	{
        /// <summary>
        /// Written by the dialog's change handler and read by ShowSymbolDialog once the modal
        /// dialog returns; ShowSymbolDialog clears it before each dialog, so a change from an
        /// earlier session cannot trigger a redraw.
        /// </summary>
        private bool m_isGeoStyleChanged = false;

        public _CtrlActionLayer3DGeoStyle3D() 
        {		
		}

        /// <summary>
        /// Picks the symbol kind and function ID from the selected layer, then opens the dialog
        /// only when the layer carries a vector setting. Any exception is logged against the chosen
        /// function ID, which stays Unknown if the failure comes before a branch assigns it.
        /// </summary>
        public override void Run()
        {
            FunctionID funcID = FunctionID.Unknown;
            try
            {
                // Null when no valid layer is selected; both casts below then yield null,
                // settingVector stays null and no dialog opens.
                Layer3D layer3D = GetSelectedLayer3D();

                #region 判断数据源类型
                Layer3DDataset layer3DTemp = layer3D as Layer3DDataset;

                // These defaults stand when no branch below assigns a value.
                _SymbolType symbolType = _SymbolType.Marker3D;
                // Dataset layers keep Line3D as the dialog's display type, while the other path
                // switches it to Fill3D before its type checks.
                DisplaySymbolType symbolDisplayType = DisplaySymbolType.Line3D;
                Layer3DSettingVector settingVector = null;

                if (layer3DTemp != null)
                {
                    settingVector = layer3DTemp.AdditionalSetting as Layer3DSettingVector;

                    // The dimension selects the symbol kind: 0 gives markers, 1 gives lines, 2
                    // gives fills, and any other result also falls back to fill.
                    int datasetDim = SuperMap.Desktop.CommonToolkit.DatasetWrap.GetDatasetDimension(layer3DTemp.Dataset.Type);
                    switch (datasetDim)
                    {
                        case 0:
                            symbolType = _SymbolType.Marker3D;
                            funcID = FunctionID.CtrlActionLayer3DGeoStyle3DPoint;
                            break;
                        case 1:
                            symbolType = _SymbolType.Line3D;
                            funcID = FunctionID.CtrlActionLayer3DGeoStyle3DLine;
                            break;
                        case 2:
                            symbolType = _SymbolType.Fill3D;
                            funcID = FunctionID.CtrlActionLayer3DGeoStyle3DFill;
                            break;
                        default:
                            symbolType = _SymbolType.Fill3D;
                            funcID = FunctionID.CtrlActionLayer3DGeoStyle3DFill;
                            break;
                    }
                }
                else
                {
                    Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;

                    // Set even when the layer is not a vector file, but settingVector then stays
                    // null and no dialog uses it.
                    symbolDisplayType = DisplaySymbolType.Fill3D;
                    if (null != layer3DVectorFile)
                    {
                        settingVector = layer3DVectorFile.AdditionalSetting as Layer3DSettingVector;

                        switch (layer3DVectorFile.DataType)
                        {
                            case Layer3DVectorFileDataType.Marker3D:
                                symbolType = _SymbolType.Marker3D;
                                funcID = FunctionID.CtrlActionLayer3DGeoStyle3DPoint;
                                break;
                            case Layer3DVectorFileDataType.Line3D:
                                symbolType = _SymbolType.Line3D;
                                funcID = FunctionID.CtrlActionLayer3DGeoStyle3DLine;
                                break;
                            case Layer3DVectorFileDataType.Fill3D:
                                symbolType = _SymbolType.Fill3D;
                                funcID = FunctionID.CtrlActionLayer3DGeoStyle3DFill;
                                break;
                            default:
                                symbolType = _SymbolType.Fill3D;
                                funcID = FunctionID.CtrlActionLayer3DGeoStyle3DFill;
                                break;
                        }
                    }
                }
                #endregion

                // Reports the function use before the dialog opens, whether or not a vector
                // setting is found.
                Application.ActiveApplication.UserInfoManage.FunctionRun(funcID);

                // Layers whose AdditionalSetting is not a Layer3DSettingVector get no dialog.
                if (settingVector != null)
                {
                    this.ShowSymbolDialog(symbolType, symbolDisplayType, settingVector.Style);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funcID);
            }
        }

		/// <summary>
		/// 是否更改用户对图层风格的修改
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void symbolDialog_GeoStyle3DChanged(object sender,GeoStyle3DChangedEventArgs e)
		{
			// Runs on each change the user makes while the dialog is open, so edits reach the
			// layer live rather than on close. It looks up the selected layer again instead of
			// keeping the one from Run, using the same dataset-then-vector-file cast chain.
			try
			{
				Layer3D theLayer3D=this.GetSelectedLayer3D();
				if(theLayer3D!=null)
				{
					Layer3DDataset theLayer3DTemp=theLayer3D as Layer3DDataset;
					Layer3DSettingVector setting3DTemp=null;
					if(theLayer3DTemp!=null)
					{
						setting3DTemp=theLayer3DTemp.AdditionalSetting as Layer3DSettingVector;
					}
					else
					{
						Layer3DVectorFile layer3DVectorFile = theLayer3D as Layer3DVectorFile;
						if(layer3DVectorFile != null)
						{
							setting3DTemp = layer3DVectorFile.AdditionalSetting as Layer3DSettingVector;
						}
					}
					if(setting3DTemp!=null)
					{
						// The dialog's style is assigned to the layer setting, and then MarkerFile
						// is set to an empty string through the setting's Style property.
						setting3DTemp.Style=e.GeoStyle3D;
						setting3DTemp.Style.MarkerFile=String.Empty;

                        FormScene theFormScene = Application.ActiveForm as FormScene;

						// Refreshes the ribbon style controls so they match the new style, then
						// redraws the selected node in the layer tree.
						this.UpdateControls();
						Layer3DsTree tree = theFormScene.Layer3DsTree;
						Layer3DsTreeNodeLayer3D theTreeNode = tree.SelectedNodes[0] as Layer3DsTreeNodeLayer3D;
						tree.RefreshNode(theTreeNode);

						// Tells ShowSymbolDialog, once the dialog closes, to update the layer data
						// and refresh the scene.
						this.m_isGeoStyleChanged=true;
					}
					
				}
			}
			catch(Exception ex)
			{
                // Only the stack trace is logged here, with no function ID.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据数据集的类型设置相应菜单项的可用性
		/// </summary>
		public void UpdateControls()
		{
			// Picks one ribbon refresh routine by the selected layer's geometry. Point types
			// refresh marker controls, line types refresh line controls, and region types refresh
			// fill and line controls. Dataset types that GetSelectedLayer3D accepts but that are
			// not listed here, such as Network or LineM, match no branch and refresh nothing.
			try
			{
                Layer3D layer3D = this.GetSelectedLayer3D();

                if (layer3D != null)
                {
                    #region 判断数据源类型
                    Layer3DDataset layer3DTemp = layer3D as Layer3DDataset;

                    if (layer3DTemp != null)
                    {
                        DatasetType datasetType = layer3DTemp.Dataset.Type;
                        // The plain and Z variants of each geometry share one refresh routine.
                        if (datasetType == DatasetType.Point || datasetType == DatasetType.PointZ)
                        {
                            UpdateRibbonControlsPointStyle();
                        }
                        else if (datasetType == DatasetType.Line || datasetType == DatasetType.LineZ)
                        {
                            UpdateRibbonControlsLineStyle();
                        }
                        else if (datasetType == DatasetType.Region || datasetType == DatasetType.RegionZ)
                        {
                            UpdateRibbonControlsRegionStyle();
                        }
                    }
                    else
                    {
                        Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;

                        if (layer3DVectorFile != null)
                        {
                            if (layer3DVectorFile.DataType == Layer3DVectorFileDataType.Marker3D)
                            {
                                UpdateRibbonControlsPointStyle();
                            }
                            else if (layer3DVectorFile.DataType == Layer3DVectorFileDataType.Line3D)
                            {
                                UpdateRibbonControlsLineStyle();
                            }
                            else if (layer3DVectorFile.DataType == Layer3DVectorFileDataType.Fill3D)
                            {
                                UpdateRibbonControlsRegionStyle();
                            }
                        }
                    }
                    #endregion
                }

				
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 返回当前选中的Layer 3D
		/// </summary>
		/// <returns></returns>
		private Layer3D GetSelectedLayer3D()
		{
			// Stays null unless the node data passes a type check. It is also what gets returned
			// when the lookup throws, for instance when the active form is not a FormScene, and
			// callers treat null as meaning there is no editable layer.
			Layer3D result=null;
			try
			{
                FormScene theFormScene = Application.ActiveForm as FormScene;
                // Only the first selected node is considered, even when several are selected.
                Layer3DsTreeNodeLayer3D theNode = theFormScene.Layer3DsTree.SelectedNodes[0] as Layer3DsTreeNodeLayer3D;
				Layer3DDataset layer3DTemp= theNode.GetData() as Layer3DDataset;

                if (layer3DTemp != null)
                {
                    // Only this fixed list of dataset types is accepted, network types and LineM
                    // included; any other type leaves the result null.
                    if (layer3DTemp.Dataset.Type == DatasetType.Point ||
                        layer3DTemp.Dataset.Type == DatasetType.Line ||
                        layer3DTemp.Dataset.Type == DatasetType.Region ||
                        layer3DTemp.Dataset.Type == DatasetType.Network ||
                        layer3DTemp.Dataset.Type == DatasetType.Network3D ||
                        layer3DTemp.Dataset.Type == DatasetType.LineM ||
                        layer3DTemp.Dataset.Type == DatasetType.PointZ ||
                        layer3DTemp.Dataset.Type == DatasetType.LineZ ||
                        layer3DTemp.Dataset.Type == DatasetType.RegionZ)
                    {
                        result = layer3DTemp;
                    }
                }
                else
                {
                    // Tried only when the node data is not a Layer3DDataset.
                    Layer3DVectorFile layer3DVectorFileTemp = theNode.GetData() as Layer3DVectorFile;

                    if (layer3DVectorFileTemp != null)
                    {
                        if (layer3DVectorFileTemp.DataType == Layer3DVectorFileDataType.Marker3D ||
                            layer3DVectorFileTemp.DataType == Layer3DVectorFileDataType.Line3D ||
                            layer3DVectorFileTemp.DataType == Layer3DVectorFileDataType.Fill3D)
                        {
                            result = layer3DVectorFileTemp;
                        }
                    }
                }	
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

        /// <summary>
        /// 在对话框中编辑三维场景 Layer 3D 的样式
        /// </summary>
        /// <param name="symbolType"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        private void ShowSymbolDialog(_SymbolType symbolType,DisplaySymbolType displaySymbolType,GeoStyle3D style)
        {
            // Declared outside the try so the finally block can still unsubscribe the handler if
            // showing the dialog throws.
            SymbolDialog symbolDialog = null;

            try
            {
                // Cleared first so that only changes made during this dialog session lead to the
                // refresh below.
                this.m_isGeoStyleChanged = false;

                // A null style means no dialog is shown and nothing is refreshed.
                if (style != null)
                {
                    symbolDialog = CommonToolkit.FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, SuperMap.Desktop.UI.CommonToolkit.ToSymbolType(symbolType), style, true);
                    // The dialog's own display type is saved, replaced for this session and
                    // restored after the dialog closes.
                    DisplaySymbolType displayTypeSave = symbolDialog.DisplaySymbolType;
                    symbolDialog.DisplaySymbolType = displaySymbolType;
                    // Subscribed before ShowDialog so changes made while the modal dialog is open
                    // reach the handler; ShowDialog blocks until the dialog closes.
                    symbolDialog.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
                    symbolDialog.ShowDialog();
                    symbolDialog.DisplaySymbolType = displayTypeSave;

                    #region 刷新场景显示

                    // Runs only after the dialog has closed. The layer is looked up again, and its
                    // data is updated before the scene is redrawn so the new style shows.
                    if (this.m_isGeoStyleChanged)
                    {
                        Layer3D layer3D = this.GetSelectedLayer3D();
                        layer3D.UpdateData();
                        FormScene theFormScene = Application.ActiveForm as FormScene;
                        theFormScene.SceneControl.Scene.Refresh();
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if(symbolDialog!=null)
                {
                    // Detaching the handler stops later events from this dialog instance from
                    // reaching this action.
                    symbolDialog.GeoStyle3DChanged-=new GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
                }
            }
        }

        /// <summary>
        /// 更新ribbonControl中的控件状态
        /// </summary>
        private void UpdateRibbonControlsPointStyle()
        {
            // Finds each marker style action in the ribbon by its type and asks it to refresh; an
            // action type the ribbon does not contain is skipped.
            try
            {
                IBaseItem item = null;

                // CtrlActionMarker3DColor
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DColor)];
                if (item != null)
                {
                    _CtrlActionMarker3DColor ctrlAction = item.CtrlAction as _CtrlActionMarker3DColor;
                    ctrlAction.UpdateControl();
                }

                // CtrlActionMarker3DOpacity
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DOpacity)];
                if (item != null)
                {
                    _CtrlActionMarker3DOpacity ctrlAction = item.CtrlAction as _CtrlActionMarker3DOpacity;
                    ctrlAction.UpdateControl();
                }

                // CtrlActionMarker3DSize
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DSize)];
                if (item != null)
                {
                    _CtrlActionMarker3DSize ctrlAction = item.CtrlAction as _CtrlActionMarker3DSize;
                    ctrlAction.UpdateControl();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新ribbonControl中的控件状态
        /// </summary>
        private void UpdateRibbonControlsLineStyle()
        {
            // Same find-and-refresh pattern, applied to the line color, opacity and width actions.
            try
            {
                IBaseItem item = null;

                // CtrlActionLine3DColor
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DColor)];
                if (item != null)
                {
                    _CtrlActionLine3DColor ctrlAction = item.CtrlAction as _CtrlActionLine3DColor;
                    ctrlAction.UpdateControl();
                }

                // CtrlActionLine3DOpacity
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DOpacity)];
                if (item != null)
                {
                    _CtrlActionLine3DOpacity ctrlAction = item.CtrlAction as _CtrlActionLine3DOpacity;
                    ctrlAction.UpdateControl();
                }

                // CtrlActionLine3DWidth
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DWidth)];
                if (item != null)
                {
                    _CtrlActionLine3DWidth ctrlAction = item.CtrlAction as _CtrlActionLine3DWidth;
                    ctrlAction.UpdateControl();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新ribbonControl中的控件状态
        /// </summary>
        private void UpdateRibbonControlsRegionStyle()
        {
            // Refreshes the fill actions and then the line actions as well, so region layers
            // update both groups of controls.
            try
            {
                IBaseItem item = null;

                #region Region
                // CtrlActionFill3DColor
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionFill3DColor)];
                if (item != null)
                {
                    _CtrlActionFill3DColor ctrlAction = item.CtrlAction as _CtrlActionFill3DColor;
                    ctrlAction.UpdateControl();
                }

                // CtrlActionFill3DOpacity
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionFill3DOpacity)];
                if (item != null)
                {
                    _CtrlActionFill3DOpacity ctrlAction = item.CtrlAction as _CtrlActionFill3DOpacity;
                    ctrlAction.UpdateControl();
                }

                // CtrlActionFill3DMode
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionFill3DMode)];
                if (item != null)
                {
                    _CtrlActionFill3DMode ctrlAction = item.CtrlAction as _CtrlActionFill3DMode;
                    ctrlAction.UpdateControl();
                }
                #endregion

                #region Line

                // CtrlActionLine3DColor
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DColor)];
                if (item != null)
                {
                    _CtrlActionLine3DColor ctrlAction = item.CtrlAction as _CtrlActionLine3DColor;
                    ctrlAction.UpdateControl();
                }

                // CtrlActionLine3DOpacity
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DOpacity)];
                if (item != null)
                {
                    _CtrlActionLine3DOpacity ctrlAction = item.CtrlAction as _CtrlActionLine3DOpacity;
                    ctrlAction.UpdateControl();
                }

                // CtrlActionLine3DWidth
                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DWidth)];
                if (item != null)
                {
                    _CtrlActionLine3DWidth ctrlAction = item.CtrlAction as _CtrlActionLine3DWidth;
                    ctrlAction.UpdateControl();
                }
                #endregion Line

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Enabled only when GetSelectedLayer3D finds an editable layer; any exception
                // leaves the action disabled.
                result = (this.GetSelectedLayer3D() != null);
            }
            catch
            { }
            return result;
        }
	}
}
