/*
 * Drives a skyline analysis panel: it shows the viewer settings of one SkylineInstance (view mode,
 * position, direction, pitch, colour and quality) in controls, and it keeps a grid of limit bodies
 * (3D regions) that are added to the instance's Skyline. The AnalystInstances setter picks the
 * instance. UpdateData then copies the instance state into the controls while m_isFocus is false,
 * so the change handlers, which push single values back to the instance, ignore those programmatic
 * changes. Limit bodies come from a dataset, from scene layers or from a right-click-ended scene
 * selection. In a Globe scene, projected geometry is inverse-projected to longitude/latitude
 * before AddLimitBody. m_isEdit stops the grid's selection handler from swapping the building and
 * selected-building styles during bulk row changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.UI;

#pragma warning disable 618

namespace SuperMap.Desktop
{
    //天际线视图模式分析
    internal class SkylineAnalystControl : RealspaceSpatialAnalystControl
    {
        /// <summary>
        /// The skyline instance this panel edits, taken from the first entry of AnalystInstances;
        /// nearly every handler dereferences it, so the setter must run before the user can act on
        /// the panel.
        /// </summary>
        SkylineInstance m_instance;
        bool m_isFocus;              //指示界面数据是否已加载完成，可以响应控件事件
        UserTipsControl m_userTipsControl;      //用户提示控件
        /// <summary>
        /// While true, m_dataGridViewBuildPlanning_SelectionChanged only refreshes the tool buttons
        /// and skips restyling limit bodies, so bulk row additions, clears and deletions do not
        /// restyle each body.
        /// </summary>
        bool m_isEdit;  //指示是否处于列表编辑状态
        /// <summary>
        /// Scene action saved when circle selection starts; RegistSelectObjectEvent(false) puts it
        /// back.
        /// </summary>
        Action3D m_preAction;

        /// <summary>
        /// Controls are built first, then the quality items are added, so the later SelectedIndex
        /// call has items to select; m_isFocus is still false, so guarded change handlers do not
        /// reach the not-yet-assigned m_instance.
        /// </summary>
        public SkylineAnalystControl()
        {
            InitializeComponent();
            InitializeQuality();
            InitializeResources();
            m_labelBuildPlanning.Enabled = false;
            m_groupBoxBuildPlanning.Visible = false;
            m_colorButton.Color = Color.Red;
            // Index 1 is the Medium item added by InitializeQuality.
            m_comboBoxQuality.SelectedIndex = 1;
            // Checking this radio button raises its CheckedChanged, which enables the mouse
            // pick-up button only for the custom-point mode, so the button starts disabled.
            m_radioButtonFirstPersonCamera.Checked = true;
            // The grid is empty here, so select all, inverse, export and delete all start
            // disabled.
            CheckToolButtonEnabled();
        }

        /// <summary>
        /// The getter is the base list; the setter also records the first element as the skyline
        /// instance.
        /// </summary>
        public override List<RealspaceAnalystInstance> AnalystInstances
        {
            get
            {
                return base.AnalystInstances;
            }
            set
            {
                // The list must be non-empty and its first element a SkylineInstance; otherwise
                // the next line dereferences null.
                m_instance = value[0] as SkylineInstance;
                // The build planning section is made available only when the instance reports
                // IsBuild.
                BuildPlanningEnabled = m_instance.IsBuild;
                base.AnalystInstances = value;
            }
        }

        //设置建筑规划界面是否可用
        public bool BuildPlanningEnabled
        {
            // False hides and disables the section, empties the grid and resets the label to its
            // expand text. True only enables the section and its label; whether the section is
            // shown is left to the label click toggle.
            set
            {
                if (!value)
                {
                    m_groupBoxBuildPlanning.Enabled = false;
                    m_groupBoxBuildPlanning.Visible = false;
                    // The rows are cleared with m_isEdit raised so the selection changes caused by
                    // the clear do not restyle limit bodies.
                    m_isEdit = true;
                    m_dataGridViewBuildPlanning.Rows.Clear();
                    m_isEdit = false;
                    m_labelBuildPlanning.Enabled = false;
                    m_labelBuildPlanning.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_LinkLabel_BuildPlanningExpend;
                }
                else
                {
                    m_groupBoxBuildPlanning.Enabled = true;
                    m_labelBuildPlanning.Enabled = true;
                }
            }
        }

        //从图层中添加
        //点击添加->从图层中添加
        private void AddLimitBodyFromLayer()
        {
            try
            {
                // The dialog lists the layers of the instance's scene; each chosen layer's dataset
                // is cast to DatasetVector and imported. Unlike ImportDataset, no coordinate
                // system check is made here, so ImportGeoRegion3D alone decides whether to
                // reproject.
                FormSelectLayers formSelectLayers = new FormSelectLayers(m_instance.SceneControl.Scene);
                if (formSelectLayers.ShowDialog() == DialogResult.OK)
                {
                    // All datasets are collected before any import starts.
                    List<DatasetVector> listDataset = new List<DatasetVector>();
                    for (int i = 0; i < formSelectLayers.Layers.Count; i++)
                    {
                        DatasetVector dataset = formSelectLayers.Layers[i].Dataset as DatasetVector;
                        listDataset.Add(dataset);
                    }
                    foreach (DatasetVector dataset in listDataset)
                    {
                        ImportGeoRegion3D(dataset);
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //通过选中Region产生新对象
        public void AddLimitBodyFromSelectObject()
        {
            try
            {
                // Puts the scene into circle selection and hooks SceneControl_MouseUp; the regions
                // are imported only on the next single right-click in the scene.
                RegistSelectObjectEvent(true);
                m_instance.SceneControl.Action = Action3D.SelectByCircle;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies localized texts, images and tooltips to the controls, and sets the closed
        /// numeric ranges for direction and pitch.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                m_groupBoxParamSetting.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ParamSetting;
                m_radioButtonFirstPersonCamera.Text = SpatialAnalystResources.String_SkylineAnalyst_ViewMode_FirstPersonCamera;
                m_radioButtonCustomPoint3D.Text = SpatialAnalystResources.String_SkylineAnalyst_ViewMode_CustomPoint3D;
                m_labelColor.Text = SpatialAnalystResources.String_SkylineAnalyst_Label_Color;
                m_labelQuality.Text = SpatialAnalystResources.String_SkylineAnalyst_Label_Quality;
                m_labelViewMode.Text = SpatialAnalystResources.String_SkylineAnalyst_Label_ViewMode;
                m_checkBoxShowViewerPosition.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Checkbox_ShowViewerPosition;
                m_groupBoxViewerPoint.Text = SpatialAnalystResources.String_SkylineAnalyst_Groupbox_ViewPosition;
                //用文字展示对指针方位值的输入要求
                m_labelDirecton.Text = SpatialAnalystResources.String_SkylineAnalyst_Label_Direction;
                // The error provider works as a permanent help marker: a non-blinking help icon to
                // the right of the direction label, with the input rule as its tooltip text.
                m_errorProviderDirInfo.SetIconAlignment(m_labelDirecton, ErrorIconAlignment.MiddleRight);
                m_errorProviderDirInfo.Icon = SuperMap.Desktop.UI.Properties.ControlsResources.Icon_Help;
                m_errorProviderDirInfo.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                m_errorProviderDirInfo.SetError(m_labelDirecton, SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_DirInfo);
                m_labelPitch.Text = SpatialAnalystResources.String_SkylineAnalyst_Label_Pitch;
                m_buttonMousePickup.Image = SpatialAnalystResources.Image_QueryValueByMouse;
                m_labelBuildPlanning.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_LinkLabel_BuildPlanningExpend;
                m_groupBoxBuildPlanning.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_GroupBox_BuildManager;
                m_toolStripDropDownButtonAdd.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_AddItem_16;
                m_toolStripButtonDelete.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete_16;
                m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll_16;
                m_toolStripButtonSelectInverse.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse_16;
                m_toolStripButtonExport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Export_16;
                m_toolStripDropDownButtonAdd.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_AddBuild;
                m_toolStripMenuItemSelectObject.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_SelectObject;
                m_toolStripMenuItemFromLayer.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_SelectLayer;
                m_toolStripMenuItemFromDataset.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_SelectDataset;
                m_toolStripButtonSelectAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                m_toolStripButtonSelectInverse.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                m_toolStripButtonExport.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_ExportModel;
                m_columnIndex.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
                m_columnArea.HeaderText = SpatialAnalystResources.String_SkylineAnalyst_ColumnHeader_Area;
                m_columnPerimeter.HeaderText = SpatialAnalystResources.String_SkylineAnalyst_ColumnHeader_Primeter;
                // Direction accepts the closed range [0, 360] and pitch the closed range [-90,
                // 90]; their change handlers forward a value only while the box reports NoError.
                m_textBoxDirection.MinValue = 0;
                m_textBoxDirection.MaxValue = 360;
                m_textBoxDirection.RangeType = RangeType.ClosedRange;
                m_textBoxPitch.MinValue = -90;
                m_textBoxPitch.MaxValue = 90;
                m_textBoxPitch.RangeType = RangeType.ClosedRange;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //初始化视图质量参数
        private void InitializeQuality()
        {
            try
            {
                m_comboBoxQuality.Items.Clear();
                m_comboBoxQuality.Items.Add(new ComboBoxItem() 
                {
                    Data = AnalysisQuality.Low,
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_Low
                });

                m_comboBoxQuality.Items.Add(new ComboBoxItem()
                {
                    Data = AnalysisQuality.Medium,
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_Medium
                });
                
                m_comboBoxQuality.Items.Add(new ComboBoxItem()
                {
                    Data = AnalysisQuality.High,
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_High
                });


                // Starts on Medium.
                m_comboBoxQuality.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeDisplayStyle()
        {
            try
            {
                // The display style combo box and its label are hidden by the designer settings.
                m_comboBoxDisplayStyle.Items.Clear();
                m_comboBoxDisplayStyle.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 点击添加->数据集
        /// </summary>
        private void ImportDataset()
        {
            // The browser offers only Region3D datasets. For each chosen dataset, a coordinate
            // system that cannot match the scene type is reported with the dataset name and
            // skipped, and the loop moves on to the next dataset.
            try
            {
                FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
                formDatasetBrowse.DatasetTypes = new DatasetType[] { DatasetType.Region3D };
                if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
                {
                    foreach (Dataset dataset in formDatasetBrowse.ListDatasets)
                    {
                        SceneType sceneType = m_instance.SceneControl.Scene.Type;
                        // For example, an EarthLongitudeLatitude dataset in a non-Globe scene is
                        // skipped, and so is a NonEarth dataset in a Globe scene; a projected
                        // dataset in a Globe scene passes and is reprojected by ImportGeoRegion3D.
                        if ((dataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude && sceneType != SceneType.Globe) || (dataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth && sceneType == SceneType.Globe))
                        {
                            Application.ActiveApplication.Output.Output(String.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_ImportLimitBodyFailed, dataset.Name));
                            continue;
                        }
                        ImportGeoRegion3D(dataset as DatasetVector);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inverse-projects a region from prjCoordSys into geographic coordinates and keeps each
        /// vertex's Z. X/Y go into one Point2Ds per part and all Z values go into one flat list;
        /// after conversion the Z values are paired back by a running index. For example, parts of
        /// 4 and 3 points use Z indices 0–3 and then 4–6. On an exception the error is logged and
        /// the region is returned with only the parts added so far.
        /// </summary>
        private GeoRegion3D TranslateGeoRegion3D(GeoRegion3D srcGeoRegion3D, PrjCoordSys prjCoordSys)
        {
            GeoRegion3D geoRegion3D = new GeoRegion3D();
            try
            {
                // Z values of all parts, in vertex order.
                List<double> zValues = new List<double>();
                List<Point2Ds> srcPoint2Ds = new List<Point2Ds>();// Point3Ds 转 Point2Ds
                int i;
                Point2Ds point2Ds;
                for (i = 0; i < srcGeoRegion3D.PartCount; i++)
                {
                    point2Ds = new Point2Ds();
                    for (int j = 0; j < srcGeoRegion3D[i].Count; j++)
                    {
                        point2Ds.Add(new Point2D(srcGeoRegion3D[i][j].X, srcGeoRegion3D[i][j].Y));
                        zValues.Add(srcGeoRegion3D[i][j].Z);
                    }
                    srcPoint2Ds.Add(point2Ds);
                }
                // This counter continues across parts, so it must advance exactly once per vertex
                // in the same order as the first loop.
                int index = 0;
                for (i = 0; i < srcPoint2Ds.Count; i++)
                {
                    // The conversion is applied to this part's points, and the converted X/Y are
                    // read back from the same collection below.
                    CoordSysTranslator.Inverse(srcPoint2Ds[i], prjCoordSys);
                    Point3Ds dstPoint3Ds = new Point3Ds();
                    for (int j = 0; j < srcPoint2Ds[i].Count; j++)
                    {
                        dstPoint3Ds.Add(new Point3D(srcPoint2Ds[i][j].X, srcPoint2Ds[i][j].Y, zValues[index]));
                        index++;
                    }
                    geoRegion3D.AddPart(dstPoint3Ds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return geoRegion3D;
        }

        /// <summary>
        /// Adds every record of the dataset as a limit body. Each geometry, reprojected when
        /// needed, gets BuildingStyle and goes to Skyline.AddLimitBody. A grid row then gets its
        /// 1-based number, area and perimeter at 4 decimals, the import mode as the row Tag, and
        /// the index returned by AddLimitBody as the index cell Tag. m_isEdit stays raised for the
        /// whole import, and the recordset is released in the finally block.
        /// </summary>
        private void ImportGeoRegion3D(DatasetVector datasetVector)
        {
            m_isEdit = true;
            bool isTranslate = false;
            // Reprojection is used only in a Globe scene and only for a dataset with a real
            // projection: neither longitude/latitude nor non-earth, with a Projection present.
            if (m_instance.SceneControl.Scene.Type == SceneType.Globe && datasetVector.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && datasetVector.PrjCoordSys.Type != PrjCoordSysType.NonEarth && datasetVector.PrjCoordSys.Projection != null)
            {
                isTranslate = true;
            }
            Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static);
            try
            {
                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    GeoRegion3D geoRegion3D = recordset.GetGeometry() as GeoRegion3D;
                    GeoRegion3D GeoregionTemp = null;
                    if (isTranslate)
                    {
                        GeoregionTemp = TranslateGeoRegion3D(geoRegion3D, datasetVector.PrjCoordSys);
                    }
                    else
                    {
                        // Without reprojection, a new GeoRegion3D built from the record geometry
                        // is handed to the skyline, and the record geometry is released at the end
                        // of this iteration.
                        GeoregionTemp = new GeoRegion3D(geoRegion3D);
                    }
                    GeoregionTemp.Style3D = m_instance.BuildingStyle;
                    int index = m_instance.Skyline.AddLimitBody(GeoregionTemp);
                    int dataGridViewIndex = m_dataGridViewBuildPlanning.Rows.Add();
                    // The row number is the grid index plus one, so the first row shows 1.
                    m_dataGridViewBuildPlanning[m_columnIndex.Index, dataGridViewIndex].Value = dataGridViewIndex + 1;
                    (m_dataGridViewBuildPlanning[m_columnArea.Index, dataGridViewIndex] as DataGridViewNumbricTextBoxCell).Value = geoRegion3D.Area;
                    (m_dataGridViewBuildPlanning[m_columnArea.Index, dataGridViewIndex] as DataGridViewNumbricTextBoxCell).DecimalDigits = 4;
                    (m_dataGridViewBuildPlanning[m_columnPerimeter.Index, dataGridViewIndex] as DataGridViewNumbricTextBoxCell).Value = geoRegion3D.Perimeter;
                    (m_dataGridViewBuildPlanning[m_columnPerimeter.Index, dataGridViewIndex] as DataGridViewNumbricTextBoxCell).DecimalDigits = 4;

                    // The row Tag records how the body was added, and the index cell Tag stores
                    // the index returned by AddLimitBody. Area and perimeter above come from the
                    // record geometry as stored, not from the reprojected region.
                    m_dataGridViewBuildPlanning.Rows[dataGridViewIndex].Tag = AddLimitBodyMode.ImportByDataset;
                    m_dataGridViewBuildPlanning[m_columnIndex.Index, dataGridViewIndex].Tag = index;
                    // The record's geometry is released each iteration, before the cursor moves
                    // on.
                    CommonToolkit.ReleaseGeometry(ref geoRegion3D);
                    recordset.MoveNext();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
                m_isEdit = false;
            }
        }

        //检查工具栏按钮是否可用
        private void CheckToolButtonEnabled()
        {
            try
            {
                m_toolStripButtonSelectAll.Enabled = m_dataGridViewBuildPlanning.RowCount > 0;
                m_toolStripButtonSelectInverse.Enabled = m_dataGridViewBuildPlanning.RowCount > 0;
                m_toolStripButtonDelete.Enabled = m_dataGridViewBuildPlanning.SelectedRows.Count > 0;
                m_toolStripButtonExport.Enabled = m_dataGridViewBuildPlanning.RowCount > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs each time the Add drop-down is clicked. All three items are disabled first; one
        /// Layer3DDataset on a Region3D dataset in the scene enables all three. Otherwise only the
        /// dataset item can be enabled, by any Region3D dataset in any workspace datasource. For
        /// example, with no such layer but one Region3D dataset in a datasource, only FromDataset
        /// is enabled.
        /// </summary>
        private void CheckToolStripMenuEnabled()
        {
            try
            {
                m_toolStripMenuItemSelectObject.Enabled = false;
                m_toolStripMenuItemFromDataset.Enabled = false;
                m_toolStripMenuItemFromLayer.Enabled = false;

                foreach (Layer3D layer in m_instance.SceneControl.Scene.Layers)
                {
                    if (layer is SuperMap.Realspace.Layer3DDataset && (layer as SuperMap.Realspace.Layer3DDataset).Dataset.Type == SuperMap.Data.DatasetType.Region3D)
                    {
                        m_toolStripMenuItemSelectObject.Enabled = true;
                        m_toolStripMenuItemFromLayer.Enabled = true;
                        m_toolStripMenuItemFromDataset.Enabled = true;
                        break;
                    }
                }
                if (!m_toolStripMenuItemFromDataset.Enabled)
                {
                    foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                    {
                        foreach (Dataset dataset in datasource.Datasets)
                        {
                            if (dataset.Type == SuperMap.Data.DatasetType.Region3D)
                            {
                                m_toolStripMenuItemFromDataset.Enabled = true;
                                // Stops scanning this datasource once a match is found; the check
                                // below then stops the outer loop.
                                break;
                            }
                        }
                        if (m_toolStripMenuItemFromDataset.Enabled)
                        {
                            break;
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
        /// 根据天际线中已有的限高体填充列表
        /// </summary>
        /// <param name="skyline"></param>
        private void FillDataGridView(Skyline skyline)
        {
            try
            {
                m_isEdit = true;
                m_dataGridViewBuildPlanning.Rows.Clear();
                int i = 0;
                int count = skyline.GetLimitBodyCount();
                int index = 0;
                while (i < count)
                {
                    GeoRegion3D limitRegion = skyline.GetLimitRegion(index);
                    if (limitRegion != null)
                    {
                        int dataGridViewIndex = m_dataGridViewBuildPlanning.Rows.Add();
                        m_dataGridViewBuildPlanning[m_columnIndex.Index, dataGridViewIndex].Value = dataGridViewIndex + 1;
                        m_dataGridViewBuildPlanning[m_columnArea.Index, dataGridViewIndex].Value = limitRegion.Area;
                        m_dataGridViewBuildPlanning[m_columnPerimeter.Index, dataGridViewIndex].Value = limitRegion.Perimeter;
                        m_dataGridViewBuildPlanning[m_columnIndex.Index, dataGridViewIndex].Tag = index;
                        i++;
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isEdit = false;
            }
        }

        #region 控件事件处理

        /// <summary>
        /// 鼠标在建筑规划标签上移动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_labelBuildPlanning_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows a hand cursor so the label reads as clickable.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
        }

        //使用鼠标拾取观察点位置
        private void m_buttonMousePickup_Click(object sender, EventArgs e)
        {
            try
            {
                // The instance itself carries out the picking of the viewer position from the
                // scene.
                m_instance.MousePickUpViewrPosition();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //视点类型发生变化
        private void m_radioButtonFirstPersonCamera_CheckedChanged(object sender, EventArgs e)
        {
            // Only the first-person radio button has this handler wired. It fires both when that
            // button is checked and when it is unchecked, so it covers both modes. The mode is
            // pushed only while m_isFocus is true, but the pick-up button state is updated every
            // time, including during UpdateData.
            try
            {
                if (m_isFocus)
                {
                    if (m_radioButtonFirstPersonCamera.Checked)
                    {
                        m_instance.ViewMode = ViewMode.FirstPersonCamera;
                    }
                    else
                    {
                        m_instance.ViewMode = ViewMode.CustomPoint3D;
                    }
                }
                m_buttonMousePickup.Enabled = m_radioButtonCustomPoint3D.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //显示观察点
        private void m_checkBoxShowViewerPosition_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler has no m_isFocus guard, so when UpdateData sets the check box, the
                // instance's own value is written back to it.
                m_instance.IsViewerPositionVisible = m_checkBoxShowViewerPosition.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 视图质量参数发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Data holds the AnalysisQuality stored by InitializeQuality, so the cast
                    // reads back that enum.
                    m_instance.Skyline.Quality = (AnalysisQuality)(m_comboBoxQuality.SelectedItem as ComboBoxItem).Data;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDisplayStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Data is cast to the skyline's DisplayMode; this runs only while m_isFocus is
                    // true.
                    this.m_instance.Skyline.DisplayStyle = (Realspace.SpatialAnalyst.Skyline.DisplayMode)(m_comboBoxDisplayStyle.SelectedItem as ComboBoxItem).Data;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //视点X值发生改变
        private void m_textBoxX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only values the box accepts (NoError) are forwarded. A new point is built from
                // the current position with only X replaced.
                if (m_isFocus && m_textBoxX.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    SuperMap.Data.Point3D point3D = m_instance.ViewrPosition;
                    m_instance.ViewrPosition = new Point3D(m_textBoxX.Value, point3D.Y, point3D.Z);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //视点Y值发生改变
        private void m_textBoxY_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as the X handler: Y is replaced and X and Z are kept. In a Globe scene,
                // UpdateData limits Y to [-90, 90].
                if (m_isFocus && m_textBoxY.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    SuperMap.Data.Point3D point3D = m_instance.ViewrPosition;
                    m_instance.ViewrPosition = new Point3D(point3D.X, m_textBoxY.Value, point3D.Z);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //视点Z值发生改变
        private void m_textBoxZ_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // No error-type check is made for Z, and no range is set on its box, so every
                // value change is applied while m_isFocus is true.
                if (m_isFocus)
                {
                    SuperMap.Data.Point3D point3D = m_instance.ViewrPosition;
                    m_instance.ViewrPosition = new Point3D(point3D.X, point3D.Y, m_textBoxZ.Value);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //方向值发生改变
        private void m_textBoxDirection_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxDirection.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    // Forwarded only when inside the [0, 360] range set in InitializeResources.
                    m_instance.Direction = this.m_textBoxDirection.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //俯仰角发生改变
        private void m_textBoxPitch_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxPitch.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    // Forwarded only when inside the [-90, 90] range set in InitializeResources.
                    m_instance.Pitch = this.m_textBoxPitch.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //当前颜色发生改变时
        private void m_colorButton_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // The skyline colour follows the colour button only after UpdateData has
                    // finished loading.
                    m_instance.Skyline.Color = m_colorButton.Color;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //点击建筑规划标签，展开或收起建筑规划界面
        private void m_labelBuildPlanning_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips the visibility of the section and switches the label between
                // its collapse and expand texts.
                m_groupBoxBuildPlanning.Visible = !m_groupBoxBuildPlanning.Visible;
                if (m_groupBoxBuildPlanning.Visible)
                {
                    m_labelBuildPlanning.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_LinkLabel_BuildPlanningScroll;
                }
                else
                {
                    m_labelBuildPlanning.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_LinkLabel_BuildPlanningExpend;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        //参数为true时注册选择对象事件
        private void RegistSelectObjectEvent(bool isRegist)
        {
            // Must be called in pairs. True saves the current action, switches to circle selection
            // in Track mode with a custom arrow cursor, hooks MouseUp and shows a tips control if
            // none exists. False reverses each of these steps and disposes the tips control.
            // SceneControl_MouseUp makes the false call in its finally block.
            try
            {
                if (isRegist)
                {
                    m_preAction = m_instance.SceneControl.Action;
                    m_instance.SceneControl.Action = Action3D.SelectByCircle;
                    m_instance.SceneControl.Cursor = Cursors.Arrow;
                    m_instance.SceneControl.TrackMode = TrackMode3D.Track;
                    m_instance.SceneControl.IsCursorCustomized = true;
                    m_instance.SceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
                    // Only one tips control exists at a time; a second true call leaves the
                    // existing one in place.
                    if (m_userTipsControl == null)
                    {
                        m_userTipsControl = new UserTipsControl(this.m_instance.SceneControl);
                        m_userTipsControl.IsHideWhenTipsOut = false;
                        m_userTipsControl.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_PleaseSelectRegion3D;
                        m_userTipsControl.StartToShow();
                    }
                }
                else
                {
                    // Removing a freshly created delegate works because C# delegates compare equal
                    // on target and method.
                    m_instance.SceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
                    m_instance.SceneControl.Action = m_preAction;
                    m_instance.SceneControl.TrackMode = TrackMode3D.Edit;
                    m_instance.SceneControl.IsCursorCustomized = false;
                    m_instance.SceneControl.Cursor = Cursors.Default;
                    if (m_userTipsControl != null)
                    {
                        m_userTipsControl.Close();
                        m_userTipsControl.Dispose();
                        m_userTipsControl = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //选择对象时，鼠标抬起的事件
        void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a single right-click ends the selection mode; other clicks leave it active.
            // Each Region3D record selected on a dataset layer becomes a limit body with a grid
            // row. Afterwards all rows are renumbered, layer selections are cleared and the scene
            // is refreshed. The finally block always restores the normal mode, even when nothing
            // was selected.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                m_isEdit = true;
                try
                {
                    Selection3D[] selecion3Ds = m_instance.SceneControl.Scene.FindSelection(true);
                    if (selecion3Ds != null && selecion3Ds.Length > 0)
                    {
                        foreach (Selection3D selecion3D in selecion3Ds)
                        {
                            if (selecion3D.Layer is SuperMap.Realspace.Layer3DDataset)
                            {
                                PrjCoordSys prjCoordSys = (selecion3D.Layer as SuperMap.Realspace.Layer3DDataset).Dataset.PrjCoordSys;
                                Recordset recordset = selecion3D.ToRecordset();
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    Geometry geometry = recordset.GetGeometry();
                                    if (geometry is GeoRegion3D)
                                    {
                                        // A new region is built from the record geometry, and in a
                                        // Globe scene with a projected dataset it is replaced by
                                        // its inverse-projected form.
                                        GeoRegion3D geoRegion3D = new GeoRegion3D((geometry as GeoRegion3D));
                                        if (m_instance.SceneControl.Scene.Type == SceneType.Globe && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && prjCoordSys.Type != PrjCoordSysType.NonEarth &&prjCoordSys.Projection!=null)
                                        {
                                            geoRegion3D =TranslateGeoRegion3D(geoRegion3D,prjCoordSys);
                                        }
                                        geoRegion3D.Style3D = m_instance.BuildingStyle;
                                        int limitBodyID = m_instance.Skyline.AddLimitBody(geoRegion3D);
                                        int index = m_dataGridViewBuildPlanning.Rows.Add();
                                        m_dataGridViewBuildPlanning[m_columnIndex.Index, index].Value = index + 1;
                                        // Unlike ImportGeoRegion3D, the area and perimeter here
                                        // are read after any reprojection and are set without
                                        // DecimalDigits.
                                        m_dataGridViewBuildPlanning[m_columnArea.Index, index].Value = geoRegion3D.Area;
                                        m_dataGridViewBuildPlanning[m_columnPerimeter.Index, index].Value = geoRegion3D.Perimeter;
                                        m_dataGridViewBuildPlanning.Rows[index].Tag = AddLimitBodyMode.FromSelection;
                                        m_dataGridViewBuildPlanning[m_columnIndex.Index, index].Tag = limitBodyID;

                                    }
                                    recordset.MoveNext();
                                }
                                CommonToolkit.ReleaseRecordset(ref recordset);  
                            }
                        }
                        // Renumbers every row 1..n, so rows added here continue the list's
                        // numbering.
                        for (int i = 0; i < m_dataGridViewBuildPlanning.Rows.Count; i++)
                        {
                            m_dataGridViewBuildPlanning[m_columnIndex.Index, i].Value = i + 1;
                        }
                        // Clears the selection on every layer so the regions just taken are no
                        // longer highlighted in the scene.
                        foreach (Layer3D layer3D in m_instance.SceneControl.Scene.Layers)
                        {
                            if (layer3D.Selection != null)
                            {
                                layer3D.Selection.Clear();
                            }
                        }
                        this.m_instance.SceneControl.Scene.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                finally
                {
                    RegistSelectObjectEvent(false);
                    
                    m_isEdit = false;
                }
            }
        }

        private void SceneControl_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void m_sceneControl_ObjectSelectChanged(object sender, ObjectSelectChangedEventArgs e)
        {
        }

        /// <summary>
        /// Refreshes which add sources are available just before the drop-down menu is used.
        /// </summary>
        private void m_toolStripDropDownButtonAdd_Click(object sender, EventArgs e)
        {
            CheckToolStripMenuEnabled();
        }

        /// <summary>
        /// The selection, layer and dataset menu items each call their add routine inside a try
        /// block that logs errors.
        /// </summary>
        private void m_toolStripMenuItemSelectObject_Click(object sender, EventArgs e)
        {
            try
            {
                AddLimitBodyFromSelectObject();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemFromLayer_Click(object sender, EventArgs e)
        {
            try
            {
                AddLimitBodyFromLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemFromDataset_Click(object sender, EventArgs e)
        {
            try
            {
                ImportDataset();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void selectObjectButton_Click(object sender, EventArgs e)
        {
            try
            {
                AddLimitBodyFromSelectObject();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void selectDatasetButton_Click(object sender, EventArgs e)
        {
        }

        private void selectLayerButton_Click(object sender, EventArgs e)
        {
        }

        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Gathers one limit model per grid row, fetched by row position. A model still
                // carrying the selected-body fill colour is given BuildingStyle, so exported
                // bodies share the normal style. The list is passed with the scene type to the
                // save-as dialog.
                List<GeoModel> limitModels = new List<GeoModel>();
                GeoModel geoModel;
                foreach (DataGridViewRow row in m_dataGridViewBuildPlanning.Rows)
                {
                    geoModel = m_instance.Skyline.GetLimitModel(row.Index);
                    if (geoModel.Style3D.FillForeColor != m_instance.BuildingStyle.FillForeColor)
                    {
                        geoModel.Style3D = m_instance.BuildingStyle;
                    }
                    limitModels.Add(geoModel);
                }
                _FormLimitBodySaveAsDatasetRegion3D formLimitBodySaveAsDatasetRegion3D = new _FormLimitBodySaveAsDatasetRegion3D(limitModels, m_instance.SceneControl.Scene.Type);
                formLimitBodySaveAsDatasetRegion3D.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting every row raises SelectionChanged, which gives every body the selected
                // style.
                m_dataGridViewBuildPlanning.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Each toggled row raises SelectionChanged, and the bodies are restyled as the
                // changes occur.
                foreach (DataGridViewRow row in m_dataGridViewBuildPlanning.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_isEdit is raised so the SelectionChanged events caused by row removal do not restyle
        /// bodies while the grid and skyline are out of step.
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            m_isEdit = true;
            try
            {
                // All row indices are recorded before any row is removed from the grid, because
                // removing a row shifts the indices of the rows after it.
                List<int> listIndex = new List<int>();
                foreach (DataGridViewRow row in m_dataGridViewBuildPlanning.SelectedRows)
                {
                    listIndex.Add(row.Index);
                }
                foreach (DataGridViewRow row in m_dataGridViewBuildPlanning.SelectedRows)
                {
                    m_dataGridViewBuildPlanning.Rows.Remove(row);
                }
                // Removing from the highest index down keeps the lower pending indices valid. For
                // example, selected rows 3 and 1 sort to [1, 3], so body 3 is removed before body
                // 1.
                listIndex.Sort();
                for (int i = listIndex.Count - 1; i >= 0; i--)
                {
                    m_instance.Skyline.RemoveLimitBody(listIndex[i]);
                }
                // Renumbers the remaining rows 1..n; for example, after deleting 2 of 5 rows the
                // three left show 1, 2 and 3.
                for (int i = 1; i <= m_dataGridViewBuildPlanning.RowCount; i++)
                {
                    m_dataGridViewBuildPlanning[m_columnIndex.Index, i - 1].Value = i;
                }
                // The scene is refreshed so the removed bodies disappear, and the buttons are
                // re-evaluated for the smaller grid.
                m_instance.SceneControl.Scene.Refresh();
                CheckToolButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isEdit = false;
            }
        }

        /// <summary>
        /// DataGridView选中的行发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewBuildPlanning_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Buttons are refreshed on every selection change. The restyling below is skipped
                // while m_isEdit is raised or when the grid is empty.
                CheckToolButtonEnabled();
                if (!m_isEdit && m_dataGridViewBuildPlanning.RowCount > 0)
                {
                    foreach (DataGridViewRow row in m_dataGridViewBuildPlanning.Rows)
                    {
                        int index = row.Index;
                        // A clone of the body at the row's position is inspected and restyled.
                        // SetLimitBody is called only when its fill colour differs from the target
                        // style, and the clone is released each iteration.
                        GeoRegion3D geoRegion3D = (m_instance.Skyline.GetLimitRegion(index)).Clone() as GeoRegion3D;
                        if (row.Selected)
                        {
                            if (geoRegion3D.Style3D.FillForeColor != m_instance.SelectBuildingStyle.FillForeColor)
                            {
                                geoRegion3D.Style3D = m_instance.SelectBuildingStyle;
                                m_instance.Skyline.SetLimitBody(index, geoRegion3D);
                            }
                        }
                        else if (geoRegion3D.Style3D.FillForeColor != m_instance.BuildingStyle.FillForeColor)
                        {
                            geoRegion3D.Style3D = m_instance.BuildingStyle;
                            m_instance.Skyline.SetLimitBody(index, geoRegion3D);
                        }
                        CommonToolkit.ReleaseGeometry(ref geoRegion3D);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewBuildPlanning_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Only a single selected row triggers the zoom; the scene is fitted to that body's
                // bounds and redrawn.
                if (m_dataGridViewBuildPlanning.SelectedRows.Count == 1)
                {
                    GeoRegion3D geoRegion3D = m_instance.Skyline.GetLimitRegion(m_dataGridViewBuildPlanning.SelectedRows[0].Index);
                    m_instance.SceneControl.Scene.EnsureVisible(geoRegion3D.Bounds, 0);
                    m_instance.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //更新数据加载界面数据
        public override void UpdateData()
        {
            try
            {
                m_isFocus = false;
                if (m_instance != null)
                {
                    this.m_radioButtonCustomPoint3D.Checked = (m_instance.ViewMode == ViewMode.CustomPoint3D);
                    this.m_radioButtonFirstPersonCamera.Checked = (m_instance.ViewMode == ViewMode.FirstPersonCamera);
                    m_checkBoxShowViewerPosition.Checked = m_instance.IsViewerPositionVisible;
                    // In a Globe scene X is treated as longitude in [-180, 180] and Y as latitude
                    // in [-90, 90]; other scenes allow the full double range.
                    if (m_instance.SceneControl.Scene.Type == SceneType.Globe)
                    {
                        m_textBoxX.MinValue = -180;
                        m_textBoxX.MaxValue = 180;
                        this.m_textBoxX.RangeType = RangeType.ClosedRange;
                        m_textBoxY.MinValue = -90;
                        m_textBoxY.MaxValue = 90;
                        this.m_textBoxY.RangeType = RangeType.ClosedRange;
                    }
                    else
                    {
                        m_textBoxX.MinValue = double.MinValue;
                        m_textBoxX.MaxValue = double.MaxValue;
                        m_textBoxY.MinValue = double.MinValue;
                        m_textBoxY.MaxValue = double.MaxValue;
                    }
                    if (m_instance.Skyline != null)
                    {
                        m_colorButton.Color = m_instance.Skyline.Color;
                        m_textBoxX.Value = m_instance.Skyline.ViewerPosition.X;
                        m_textBoxY.Value = m_instance.Skyline.ViewerPosition.Y;
                        m_textBoxZ.Value = m_instance.Skyline.ViewerPosition.Z;
                        m_textBoxDirection.Value = m_instance.Skyline.Direction;
                        m_textBoxPitch.Value = m_instance.Skyline.Pitch;
                        // The quality item is matched by its Data value, not by its position.
                        foreach (ComboBoxItem item in m_comboBoxQuality.Items)
                        {
                            if ((AnalysisQuality)item.Data == m_instance.Skyline.Quality)
                            {
                                m_comboBoxQuality.SelectedItem = item;
                                break;
                            }
                        }
                        // The grid is rebuilt only when limit bodies exist; with none, the rows
                        // already in the grid stay as they are.
                        if (m_instance.Skyline.GetLimitBodyCount() > 0)
                        {
                            FillDataGridView(m_instance.Skyline);
                        }
                    }
                    else
                    {
                        // Index 2 is the High item, and the colour defaults to red.
                        m_comboBoxQuality.SelectedIndex = 2;
                        m_colorButton.Color = Color.Red;
                        m_textBoxX.Value = m_instance.SceneControl.Scene.FirstPersonCamera.Longitude;
                        m_textBoxY.Value = m_instance.SceneControl.Scene.FirstPersonCamera.Latitude;
                        m_textBoxZ.Value = m_instance.SceneControl.Scene.FirstPersonCamera.Altitude;
                        // Camera tilt is shifted by 90 to give pitch: a tilt of 90 gives a pitch
                        // of 0, and a tilt of 0 gives -90.
                        m_textBoxPitch.Value = m_instance.SceneControl.Scene.FirstPersonCamera.Tilt - 90;
                        m_textBoxDirection.Value = m_instance.SceneControl.Scene.FirstPersonCamera.Heading;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Change handlers act on user input only from here on.
                m_isFocus = true;
            }
        }
      
        #region 界面内控件的定义

        private System.Windows.Forms.Label m_labelViewMode;
        /// <summary>
        /// Owns the tool strip and the error provider created by InitializeComponent, and is
        /// disposed with this control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal, and before the base
            // class cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkylineAnalystControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxShowViewerPosition = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelDisplayStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDisplayStyle = new SuperMap.Desktop.UI.UIComboBox();
            this.m_panelMousePickup = new System.Windows.Forms.Panel();
            this.m_buttonMousePickup = new SuperMap.Desktop.UI.UIButton();
            this.m_radioButtonCustomPoint3D = new System.Windows.Forms.RadioButton();
            this.m_radioButtonFirstPersonCamera = new System.Windows.Forms.RadioButton();
            this.m_labelViewMode = new System.Windows.Forms.Label();
            this.m_labelQuality = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButton = new SuperMap.Desktop.UI.ColorButton();
            this.m_comboBoxQuality = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelColor = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxViewerPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelPitch = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPitch = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxDirection = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelDirecton = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxZ = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBuildPlanning = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBuildPlanning = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripDropDownButtonAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolStripMenuItemSelectObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemFromLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemFromDataset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridViewBuildPlanning = new System.Windows.Forms.DataGridView();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnArea = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnPerimeter = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.uiComboBox1 = new SuperMap.Desktop.UI.UIComboBox();
            this.m_errorProviderDirInfo = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_groupBoxParamSetting.SuspendLayout();
            this.m_panelMousePickup.SuspendLayout();
            this.m_groupBoxViewerPoint.SuspendLayout();
            this.m_groupBoxBuildPlanning.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewBuildPlanning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDirInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_checkBoxShowViewerPosition);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelDisplayStyle);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxDisplayStyle);
            this.m_groupBoxParamSetting.Controls.Add(this.m_panelMousePickup);
            this.m_groupBoxParamSetting.Controls.Add(this.m_radioButtonCustomPoint3D);
            this.m_groupBoxParamSetting.Controls.Add(this.m_radioButtonFirstPersonCamera);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelViewMode);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelQuality);
            this.m_groupBoxParamSetting.Controls.Add(this.m_colorButton);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxQuality);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelColor);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(260, 145);
            this.m_groupBoxParamSetting.TabIndex = 0;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_checkBoxShowViewerPosition
            // 
            this.m_checkBoxShowViewerPosition.AutoSize = true;
            this.m_checkBoxShowViewerPosition.Location = new System.Drawing.Point(13, 121);
            this.m_checkBoxShowViewerPosition.Name = "m_checkBoxShowViewerPosition";
            this.m_checkBoxShowViewerPosition.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxShowViewerPosition.TabIndex = 8;
            this.m_checkBoxShowViewerPosition.Text = "ShowViewerPosition";
            this.m_checkBoxShowViewerPosition.UseVisualStyleBackColor = true;
            this.m_checkBoxShowViewerPosition.CheckedChanged += new System.EventHandler(this.m_checkBoxShowViewerPosition_CheckedChanged);
            // 
            // m_labelDisplayStyle
            // 
            this.m_labelDisplayStyle.AutoSize = true;
            this.m_labelDisplayStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDisplayStyle.Location = new System.Drawing.Point(11, 150);
            this.m_labelDisplayStyle.Name = "m_labelDisplayStyle";
            this.m_labelDisplayStyle.Size = new System.Drawing.Size(41, 12);
            this.m_labelDisplayStyle.TabIndex = 9;
            this.m_labelDisplayStyle.Text = "Style:";
            this.m_labelDisplayStyle.Visible = false;
            // 
            // m_comboBoxDisplayStyle
            // 
            this.m_comboBoxDisplayStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDisplayStyle.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDisplayStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDisplayStyle.FormattingEnabled = true;
            this.m_comboBoxDisplayStyle.Location = new System.Drawing.Point(103, 147);
            this.m_comboBoxDisplayStyle.Name = "m_comboBoxDisplayStyle";
            this.m_comboBoxDisplayStyle.Size = new System.Drawing.Size(148, 20);
            this.m_comboBoxDisplayStyle.TabIndex = 10;
            this.m_comboBoxDisplayStyle.Visible = false;
            this.m_comboBoxDisplayStyle.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDisplayStyle_SelectedIndexChanged);
            // 
            // m_panelMousePickup
            // 
            this.m_panelMousePickup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelMousePickup.Controls.Add(this.m_buttonMousePickup);
            this.m_panelMousePickup.Location = new System.Drawing.Point(227, 36);
            this.m_panelMousePickup.Name = "m_panelMousePickup";
            this.m_panelMousePickup.Size = new System.Drawing.Size(24, 24);
            this.m_panelMousePickup.TabIndex = 3;
            // 
            // m_buttonMousePickup
            // 
            this.m_buttonMousePickup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMousePickup.Location = new System.Drawing.Point(0, 0);
            this.m_buttonMousePickup.Name = "m_buttonMousePickup";
            this.m_buttonMousePickup.Size = new System.Drawing.Size(24, 24);
            this.m_buttonMousePickup.TabIndex = 0;
            this.m_buttonMousePickup.UseVisualStyleBackColor = true;
            this.m_buttonMousePickup.Click += new System.EventHandler(this.m_buttonMousePickup_Click);
            // 
            // m_radioButtonCustomPoint3D
            // 
            this.m_radioButtonCustomPoint3D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_radioButtonCustomPoint3D.AutoSize = true;
            this.m_radioButtonCustomPoint3D.Location = new System.Drawing.Point(103, 40);
            this.m_radioButtonCustomPoint3D.Name = "m_radioButtonCustomPoint3D";
            this.m_radioButtonCustomPoint3D.Size = new System.Drawing.Size(101, 16);
            this.m_radioButtonCustomPoint3D.TabIndex = 2;
            this.m_radioButtonCustomPoint3D.TabStop = true;
            this.m_radioButtonCustomPoint3D.Text = "CustomPoint3D";
            this.m_radioButtonCustomPoint3D.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonFirstPersonCamera
            // 
            this.m_radioButtonFirstPersonCamera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_radioButtonFirstPersonCamera.AutoSize = true;
            this.m_radioButtonFirstPersonCamera.Location = new System.Drawing.Point(103, 18);
            this.m_radioButtonFirstPersonCamera.Name = "m_radioButtonFirstPersonCamera";
            this.m_radioButtonFirstPersonCamera.Size = new System.Drawing.Size(125, 16);
            this.m_radioButtonFirstPersonCamera.TabIndex = 1;
            this.m_radioButtonFirstPersonCamera.TabStop = true;
            this.m_radioButtonFirstPersonCamera.Text = "FirstPersonCamera";
            this.m_radioButtonFirstPersonCamera.UseVisualStyleBackColor = true;
            this.m_radioButtonFirstPersonCamera.CheckedChanged += new System.EventHandler(this.m_radioButtonFirstPersonCamera_CheckedChanged);
            // 
            // m_labelViewMode
            // 
            this.m_labelViewMode.AutoSize = true;
            this.m_labelViewMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelViewMode.Location = new System.Drawing.Point(11, 24);
            this.m_labelViewMode.Name = "m_labelViewMode";
            this.m_labelViewMode.Size = new System.Drawing.Size(59, 12);
            this.m_labelViewMode.TabIndex = 0;
            this.m_labelViewMode.Text = "ViewMode:";
            // 
            // m_labelQuality
            // 
            this.m_labelQuality.AutoSize = true;
            this.m_labelQuality.BackColor = System.Drawing.Color.Transparent;
            this.m_labelQuality.Location = new System.Drawing.Point(11, 98);
            this.m_labelQuality.Name = "m_labelQuality";
            this.m_labelQuality.Size = new System.Drawing.Size(53, 12);
            this.m_labelQuality.TabIndex = 6;
            this.m_labelQuality.Text = "Quality:";
            // 
            // m_colorButton
            // 
            this.m_colorButton.AlphaEnabled = false;
            this.m_colorButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButton.Color = System.Drawing.Color.Empty;
            this.m_colorButton.Location = new System.Drawing.Point(103, 66);
            this.m_colorButton.Name = "m_colorButton";
            this.m_colorButton.Size = new System.Drawing.Size(148, 23);
            this.m_colorButton.TabIndex = 5;
            this.m_colorButton.Text = "button1";
            this.m_colorButton.UseVisualStyleBackColor = true;
            this.m_colorButton.ColorChanged += new System.EventHandler(this.m_colorButton_ColorChanged);
            // 
            // m_comboBoxQuality
            // 
            this.m_comboBoxQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxQuality.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxQuality.FormattingEnabled = true;
            this.m_comboBoxQuality.Location = new System.Drawing.Point(103, 95);
            this.m_comboBoxQuality.Name = "m_comboBoxQuality";
            this.m_comboBoxQuality.Size = new System.Drawing.Size(148, 20);
            this.m_comboBoxQuality.TabIndex = 7;
            this.m_comboBoxQuality.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxQuality_SelectedIndexChanged);
            // 
            // m_labelColor
            // 
            this.m_labelColor.AutoSize = true;
            this.m_labelColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColor.Location = new System.Drawing.Point(11, 71);
            this.m_labelColor.Name = "m_labelColor";
            this.m_labelColor.Size = new System.Drawing.Size(41, 12);
            this.m_labelColor.TabIndex = 4;
            this.m_labelColor.Text = "Color:";
            // 
            // m_groupBoxViewerPoint
            // 
            this.m_groupBoxViewerPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxViewerPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxViewerPoint.Controls.Add(this.m_labelPitch);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_textBoxPitch);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_textBoxDirection);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_labelDirecton);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_textBoxZ);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_textBoxY);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_textBoxX);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_labelZ);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_labelY);
            this.m_groupBoxViewerPoint.Controls.Add(this.m_labelX);
            this.m_groupBoxViewerPoint.Location = new System.Drawing.Point(3, 154);
            this.m_groupBoxViewerPoint.Name = "m_groupBoxViewerPoint";
            this.m_groupBoxViewerPoint.Size = new System.Drawing.Size(260, 154);
            this.m_groupBoxViewerPoint.TabIndex = 1;
            this.m_groupBoxViewerPoint.TabStop = false;
            this.m_groupBoxViewerPoint.Text = "ViewPosition";
            // 
            // m_labelPitch
            // 
            this.m_labelPitch.AutoSize = true;
            this.m_labelPitch.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPitch.Location = new System.Drawing.Point(13, 128);
            this.m_labelPitch.Name = "m_labelPitch";
            this.m_labelPitch.Size = new System.Drawing.Size(41, 12);
            this.m_labelPitch.TabIndex = 8;
            this.m_labelPitch.Text = "Pitch:";
            // 
            // m_textBoxPitch
            // 
            this.m_textBoxPitch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPitch.DecimalDigits = 22;
            this.m_textBoxPitch.Location = new System.Drawing.Point(103, 125);
            this.m_textBoxPitch.Name = "m_textBoxPitch";
            this.m_textBoxPitch.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxPitch.TabIndex = 9;
            this.m_textBoxPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPitch.Value = 0;
            this.m_textBoxPitch.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxPitch_ValueChanged);
            // 
            // m_textBoxDirection
            // 
            this.m_textBoxDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDirection.DecimalDigits = 22;
            this.m_textBoxDirection.Location = new System.Drawing.Point(103, 99);
            this.m_textBoxDirection.Name = "m_textBoxDirection";
            this.m_textBoxDirection.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxDirection.TabIndex = 7;
            this.m_textBoxDirection.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxDirection.Value = 0;
            this.m_textBoxDirection.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxDirection_ValueChanged);
            // 
            // m_labelDirecton
            // 
            this.m_labelDirecton.AutoSize = true;
            this.m_labelDirecton.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirecton.Location = new System.Drawing.Point(13, 102);
            this.m_labelDirecton.Name = "m_labelDirecton";
            this.m_labelDirecton.Size = new System.Drawing.Size(65, 12);
            this.m_labelDirecton.TabIndex = 6;
            this.m_labelDirecton.Text = "Direction:";
            // 
            // m_textBoxZ
            // 
            this.m_textBoxZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxZ.DecimalDigits = 22;
            this.m_textBoxZ.Location = new System.Drawing.Point(103, 72);
            this.m_textBoxZ.Name = "m_textBoxZ";
            this.m_textBoxZ.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxZ.TabIndex = 5;
            this.m_textBoxZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxZ.Value = 0;
            this.m_textBoxZ.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxZ_ValueChanged);
            // 
            // m_textBoxY
            // 
            this.m_textBoxY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxY.DecimalDigits = 22;
            this.m_textBoxY.Location = new System.Drawing.Point(103, 45);
            this.m_textBoxY.Name = "m_textBoxY";
            this.m_textBoxY.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxY.TabIndex = 3;
            this.m_textBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxY.Value = 0;
            this.m_textBoxY.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxY_ValueChanged);
            // 
            // m_textBoxX
            // 
            this.m_textBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxX.DecimalDigits = 22;
            this.m_textBoxX.Location = new System.Drawing.Point(103, 19);
            this.m_textBoxX.Name = "m_textBoxX";
            this.m_textBoxX.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxX.TabIndex = 1;
            this.m_textBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxX.Value = 0;
            this.m_textBoxX.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxX_ValueChanged);
            // 
            // m_labelZ
            // 
            this.m_labelZ.AutoSize = true;
            this.m_labelZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelZ.Location = new System.Drawing.Point(13, 75);
            this.m_labelZ.Name = "m_labelZ";
            this.m_labelZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelZ.TabIndex = 4;
            this.m_labelZ.Text = "Z:";
            // 
            // m_labelY
            // 
            this.m_labelY.AutoSize = true;
            this.m_labelY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelY.Location = new System.Drawing.Point(13, 48);
            this.m_labelY.Name = "m_labelY";
            this.m_labelY.Size = new System.Drawing.Size(17, 12);
            this.m_labelY.TabIndex = 2;
            this.m_labelY.Text = "Y:";
            // 
            // m_labelX
            // 
            this.m_labelX.AutoSize = true;
            this.m_labelX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelX.Location = new System.Drawing.Point(13, 22);
            this.m_labelX.Name = "m_labelX";
            this.m_labelX.Size = new System.Drawing.Size(17, 12);
            this.m_labelX.TabIndex = 0;
            this.m_labelX.Text = "X:";
            // 
            // m_labelBuildPlanning
            // 
            this.m_labelBuildPlanning.AutoSize = true;
            this.m_labelBuildPlanning.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBuildPlanning.Location = new System.Drawing.Point(3, 315);
            this.m_labelBuildPlanning.Name = "m_labelBuildPlanning";
            this.m_labelBuildPlanning.Size = new System.Drawing.Size(95, 12);
            this.m_labelBuildPlanning.TabIndex = 2;
            this.m_labelBuildPlanning.Text = "BuildPlanning>>";
            this.m_labelBuildPlanning.Click += new System.EventHandler(this.m_labelBuildPlanning_Click);
            this.m_labelBuildPlanning.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_labelBuildPlanning_MouseMove);
            // 
            // m_groupBoxBuildPlanning
            // 
            this.m_groupBoxBuildPlanning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBuildPlanning.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBuildPlanning.Controls.Add(this.m_toolStrip);
            this.m_groupBoxBuildPlanning.Controls.Add(this.m_dataGridViewBuildPlanning);
            this.m_groupBoxBuildPlanning.Location = new System.Drawing.Point(3, 334);
            this.m_groupBoxBuildPlanning.Name = "m_groupBoxBuildPlanning";
            this.m_groupBoxBuildPlanning.Size = new System.Drawing.Size(260, 228);
            this.m_groupBoxBuildPlanning.TabIndex = 3;
            this.m_groupBoxBuildPlanning.TabStop = false;
            this.m_groupBoxBuildPlanning.Text = "BuildPlanning";
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripDropDownButtonAdd,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelete,
            this.toolStripSeparator3,
            this.m_toolStripButtonExport});
            this.m_toolStrip.Location = new System.Drawing.Point(3, 17);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(254, 25);
            this.m_toolStrip.TabIndex = 4;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripDropDownButtonAdd
            // 
            this.m_toolStripDropDownButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripDropDownButtonAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemSelectObject,
            this.m_toolStripMenuItemFromLayer,
            this.m_toolStripMenuItemFromDataset});
            this.m_toolStripDropDownButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownButtonAdd.Image")));
            this.m_toolStripDropDownButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownButtonAdd.Name = "m_toolStripDropDownButtonAdd";
            this.m_toolStripDropDownButtonAdd.Size = new System.Drawing.Size(29, 22);
            this.m_toolStripDropDownButtonAdd.Text = "toolStripDropDownButton1";
            this.m_toolStripDropDownButtonAdd.Click += new System.EventHandler(this.m_toolStripDropDownButtonAdd_Click);
            // 
            // m_toolStripMenuItemSelectObject
            // 
            this.m_toolStripMenuItemSelectObject.Name = "m_toolStripMenuItemSelectObject";
            this.m_toolStripMenuItemSelectObject.Size = new System.Drawing.Size(150, 22);
            this.m_toolStripMenuItemSelectObject.Text = "SelectObject";
            this.m_toolStripMenuItemSelectObject.Click += new System.EventHandler(this.m_toolStripMenuItemSelectObject_Click);
            // 
            // m_toolStripMenuItemFromLayer
            // 
            this.m_toolStripMenuItemFromLayer.Name = "m_toolStripMenuItemFromLayer";
            this.m_toolStripMenuItemFromLayer.Size = new System.Drawing.Size(150, 22);
            this.m_toolStripMenuItemFromLayer.Text = "FromLayer";
            this.m_toolStripMenuItemFromLayer.Click += new System.EventHandler(this.m_toolStripMenuItemFromLayer_Click);
            // 
            // m_toolStripMenuItemFromDataset
            // 
            this.m_toolStripMenuItemFromDataset.Name = "m_toolStripMenuItemFromDataset";
            this.m_toolStripMenuItemFromDataset.Size = new System.Drawing.Size(150, 22);
            this.m_toolStripMenuItemFromDataset.Text = "FromDataset";
            this.m_toolStripMenuItemFromDataset.Click += new System.EventHandler(this.m_toolStripMenuItemFromDataset_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSelectAll.Text = "toolStripButton2";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInverse.Image")));
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSelectInverse.Text = "toolStripButton3";
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonDelete.Text = "toolStripButton1";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonExport.Text = "toolStripButton1";
            this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // m_dataGridViewBuildPlanning
            // 
            this.m_dataGridViewBuildPlanning.AllowUserToAddRows = false;
            this.m_dataGridViewBuildPlanning.AllowUserToResizeRows = false;
            this.m_dataGridViewBuildPlanning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewBuildPlanning.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewBuildPlanning.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewBuildPlanning.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewBuildPlanning.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnArea,
            this.m_columnPerimeter});
            this.m_dataGridViewBuildPlanning.Location = new System.Drawing.Point(6, 49);
            this.m_dataGridViewBuildPlanning.Name = "m_dataGridViewBuildPlanning";
            this.m_dataGridViewBuildPlanning.RowHeadersVisible = false;
            this.m_dataGridViewBuildPlanning.RowTemplate.Height = 23;
            this.m_dataGridViewBuildPlanning.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewBuildPlanning.Size = new System.Drawing.Size(245, 173);
            this.m_dataGridViewBuildPlanning.TabIndex = 3;
            this.m_dataGridViewBuildPlanning.SelectionChanged += new System.EventHandler(this.m_dataGridViewBuildPlanning_SelectionChanged);
            this.m_dataGridViewBuildPlanning.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewBuildPlanning_MouseDoubleClick);
            // 
            // m_columnIndex
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.Width = 80;
            // 
            // m_columnArea
            // 
            this.m_columnArea.HeaderText = "Area";
            this.m_columnArea.Name = "m_columnArea";
            this.m_columnArea.ReadOnly = true;
            // 
            // m_columnPerimeter
            // 
            this.m_columnPerimeter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnPerimeter.HeaderText = "Perimeter";
            this.m_columnPerimeter.Name = "m_columnPerimeter";
            this.m_columnPerimeter.ReadOnly = true;
            // 
            // uiComboBox1
            // 
            this.uiComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiComboBox1.BackColor = System.Drawing.SystemColors.Window;
            this.uiComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiComboBox1.FormattingEnabled = true;
            this.uiComboBox1.Location = new System.Drawing.Point(88, 121);
            this.uiComboBox1.Name = "uiComboBox1";
            this.uiComboBox1.Size = new System.Drawing.Size(163, 20);
            this.uiComboBox1.TabIndex = 9;
            // 
            // m_errorProviderDirInfo
            // 
            this.m_errorProviderDirInfo.ContainerControl = this;
            // 
            // SkylineAnalystControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxBuildPlanning);
            this.Controls.Add(this.m_labelBuildPlanning);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Controls.Add(this.m_groupBoxViewerPoint);
            this.Name = "SkylineAnalystControl";
            this.Size = new System.Drawing.Size(268, 611);
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.m_panelMousePickup.ResumeLayout(false);
            this.m_groupBoxViewerPoint.ResumeLayout(false);
            this.m_groupBoxViewerPoint.PerformLayout();
            this.m_groupBoxBuildPlanning.ResumeLayout(false);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewBuildPlanning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDirInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UIGroupBox m_groupBoxParamSetting;
        private UIGroupBox m_groupBoxViewerPoint;
        private UILabel m_labelBuildPlanning;
        private UIGroupBox m_groupBoxBuildPlanning;
        private System.Windows.Forms.ToolStripDropDownButton m_toolStripDropDownButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemSelectObject;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemFromLayer;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemFromDataset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonExport;

        private System.Windows.Forms.RadioButton m_radioButtonCustomPoint3D;
        private System.Windows.Forms.RadioButton m_radioButtonFirstPersonCamera;

        private UILabel m_labelQuality;
        private SuperMap.Desktop.UI.ColorButton m_colorButton;
        private UIComboBox m_comboBoxQuality;
        private UILabel m_labelColor;
        private UILabel m_labelPitch;
        private UILabel m_labelDirecton;

        private UILabel m_labelDisplayStyle;
        private UIComboBox m_comboBoxDisplayStyle;
        /// <summary>
        /// One row per limit body: the row Tag is the AddLimitBodyMode, and the index cell Tag
        /// stores the skyline index recorded when the row was made.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridViewBuildPlanning;
        private UILabel m_labelZ;

        private UILabel m_labelY;
        private UILabel m_labelX;


        /// <summary>
        /// Numeric inputs whose ValueChanged handlers write pitch, direction and viewer X/Y/Z to
        /// the instance once m_isFocus is true.
        /// </summary>
        private TextBoxNumeric m_textBoxPitch;
        private TextBoxNumeric m_textBoxDirection;
        private TextBoxNumeric m_textBoxZ;
        private TextBoxNumeric m_textBoxY;
        private TextBoxNumeric m_textBoxX;
        private UIToolStrip m_toolStrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIndex;
        private DataGridViewNumbricTextBoxColumn m_columnArea;
        private DataGridViewNumbricTextBoxColumn m_columnPerimeter;
        private UIComboBox uiComboBox1;
        /// <summary>
        /// Used only to show the help icon and tooltip beside the direction label.
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_errorProviderDirInfo;
        private System.Windows.Forms.Panel m_panelMousePickup;
        private UIButton m_buttonMousePickup;
        private UICheckBox m_checkBoxShowViewerPosition;

        #endregion

    }

   

}
