/*
 * Builds center lines from region data with Generalization.RegionToCenterLine in one of three
 * modes: a whole region dataset, the regions selected on the active map, or a single selected
 * region between a start point and an end point. The points come either from the coordinate boxes
 * or from clicks on the map. While the user clicks, the dialog hides, the map control goes into a
 * point-tracking action, markers are drawn on its tracking layer, and afterwards the saved map
 * state is restored and the dialog is shown again with ShowDialog. OK runs DoWork inside a
 * progress form, which is fed and can be cancelled through the Stepped event. The result dataset
 * can then be added to a map. CheckButtonEnabled must run after every input change, because it
 * alone decides whether OK is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    public partial class _FormRegionToCenterLine : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Map control TrackMode captured before point picking or AddResultToMap changes it;
        /// UnregistMapConrolEvent writes it back.
        /// </summary>
        private TrackMode m_preFormMapTrackMode; // 地图窗口之前的工作状态

        /// <summary>
        /// Map control Action captured together with the track mode and restored with it.
        /// </summary>
        private SuperMap.UI.Action m_preFormMapAction; // 地图窗口之前的动作
        /// <summary>
        /// Guards the MouseClick subscription so that pressing the pick button again does not
        /// attach the handler twice; UnregistMapConrolEvent resets it to false.
        /// </summary>
        private bool m_isRegistMapControlEvent; // 是否成功注册了MapControl的事件，如果为true，则表示成功注册事件，否则表示没有注册成功
        /// <summary>
        /// Key under which the start marker is stored in the tracking layer; GetPointIndex looks it
        /// up to tell whether a start point has been placed.
        /// </summary>
        private readonly string m_startPointTag = "StartPoint"; // 起始点的Tag
        /// <summary>
        /// Key for the end marker, used the same way as the start tag.
        /// </summary>
        private readonly string m_endPointTag = "EndPoint"; // 终止点的Tag

        /// <summary>
        /// 源选中对象
        /// </summary>
        private Selection m_selection;

        /// <summary>
        /// Hint shown over the map control while points are being picked; its text switches from
        /// the start prompt to the end prompt after the first click.
        /// </summary>
        private UserTipsControl m_userTips; // 提示控件

        /// <summary>
        /// Created by the OK handler and read by Generalization_Stepped, which cancels the analysis
        /// whenever this is null or reports IsCancel.
        /// </summary>
        private FormProgressAsyn<DatasetVector> m_progressForm; // 进度条窗口，用来多线程工作时，显示进度

        /// <summary>
        /// Set when the dialog has finished (OK pressed or FormClosed fired); form_FormClosed
        /// checks it so that closing the map window does not reopen a dialog that is already
        /// closed.
        /// </summary>
        private bool m_isFromClose; // 该窗口是否因为加载地图而关闭
        // 用户自定义起始点和终止点
        private Point2D m_startPoint;
        /// <summary>
        /// Pairs with m_startPoint above: both are filled by map clicks or by the coordinate boxes
        /// losing focus, and both must be non-empty before OK is enabled in start/end mode.
        /// </summary>
        private Point2D m_endPoint;

        /// <summary>
        /// Order matters: InitializeComponent creates the controls and wires their events,
        /// FillControl configures them and reads the map selection, InitializeResources replaces
        /// the designer texts, and CheckButtonEnabled sets the initial OK state from all of that.
        /// </summary>
        public _FormRegionToCenterLine()
        {
            InitializeComponent();
            FillControl();
            InitializeResources();
            CheckButtonEnabled();
        }

        #region 几何对象操作

        /// <summary>
        /// 根据选中集得到区域的几何对象
        /// </summary>
        /// <param name="selections"></param>
        /// <returns></returns>
        private GeoRegion GetGeoRegion(Selection[] selections)
        {
            // Collects every part of every region record into one multi-part region; with null or
            // empty input an empty region is returned.
            GeoRegion geoRegion = new GeoRegion();
            try
            {
                if (selections != null && selections.Length > 0)
                {
                    for (int i = 0; i < selections.Length; i++)
                    {
                        // Each selection is turned into its own recordset, which is released after
                        // its records are copied.
                        Recordset recordset = selections[i].ToRecordset();
                        GeoRegion tempGeoRegion = new GeoRegion();
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            // The cast gives null for a non-region geometry, and PartCount then
                            // throws; the catch logs this and returns the parts gathered so far.
                            tempGeoRegion = recordset.GetGeometry() as GeoRegion;
                            for (int j = 0; j < tempGeoRegion.PartCount; j++)
                            {
                                // Parts are copied one by one, so the source geometry can be
                                // released right after.
                                geoRegion.AddPart(tempGeoRegion[j]);
                            }
                            CommonToolkit.ReleaseGeometry(ref tempGeoRegion);
                            recordset.MoveNext();
                        }
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoRegion;
        }

        /// <summary>
        /// 通过数据集得到区域的几何对象
        /// </summary>
        /// <param name="recordset"></param>
        /// <returns></returns>
        private GeoRegion GetGeoRegion(Recordset recordset)
        {
            // Same merge as the Selection[] overload, but it reads a single recordset; the
            // recordset is not released here, so its lifetime stays with the caller.
            GeoRegion geoRegion = new GeoRegion();
            try
            {
                GeoRegion tempGeoRegion = new GeoRegion();
                // MoveFirst rewinds the cursor, so a recordset that has already been read is
                // walked from its first record.
                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    tempGeoRegion = recordset.GetGeometry() as GeoRegion;
                    for (int j = 0; j < tempGeoRegion.PartCount; j++)
                    {
                        geoRegion.AddPart(tempGeoRegion[j]);
                    }

                    CommonToolkit.ReleaseGeometry(ref tempGeoRegion);
                    recordset.MoveNext();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoRegion;
        }

        /// <summary>
        /// 从地图上获得选中集.
        /// </summary>
        /// <returns></returns>
        private Selection GetSelectionFromMapControl()
        {
            // Returns the first selection on the active map whose dataset is a region dataset, or
            // null when the active form is not a map or nothing on it is region data.
            Selection selection = null;
            try
            {
                if (Application.ActiveForm != null && Application.ActiveForm is IFormMap)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    Selection[] selections = formMap.MapControl.Map.FindSelection(true);

                    if (selections != null && selections.Length > 0)
                    {
                        for (int i = 0; i < selections.Length; i++)
                        {
                            // Selections on point or line layers are skipped; only the first
                            // region selection is kept even when several region layers have
                            // selected objects.
                            if (selections[i].Dataset.Type == DatasetType.Region)
                            {
                                selection = selections[i];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return selection;
        }

        /// <summary>
        /// 从地图上获得选中的数组
        /// </summary>
        /// <returns></returns>
        private Selection[] GetSelectionsFromMapControl()
        {
            // Returns every selection on the active map, of any dataset type, or null when the
            // active form is not a map window.
            Selection[] selection = null;
            try
            {
                if (Application.ActiveForm != null && Application.ActiveForm is IFormMap)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    selection = formMap.MapControl.Map.FindSelection(true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return selection;
        }

        /// <summary>
        /// 真正地提取中轴线
        /// </summary>
        /// <returns></returns>
        private DatasetVector DoWork()
        {
            // Runs inside the progress form and returns the new line dataset, or null on failure;
            // the outcome is also written to the output window.
            DatasetVector resultDataset = null;
            try
            {
                DateTime beginTime = DateTime.Now;
                double spent = 0; // 记录用时.
                // Subscribes before the analysis starts, so the progress form gets Stepped
                // callbacks and can cancel; the finally block unsubscribes so that a later run
                // does not receive each callback twice.
                Generalization.Stepped += Generalization_Stepped;
                Datasource datasource = m_comboBoxResultDatasource.SelectedDatasource;
                string datasetName = m_textBoxDatasetName.Text;
                string message = string.Empty; // 输出的记录.
                // Point mode needs both boxes checked: a single merged region is processed between
                // the stored start and end points, producing one GeoLine that is saved by hand,
                // while the other branches let the recordset overload create the dataset itself.
                if (m_checkBoxSelectStartAndEndPoint.Checked && m_checkBoxConvertSelectRegions.Checked)
                {
                    Dataset srcDataset = m_comboBoxSrcDataset.SelectedDataset;
                    GeoLine resultGeoLine = null;
                    // All selected regions are merged into one region before the geometry overload
                    // is called, so the points are checked against the merged shape.
                    GeoRegion srcRegion = GetGeoRegion(m_selection.ToRecordset());
                    resultGeoLine = Generalization.RegionToCenterLine(srcRegion, m_startPoint, m_endPoint);

                    // Elapsed time in seconds goes into the message; for example a run started at
                    // 10:00:00.0 and ending at 10:00:02.5 reports 2.5.
                    spent = (DateTime.Now - beginTime).TotalSeconds;

                    // A null line or one with no parts counts as failure, and no dataset is
                    // created.
                    if (resultGeoLine != null && resultGeoLine.PartCount > 0)
                    {
                        resultDataset = SaveLintToDataset(datasource, datasetName, resultGeoLine);
                        message = string.Format(DataProcessResources.String_DatasetRegionToCenterLineSuccess, srcDataset.Name, srcDataset.Datasource.Alias, spent.ToString());
                    }
                    else
                    {
                        message = string.Format(DataProcessResources.String_DatasetRegionToCenterLineFailed, srcDataset.Name, srcDataset.Datasource.Alias, spent.ToString());
                    }
                }
                else
                {
                    Recordset recordset = null;
                    // 当点了转换选中的区域或者更新的时候.
                    if (m_selection != null && m_selection.Count > 0 && m_checkBoxConvertSelectRegions.Checked)
                    {
                        recordset = m_selection.ToRecordset();
                        resultDataset = Generalization.RegionToCenterLine(recordset, datasource, datasetName);
                        spent = (DateTime.Now - beginTime).TotalSeconds;
                        if (resultDataset != null)
                        {
                            message = DataProcessResources.String_Region_TrunkLine_Succeed;
                        }
                        else
                        {
                            message = DataProcessResources.String_Region_TrunkLine_Failed;
                        }
                    }
                    else
                    {
                        Dataset srcDataset = m_comboBoxSrcDataset.SelectedDataset;
                        // A static read-only cursor over every record of the chosen source
                        // dataset; it is released after the if/else below.
                        recordset = (srcDataset as DatasetVector).GetRecordset(false, CursorType.Static);
                        resultDataset = Generalization.RegionToCenterLine(recordset, datasource, datasetName);
                        spent = (DateTime.Now - beginTime).TotalSeconds;
                        if (resultDataset != null)
                        {
                            message = string.Format(DataProcessResources.String_DatasetRegionToCenterLineSuccess, srcDataset.Name, srcDataset.Datasource.Alias, spent.ToString());
                        }
                        else
                        {
                            message = string.Format(DataProcessResources.String_DatasetRegionToCenterLineFailed, srcDataset.Name, srcDataset.Datasource.Alias, spent.ToString());
                        }
                    }
                    if (recordset != null)
                    {
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
                // The single message is written once for all branches, whether the run succeeded
                // or failed.
                Application.ActiveApplication.Output.Output(message);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                Generalization.Stepped -= Generalization_Stepped;
            }
            return resultDataset;
        }

        /// <summary>
        /// 将结果显示到地图上
        /// </summary>
        /// <param name="resultDataset"></param>
        private void ShowResultInMap(DatasetVector resultDataset)
        {
            try
            {
                // Picks the target map window in three steps: the active form if it is a map, else
                // the first map window in the form manager, else a newly created map window.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap == null)
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
                        {
                            formMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                            break;
                        }
                    }
                }
                if (formMap == null)
                {
                    formMap = Application.ActiveApplication.CreateMapWindow();
                }
                if (formMap != null)
                {
                    (formMap as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                    // 加到新建的Map控件中
                    var layerSetting = new LayerSettingVector
                    {
                        Style = new GeoStyle
                        {
                            LineColor = Color.FromArgb(153, 217, 234),  // 淡蓝
                            LineWidth = 1
                        }
                    };
                    // Adds the result layer with a one-pixel light blue line style, then zooms so
                    // the layer is visible and redraws.
                    Layer layer = formMap.MapControl.Map.Layers.Add(resultDataset, layerSetting, true);
                    formMap.MapControl.Map.EnsureVisible(layer);
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 几何对象操作

        #region 地图操作

        /// <summary>
        /// 取消注册MapControl事件
        /// </summary>
        public void UnregistMapConrolEvent()
        {
            // Ends point picking on the active map window, so it must run while that map is still
            // the active form, or the handlers and map state stay as they are.
            try
            {
                // 重新显示该窗口.
                Form form = Application.ActiveForm as Form;
                if (form != null)
                {
                    // Detaches the close handler added when picking began, so closing the map
                    // later does not reopen this dialog.
                    form.FormClosed -= form_FormClosed;
                }
                UserTipsControl tempUserTips = m_userTips;
                // 取消注册MapCotnrol上左键点的事件
                var tempMapCtrlForm = Application.ActiveForm as IFormMap;
                if (tempMapCtrlForm != null)
                {
                    if (tempUserTips != null)
                    {
                        tempUserTips.Close();
                        tempUserTips.Dispose();
                        tempUserTips = null;
                    }
                    // Puts back the track mode and action saved when picking started, so the map
                    // returns to its earlier tool.
                    tempMapCtrlForm.MapControl.TrackMode = m_preFormMapTrackMode;
                    tempMapCtrlForm.MapControl.Action = m_preFormMapAction;

                    tempMapCtrlForm.MapControl.MouseClick -= MapControl_MouseClick;
                }
                // Cleared so that the next pick session subscribes to MouseClick again.
                m_isRegistMapControlEvent = false;

                // Copies the stored points into the boxes, so typed and picked coordinates agree
                // when the dialog reappears.
                m_textBoxStartX.Text = m_startPoint.X.ToString();
                m_textBoxStartY.Text = m_startPoint.Y.ToString();
                m_textBoxEndX.Text = m_endPoint.X.ToString();
                m_textBoxEndY.Text = m_endPoint.Y.ToString();
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取地图上的点的序号
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        private int GetPointIndex(string tag)
        {
            // Returns the tracking-layer index of the geometry stored under the tag, or -1; the
            // callers read -1 as "not placed yet".
            int index = -1;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // When the active form is not a map, formMap is null, the exception is caught, and
                // -1 is returned.
                index = formMap.MapControl.Map.TrackingLayer.IndexOf(tag);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return index;
        }

        #endregion 地图操作

        #region 事件处理

        /// <summary>
        /// 填充控件
        /// </summary>
        private void FillControl()
        {
            // Called once from the constructor, so the map selection is read only when the dialog
            // opens and later selection changes on the map are not seen.
            try
            {
                // 填充源数据
                m_comboBoxSrcDatasource.AutoSelectActiveDatasource = true;
                // The source side accepts read-only datasources because it is only read; the
                // result side below excludes them because the result dataset is created there.
                m_comboBoxSrcDatasource.AutoDropDownWidth = true;
                m_comboBoxSrcDatasource.IncludeReadOnly = true;
                m_comboBoxSrcDataset.Datasource = m_comboBoxSrcDatasource.SelectedDatasource;
                m_comboBoxSrcDataset.AutoSelectActiveDataset = true;
                m_comboBoxSrcDataset.AutoDropDownWidth = true;
                // Only region datasets are listed as sources.
                m_comboBoxSrcDataset.DatasetTypes = new DatasetType[] { DatasetType.Region };

                // 填充目标数据
                m_comboBoxResultDatasource.AutoSelectActiveDatasource = true;
                m_comboBoxResultDatasource.IncludeReadOnly = false;
                m_comboBoxResultDatasource.AutoDropDownWidth = true;
                // Linking the name box to the result datasource lets it judge the name against
                // that datasource; its IsError flag feeds CheckButtonEnabled.
                m_textBoxDatasetName.ComboboxDatasource = m_comboBoxResultDatasource;
                // Setting Text fires the TextChanged handler wired in InitializeComponent, which
                // rechecks OK.
                m_textBoxDatasetName.Text = "CenterLineResult";

                m_checkBoxShowInMap.Checked = true;

                // 设置地图状态
                m_selection = GetSelectionFromMapControl();

                // When the map has a region selection, the checkbox is enabled and checked;
                // setting Checked fires its CheckedChanged handler, which disables the source
                // combos and enables the point group.
                m_checkBoxConvertSelectRegions.Enabled = m_selection != null && m_selection.Count > 0;
                m_checkBoxConvertSelectRegions.Checked = m_selection != null && m_selection.Count > 0;
                m_comboBoxSrcDatasource.Enabled = !m_checkBoxConvertSelectRegions.Enabled;
                m_comboBoxSrcDataset.Enabled = !m_checkBoxConvertSelectRegions.Enabled;
                // Runs after the Checked assignment, so it overrides what the handler set: the
                // point group stays enabled only when exactly one object is selected, e.g. a
                // selection of 3 regions leaves it disabled.
                m_groupBoxContvertToOneRecordset.Enabled = m_selection != null && m_selection.Count == 1;
                // Pick button and coordinate boxes follow the start/end checkbox, which starts
                // unchecked, so they start disabled.
                m_buttonWithTipSelectStartPointAndEndPoint.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                m_textBoxStartX.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                m_textBoxStartY.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                m_textBoxEndX.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                m_textBoxEndY.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查按钮是否允许有效
        /// </summary>
        private void CheckButtonEnabled()
        {
            // Example: with a valid name and a writable result datasource, converting the
            // selection in start/end mode, and a start point picked but no end point yet, OK stays
            // disabled until the end point is set.
            try
            {
                // OK stays disabled when there is no source, the dataset name is invalid, no
                // writable result datasource is chosen, or start/end mode is on for the converted
                // selection and either point is still empty.
                if ((m_comboBoxSrcDataset.SelectedDataset == null && !m_checkBoxConvertSelectRegions.Checked) ||
                    m_textBoxDatasetName.IsError || m_comboBoxResultDatasource.SelectedDatasource == null ||
                    (m_checkBoxSelectStartAndEndPoint.Checked && m_checkBoxConvertSelectRegions.Checked && (m_startPoint.IsEmpty || m_endPoint.IsEmpty)))
                {
                    m_buttonOK.Enabled = false;
                }
                else
                {
                    m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化国际化资源文件
        /// </summary>
        private void InitializeResources()
        {
            // Runs after InitializeComponent, so these localized strings replace the designer's
            // placeholder texts.
            try
            {
                // 窗口标题

                Text = DataProcessResources.String_TrunkCenterLine;

                // 组合框
                m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                m_labelSorDatasource.Text = Resources.String_Label_Datasource;
                m_labelSrcDataset.Text = Resources.String_Label_Dataset;
                m_checkBoxConvertSelectRegions.Text = DataProcessResources.String_CheckBox_ConvertSelectedRegions;

                m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
                m_labelResultDatasource.Text = Resources.String_Label_Datasource;
                m_labelResultDataset.Text = Resources.String_Label_Dataset;
                m_checkBoxShowInMap.Text = DataProcessResources.String_CheckBox_ShowInMap;

                m_groupBoxContvertToOneRecordset.Text = DataProcessResources.String_GroupBox_SelectedRegionSetting;

                // 单选框

                m_checkBoxSelectStartAndEndPoint.Text = DataProcessResources.String_CheckBox_SelectStartAndEndPoint;

                // BUttonWithTip

                m_buttonWithTipSelectStartPointAndEndPoint.Image = DataProcessResources.Image_QueryValueByMouse;
                // The tip text appears when the point-picking button is hovered.
                m_buttonWithTipSelectStartPointAndEndPoint.TipText = DataProcessResources.String_ToolTip_SelectStartAndEndPoint;

                // 坐标
                m_labelStartX.Text = DataProcessResources.String_Label_StartX;
                m_labelStartY.Text = DataProcessResources.String_Label_StartY;
                m_labelEndX.Text = DataProcessResources.String_Label_EndX;
                m_labelEndY.Text = DataProcessResources.String_Label_EndY;

                // 按钮
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将结果区域添加到地图中
        /// </summary>
        /// <param name="geoLine">结果中心线.</param>
        private void AddResultToMap(GeoLine geoLine)
        {
            // Draws a finished line on the active map's tracking layer under the key "ResultLine";
            // nothing happens when the active form is not a map.
            try
            {
                if (Application.ActiveForm != null && Application.ActiveForm is IFormMap)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    // Writes the same saved-state fields that point picking uses, then restores
                    // them a few steps later.
                    m_preFormMapTrackMode = formMap.MapControl.TrackMode; // 记录地图窗口之前的状态
                    m_preFormMapAction = formMap.MapControl.Action;
                    GeoStyle style = new GeoStyle
                    {
                        LineColor = Color.FromArgb(153, 217, 234), // 淡蓝
                        LineWidth = 1
                    };
                    geoLine.Style = style;
                    // Track mode is switched on only while the geometry is added, then the earlier
                    // mode and action are put back.
                    formMap.MapControl.TrackMode = TrackMode.Track;
                    formMap.MapControl.Map.TrackingLayer.Add(geoLine, "ResultLine");
                    formMap.MapControl.TrackMode = m_preFormMapTrackMode; // 还原之前的工作状态
                    formMap.MapControl.Action = m_preFormMapAction;
                    formMap.MapControl.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查点是否被选中.
        /// </summary>
        private bool IsPointHitTest(GeoRegion geoRegion, Point2D point)
        {
            // Tests the point against the region with zero tolerance; an exception is logged and
            // counts as a miss.
            bool isPointHit = false;
            try
            {
                isPointHit = geoRegion.HitTest(point, 0);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isPointHit;
        }

        /// <summary>
        /// Creates a line dataset under the given name in the datasource and writes the one
        /// geometry into it; returns null if creating or writing throws.
        /// </summary>
        private DatasetVector SaveLintToDataset(Datasource datasource, string datasetName, Geometry geometry)
        {
            DatasetVector newDataset = null;
            try
            {
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.Line);
                Dataset newGeoLine = datasource.Datasets.Create(datasetVectorInfo);

                // An updatable dynamic cursor is needed to add a record; the using block disposes
                // it once the batch is written.
                using (Recordset recordset = (newGeoLine as DatasetVector).GetRecordset(true, CursorType.Dynamic))
                {
                    // A batch of one: Begin, a single AddNew, then Update commits it.
                    recordset.Batch.Begin();
                    recordset.AddNew(geometry);
                    recordset.Batch.Update();
                }
                newDataset = newGeoLine as DatasetVector;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return newDataset;
        }

        private void _FormRegionToCenterLine_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Converting the selection locks the source combos, because the source then comes from the
        /// map, and enables the point group; CheckButtonEnabled then rechecks OK, since this
        /// checkbox changes which source counts.
        /// </summary>
        private void m_checkBoxConvertSelectRegions_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_comboBoxSrcDatasource.Enabled = !m_checkBoxConvertSelectRegions.Checked;
                m_comboBoxSrcDataset.Enabled = !m_checkBoxConvertSelectRegions.Checked;
                m_groupBoxContvertToOneRecordset.Enabled = m_checkBoxConvertSelectRegions.Checked;
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The value-changed handlers are empty; coordinates are read when the boxes lose focus.
        /// </summary>
        private void m_textBoxEndY_ValueChanged(object sender, EventArgs e)
        {
        }

        private void m_textBoxStartY_ValueChanged(object sender, EventArgs e)
        {
        }

        private void m_textBoxEndX_ValueChanged(object sender, EventArgs e)
        {
        }

        private void m_textBoxStartX_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads both end boxes into one point each time either box loses focus; for example with
        /// End X 10 and End Y 5 the point is (10, 5).
        /// </summary>
        private void m_textBoxEndPoint_LostFocus(object sender, EventArgs e)
        {
            try
            {
                Point2D endPoint = new Point2D(m_textBoxEndX.Value, m_textBoxEndY.Value);
                // The region check runs only when the point differs from the stored one, so
                // leaving a box without changing it prints no warning.
                if (!endPoint.Equals(m_endPoint))
                {
                    // A point outside the merged selected regions is reported but still accepted;
                    // with no selection ToRecordset throws, the catch logs it, and the stored
                    // point is not updated.
                    if (!IsPointHitTest(GetGeoRegion(m_selection.ToRecordset()), endPoint))
                    {
                        Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_Message_PointNotInRegion, DataProcessResources.String_Message_EndPoint));
                    }
                }
                m_endPoint = endPoint;
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirror of the end-point handler for the start boxes, with the same warning and
        /// acceptance rules.
        /// </summary>
        private void m_textBoxStartPoint_LostFocus(object sender, EventArgs e)
        {
            try
            {
                Point2D startPoint = new Point2D(m_textBoxStartX.Value, m_textBoxStartY.Value);
                if (!startPoint.Equals(m_startPoint))
                {
                    if (!IsPointHitTest(GetGeoRegion(m_selection.ToRecordset()), startPoint))
                    {
                        Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_Message_PointNotInRegion, DataProcessResources.String_Message_StartPoint));
                    }
                }
                m_startPoint = startPoint;
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The dataset list is rebuilt for the newly chosen datasource, and OK is rechecked because
        /// the selected dataset may have changed or become null.
        /// </summary>
        private void m_comboBoxSrcDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_comboBoxSrcDataset.Datasource = m_comboBoxSrcDatasource.SelectedDatasource;
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Starts point picking on the map window that is currently active; if that is not a map,
        /// form is null, the exception is caught, and nothing changes.
        /// </summary>
        private void m_buttonWithTipSelectStartPointAndEndPoint_Click(object sender, EventArgs e)
        {
            try
            {
                Form form = Application.ActiveForm as Form;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // 注册窗立的关闭事件
                form.FormClosed += form_FormClosed;
                // The current tool is saved before switching to point creation, so
                // UnregistMapConrolEvent can restore it.
                m_preFormMapTrackMode = formMap.MapControl.TrackMode;
                m_preFormMapAction = formMap.MapControl.Action;
                formMap.MapControl.TrackMode = TrackMode.Track;
                formMap.MapControl.Action = SuperMap.UI.Action.CreatePoint;
                // Old start and end markers are removed, so the next clicks place new ones;
                // MouseClick decides which point to place by checking whether each tag is still
                // missing.
                formMap.MapControl.Map.TrackingLayer.Remove(GetPointIndex(m_startPointTag));
                formMap.MapControl.Map.TrackingLayer.Remove(GetPointIndex(m_endPointTag));
                // 注册MapControl上的鼠标点击的事件

                if (formMap != null && !m_isRegistMapControlEvent)
                {
                    formMap.MapControl.MouseClick += MapControl_MouseClick;
                    m_isRegistMapControlEvent = true;
                }
                // 注册成功，则在当前窗口的父窗口(地图窗口)上提示用户根据提示鼠标左键点起始点和终止点

                Hide();

                m_userTips = new UserTipsControl(formMap.MapControl);
                m_userTips.Text = DataProcessResources.String_ToolTip_SelectStartPoint;
                m_userTips.Show();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The progress form runs DoWork and returns its result; Generalization_Stepped
                // reports progress to it and checks it for cancellation.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DatasetVector>(Text, true);
                DatasetVector dataset = m_progressForm.DoWork(DoWork);
                if (dataset != null)
                {
                    // The workspace tree is refreshed for the datasource in the source combo box.
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxSrcDatasource.SelectedDatasource);
                    if (m_checkBoxShowInMap.Checked)
                    {
                        ShowResultInMap(dataset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs even after an exception: marks the dialog as finished for form_FormClosed
                // and sets DialogResult, which ends a ShowDialog call.
                m_isFromClose = true;
                DialogResult = DialogResult.OK;
            }
        }

        private void _FormRegionToCenterLine_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_isFromClose = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs on each analysis step while DoWork is subscribed: forwards message, percent and
        /// remaining time, and sets Cancel when the user cancelled or no progress form exists.
        /// </summary>
        private void Generalization_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(Text, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Handles clicks while point picking is active: the first left click places the start
        /// point, the second places the end point and ends picking, and a right click ends picking
        /// without placing anything.
        /// </summary>
        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // 左键点起始点，右键点终止点
                if (e.Button == MouseButtons.Left)
                {
                    GeoCompound geoCompound = new GeoCompound();
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    // Screen pixels are converted to map coordinates, so the stored points and the
                    // hit test use map units.
                    Point2D point = formMap.MapControl.Map.PixelToMap(e.Location);
                    GeoPoint geoPoint = new GeoPoint(point.X, point.Y);
                    // The merged region is rebuilt from the selection on every left click and used
                    // for the inside-region warning.
                    GeoRegion geoRegion = GetGeoRegion(m_selection.ToRecordset());
                    // No start marker on the tracking layer means this click is the start point;
                    // otherwise, with no end marker, it is the end point.
                    if (GetPointIndex(m_startPointTag) == -1)
                    {
                        GeoStyle style = new GeoStyle
                        {
                            FillForeColor = Color.Green,
                            LineColor = Color.Green,
                            MarkerSize = new Size2D(5, 5)
                        };
                        geoPoint.Style = style;
                        TextPart textPart = new TextPart
                        {
                            AnchorPoint = point,
                            Text = DataProcessResources.String_Message_StartPoint,
                        };
                        GeoText geoText = new GeoText(textPart);
                        geoCompound.AddPart(geoPoint);
                        geoCompound.AddPart(geoText);
                        // The green marker and its label are stored as one compound under the
                        // start tag, so GetPointIndex finds it from the next click on.
                        formMap.MapControl.Map.TrackingLayer.Add(geoCompound, m_startPointTag);
                        formMap.MapControl.Map.Refresh();
                        // The point is stored even when it lies outside the region; only a warning
                        // is written.
                        m_startPoint = point;
                        m_userTips.Text = DataProcessResources.String_ToolTip_SelectEndPoint;
                        if (!IsPointHitTest(geoRegion, m_startPoint))
                        {
                            Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_Message_PointNotInRegion, DataProcessResources.String_Message_StartPoint));
                        }
                    }
                    else if (GetPointIndex(m_endPointTag) == -1)
                    {
                        GeoStyle style = new GeoStyle
                        {
                            FillForeColor = Color.Red,
                            LineColor = Color.Red,
                            MarkerSize = new Size2D(5, 5)
                        };
                        geoPoint.Style = style;
                        TextPart textPart = new TextPart
                        {
                            AnchorPoint = point,
                            Text = DataProcessResources.String_Message_EndPoint
                        };
                        GeoText geoText = new GeoText(textPart);
                        geoCompound.AddPart(geoPoint);
                        geoCompound.AddPart(geoText);
                        formMap.MapControl.Map.TrackingLayer.Add(geoCompound, m_endPointTag);
                        formMap.MapControl.Map.Refresh();
                        m_endPoint = point;
                        // Hides the hint because no further clicks are expected.
                        m_userTips.Close();
                        if (!IsPointHitTest(geoRegion, m_endPoint))
                        {
                            Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_Message_PointNotInRegion, DataProcessResources.String_Message_EndPoint));
                        }
                        // 完成这一步的话,说明已经用户选择完了终止点,那么就取消注册MapControl的事件
                        UnregistMapConrolEvent();
                        ShowDialog();
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Cancels picking: the map state is restored and the dialog reappears with the
                    // points that were stored before.
                    UnregistMapConrolEvent();
                    ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs when the watched map window closes during picking: closes the hint and disables the
        /// start/end checkbox, since the map no longer exists.
        /// </summary>
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_userTips != null)
                {
                    m_userTips.Close();
                    m_checkBoxSelectStartAndEndPoint.Enabled = false;
                    // The dialog is reopened only if it had not already been closed or confirmed.
                    if (!m_isFromClose)
                    {
                        ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Turning start/end mode on or off enables or disables the pick button and all four
        /// coordinate boxes, then rechecks OK, because start/end mode with an empty point blocks
        /// it.
        /// </summary>
        private void m_checkBoxSelectStartAndEndPoint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_buttonWithTipSelectStartPointAndEndPoint.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                m_textBoxStartX.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                m_textBoxStartY.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                m_textBoxEndX.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                m_textBoxEndY.Enabled = m_checkBoxSelectStartAndEndPoint.Checked;
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 事件处理
    }
}
