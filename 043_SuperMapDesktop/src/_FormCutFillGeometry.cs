/*
 * Collects the inputs for a cut-and-fill calculation over a grid surface, runs it and shows the
 * result grid. The geometry comes from one of three routes: a single selection found when the
 * dialog opens, a pick in the active map or scene, or a region or line drawn there. Each pick or
 * draw route hides the dialog, wires temporary control events, and reopens the dialog modally once
 * a usable geometry arrives. CutFillGeometry is the shared state read by SetButtonOKStatus, the
 * tracking-layer helpers and DoCutFillGeometry. On OK, DoCutFillGeometry runs under a progress
 * form, and the handler then logs the volumes and can add the result as a colored layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 按照几何对象进行挖填方计算的窗体
    /// </summary>
    public class _FormCutFillGeometry : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Shows the error icon next to the result dataset name box; SetButtonOKStatus treats an
        /// empty error string on that box as valid.
        /// </summary>
        private ErrorProvider m_errorProviderDatasetName;
        /// <summary>
        /// Plays the same role for the base altitude box, which is flagged only when its text is
        /// empty.
        /// </summary>
        private ErrorProvider m_errorProviderBaseAltitude;
        /// <summary>
        /// Created anew on each OK click; CalculationTerrain_Stepped reports progress to it and
        /// reads its IsCancel to stop the calculation.
        /// </summary>
        private UI.FormProgressAsyn<bool> m_progressForm = null;
        /// <summary>
        /// Set by GeometryDrawingManager_DrawingTracked2 after a scene drawing is accepted;
        /// ActiveForm_MouseUp reads it once, clears it, and skips its right-click cancel path while
        /// it was true.
        /// </summary>
        private bool m_HasDrawGeometry = false;//在地景地球中,判断画完几何对象之后是否弹出窗口。
        /// <summary>
        /// Filled in by DoCutFillGeometry from the dataset combo box and read afterwards by
        /// m_buttonOK_Click for its coordinate-system check and name.
        /// </summary>
        private DatasetGrid m_sourceDataset = null;
        /// <summary>
        /// The result datasource captured at run time, so the workspace tree can be refreshed for
        /// it after a successful run.
        /// </summary>
        private Datasource m_resultDatasource = null;
        /// <summary>
        /// Its GeometryType picks the calculation: GeoRegion uses the base altitude alone, while
        /// GeoLine and GeoLine3D also use the buffer radius and head type.
        /// </summary>
        private Geometry m_CutFillGeometry = null; // 选取或绘制的用于量算的几何对象
        /// <summary>
        /// Stays null until a CutFill call returns; DoCutFillGeometry reports success by comparing
        /// it with null.
        /// </summary>
        private CutFillResult m_CutFillResult = null; // 挖填方返回的结果
        /// <summary>
        /// Entries are looked up by this tag, and the add and remove helpers below keep at most one
        /// entry with it on a tracking layer.
        /// </summary>
        private string m_TrackingCutFillGeometryTag = "CutFillGeometry"; // TrackingLayer中用于指示选取或绘制的几何对象的绘制要素的tag

        /// <summary>
        /// Designer container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.UITextBox m_textBoxResultDatasetName;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelBufferRadius;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBufferRadius;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBufferSetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayInScene;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayInMap;
        private SuperMap.Desktop.UI.UITextBox m_textBoxBaseAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelBaseAltitude;
        /// <summary>
        /// Drop-down button whose three menu items (pick, draw region, draw line) are added in
        /// AddDropdown, each starting a different way of getting the geometry.
        /// </summary>
        private SuperMap.Desktop.UI.ButtonDropDown m_ButtonSelectGeometry;
        private SuperMap.Desktop.UI.UILabel m_labelGetGeometry;
        private SuperMap.Desktop.UI.UILabel m_labelBufferHeadType;
        /// <summary>
        /// DoCutFillGeometry turns its selected index into the round-head flag for line buffers.
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxHeafType;

        /// <summary>
        /// 用于量算的几何对象
        /// </summary>
        public Geometry CutFillGeometry
        {
            get
            {
                return m_CutFillGeometry;
            }
            set
            {
                // The value must not be null, since the next two lines set its Style and read its
                // Type.
                m_CutFillGeometry = value;
                // Each assignment replaces the geometry's style with the tracking style, so the
                // same object can go onto a tracking layer unchanged.
                m_CutFillGeometry.Style = GetTrackingGeometryStyle();
                // Only line geometries use a buffer, so the group is enabled for GeoLine or
                // GeoLine3D and disabled for a region. A disabled group also makes
                // m_textBoxBufferRadius report Enabled false, which SetButtonOKStatus relies on.
                m_groupBoxBufferSetting.Enabled = m_CutFillGeometry.Type == GeometryType.GeoLine
                    || m_CutFillGeometry.Type == GeometryType.GeoLine3D;
            }
        }

        /// <summary>
        /// 基础面高程
        /// </summary>
        public double BaseAltitude
        {
            get
            {
                return Convert.ToDouble(m_textBoxBaseAltitude.Text);
            }
        }

        /// <summary>
        /// 当用于量算的几何对象只是线对象时，作为缓冲区的半径
        /// </summary>
        public double BufferRadius
        {
            get
            {
                // Read from the text rather than from TextBoxNumeric.Value, and used only by the
                // two line branches of DoCutFillGeometry.
                return Convert.ToDouble(m_textBoxBufferRadius.Text);
            }
        }

        /// <summary>
        /// 挖填方返回的结果
        /// </summary>
        public CutFillResult CutFillResult
        {
            get
            {
                // Null until DoCutFillGeometry has produced a result.
                return m_CutFillResult;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormCutFillGeometry()
        {
            // The error providers must exist before InitializeValues, because setting the base
            // altitude and result name texts there fires TextChanged handlers that use them.
            m_errorProviderDatasetName = new ErrorProvider();
            m_errorProviderBaseAltitude = new ErrorProvider();
            InitializeComponent();
            // With RangeType.Ge and MinValue 0 the radius box accepts zero or more; the upper
            // bound is set per grid in m_comboBoxSourceDatasource_SelectedIndexChanged.
            m_textBoxBufferRadius.RangeType = RangeType.Ge;
            m_textBoxBufferRadius.MinValue = 0;
            // Resource texts come before AddDropdown, which may replace the drop-down caption with
            // the draw-region item when picking is impossible.
            InitializeResources();
            AddDropdown();
            // Runs last, so a preselected line geometry can re-enable the buffer group that
            // AddDropdown may have disabled.
            InitializeValues();
        }

        /// <summary>
        /// 给控件设置初始值
        /// </summary>
        private void InitializeValues()
        {
            // Any failure while preparing defaults goes to the output window, and the dialog still
            // opens with whatever was set up before the failure.
            try
            {
                // 源数据下拉列表初始化
                m_comboBoxSourceDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
                // DropDownList allows only listed entries, so no free-text datasource names can
                // reach the handlers.
                m_comboBoxSourceDataset.DropDownStyle = ComboBoxStyle.DropDownList;
                m_comboBoxResultDatasource.DropDownStyle = ComboBoxStyle.DropDownList;

                // Prefers the first active datasource and falls back to the first listed one only
                // when none is active; an empty list leaves the selection untouched.
                if (m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    if (SuperMap.Desktop.Application.ActiveDatasources.Length > 0)
                    {
                        m_comboBoxSourceDatasource.SelectedDatasource = SuperMap.Desktop.Application.ActiveDatasources[0];
                    }
                    else
                    {
                        m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                }
                // Refills the dataset combo for whichever source datasource is now selected.
                CutFillTool.ResetComboBoxDataset(m_comboBoxSourceDatasource.SelectedDatasource, m_comboBoxSourceDataset);

                // 结果数据登记
                if (m_comboBoxResultDatasource.Items.Count > 0)
                {
                    // The result side follows the same preference, so when a datasource is active
                    // both sides default to it.
                    if (SuperMap.Desktop.Application.ActiveDatasources.Length > 0)
                    {
                        m_comboBoxResultDatasource.SelectedDatasource = SuperMap.Desktop.Application.ActiveDatasources[0];
                    }
                    else
                    {
                        m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }

                // 从当前场景中找出符合条件的数据集，设置数据集并确定数据源
                IForm activeForm = SuperMap.Desktop.Application.ActiveForm;
                // An open map or scene overrides the datasource default above: the first grid
                // layer found in it sets both datasource and dataset.
                if (activeForm != null)
                {
                    if (activeForm is IFormMap)
                    {
                        IFormMap activeMap = activeForm as IFormMap;
                        List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(activeMap.MapControl.Map);
                        for (int i = 0; i < layers.Count; i++)
                        {
                            // Only visible grid layers qualify, taken in the order
                            // MapWrap.GetLayers returns them; the loop stops at the first match.
                            if (layers[i].Dataset != null && layers[i].Dataset.Type == DatasetType.Grid && layers[i].IsVisible)
                            {
                                m_comboBoxSourceDatasource.SelectedDatasource = layers[i].Dataset.Datasource;
                                m_comboBoxSourceDataset.SelectedDataset = layers[i].Dataset;
                                break;
                            }
                        }
                    }
                    else if (activeForm is IFormScene)
                    {
                        IFormScene activeScene = activeForm as IFormScene;
                        SuperMap.Realspace.TerrainLayers tlayers = activeScene.SceneControl.Scene.TerrainLayers;
                        for (int i = 0; i < tlayers.Count; i++)
                        {
                            // Terrain layers are checked without a visibility test; the first one
                            // backed by a grid dataset wins.
                            if (tlayers[i].Dataset != null && tlayers[i].Dataset.Type == DatasetType.Grid)
                            {
                                m_comboBoxSourceDatasource.SelectedDatasource = tlayers[i].Dataset.Datasource;
                                m_comboBoxSourceDataset.SelectedDataset = tlayers[i].Dataset;
                                break;
                            }
                        }
                    }
                }

                // The default name is requested from the result datasource's dataset collection
                // with the base "CutFillResult"; the result-datasource handler later recognises
                // the default by that prefix.
                if (m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    m_textBoxResultDatasetName.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("CutFillResult");
                }

                // 从当前场景中找出已经选取的几何对象作为量算的用的几何对象
                if (activeForm != null)
                {
                    // Stays null unless exactly one selection holding exactly one object is found.
                    Recordset recordset = null;
                    if (activeForm is IFormMap)
                    {
                        IFormMap activeMap = activeForm as IFormMap;
                        SuperMap.Mapping.Selection[] selectionList = activeMap.MapControl.Map.FindSelection(true);
                        // The selection is used only when FindSelection returns one selection with
                        // one object. Otherwise, for example with two selected objects, every
                        // selection is cleared, so the user starts a pick from nothing.
                        if (selectionList.Length == 1 && selectionList[0] != null && selectionList[0].Count == 1)
                        {
                            recordset = selectionList[0].ToRecordset();
                        }
                        else
                        {
                            foreach (SuperMap.Mapping.Selection selection in selectionList)
                            {
                                selection.Clear();
                            }
                        }
                    }
                    else if (activeForm is IFormScene)
                    {
                        IFormScene activeScene = activeForm as IFormScene;
                        Selection3D[] selectionList3D = activeScene.SceneControl.Scene.FindSelection(true);
                        // The scene follows the same rule as the map: one selection with one
                        // object, otherwise all 3D selections are cleared.
                        if (selectionList3D.Length == 1 && selectionList3D[0] != null && selectionList3D[0].Count == 1)
                        {
                            recordset = selectionList3D[0].ToRecordset();
                        }
                        else
                        {
                            foreach (Selection3D selection3D in selectionList3D)
                            {
                                selection3D.Clear();
                            }
                        }
                    }

                    // Only the first record is read; geometries of other types, such as points,
                    // are ignored, and the recordset is disposed in either case.
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        recordset.MoveFirst();
                        Geometry geometry = recordset.GetGeometry();
                        if (geometry.Type == GeometryType.GeoRegion ||
                            geometry.Type == GeometryType.GeoLine3D ||
                            geometry.Type == GeometryType.GeoLine)
                        {
                            // Assigning through the property applies the tracking style and
                            // toggles the buffer group.
                            this.CutFillGeometry = geometry;
                        }
                        recordset.Dispose();
                    }
                }

                // 设置是否在地图或场景中显示结果
                IForm targetForm = SuperMap.Desktop.Application.ActiveForm;
                // Map display is offered and checked only when the active form is a map, and scene
                // display only when it is a scene; with neither, both boxes are disabled and
                // unchecked.
                m_checkBoxDisplayInMap.Enabled = targetForm is IFormMap;
                m_checkBoxDisplayInMap.Checked = targetForm is IFormMap;
                m_checkBoxDisplayInScene.Enabled = targetForm is IFormScene;
                m_checkBoxDisplayInScene.Checked = targetForm is IFormScene;

                // 初始化基础高程数值
                m_textBoxBaseAltitude.Text = "0";

                // 初始化环绕半径
                DatasetGrid sourceGrid = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                // No radius default is set when no grid dataset is selected.
                if (sourceGrid != null)
                {
                    // Takes the shorter side of the grid's bounds rounded to 6 decimals; bounds
                    // 500 wide and 300.1234567 high give 300.123457.
                    double initalValue = Math.Round(sourceGrid.Bounds.Width > sourceGrid.Bounds.Height ?
                        sourceGrid.Bounds.Height : sourceGrid.Bounds.Width, 6);
                    m_textBoxBufferRadius.Value = initalValue / 2;
                    m_textBoxBufferRadius.Value = 10;
                }
            }
            catch (Exception ex)
            {
                // The message and the stack trace go out as two separate exception entries.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加用于选择几何对象的下拉列表
        /// </summary>
        private void AddDropdown()
        {
            // 直接进行选择
            ToolStripMenuItem selectGeometryItem = new ToolStripMenuItem();
            // The pick item is always added first, whether or not it ends up enabled.
            selectGeometryItem.Text = SpatialAnalystResources.String_CutFill_Geometry_Select;
            // AddItem binds each item to its click handler; all three handlers hide the dialog and
            // start an interaction in the active window.
            m_ButtonSelectGeometry.AddItem(selectGeometryItem, selectButton_Click);
            IForm activeForm = Application.ActiveForm;
            // Becomes true only if the active map or scene has a layer whose dataset type is CAD,
            // Line, Line3D or Region.
            bool isHaveLayer = false;
            if (activeForm is IFormMap)
            {
                IFormMap activeMap = activeForm as IFormMap;
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(activeMap.MapControl.Map);
                for (int i = 0; i < layers.Count; i++)
                {
                    // For maps, every layer from GetLayers is checked, and the loop stops at the
                    // first qualifying layer.
                    if (layers[i].Dataset.Type == DatasetType.CAD
                        || layers[i].Dataset.Type == DatasetType.Line
                        || layers[i].Dataset.Type == DatasetType.Line3D
                        || layers[i].Dataset.Type == DatasetType.Region)
                    {
                        isHaveLayer = true;
                        break;
                    }
                }
            }
            else if (activeForm is IFormScene)
            {
                IFormScene activeScene = activeForm as IFormScene;
                Layer3Ds layer3Ds = activeScene.SceneControl.Scene.Layers;
                for (int i = 0; i < layer3Ds.Count; i++)
                {
                    // Scene layers that are not Layer3DDataset are skipped by the as-cast.
                    Layer3DDataset layer3DDataset = layer3Ds[i] as Layer3DDataset;
                    if (layer3DDataset != null)
                    {
                        if (layer3DDataset.Dataset.Type == DatasetType.CAD || layer3DDataset.Dataset.Type == DatasetType.Line ||
                        layer3DDataset.Dataset.Type == DatasetType.Line3D || layer3DDataset.Dataset.Type == DatasetType.Region)
                        {
                            isHaveLayer = true;
                            break;
                        }
                    }
                }
            }
            // With no qualifying layer, picking is disabled and drawing remains the only route.
            selectGeometryItem.Enabled = isHaveLayer;

            // 使用绘制区几何对象
            ToolStripMenuItem drawGeometryRegionItem = new ToolStripMenuItem();
            drawGeometryRegionItem.Text = SpatialAnalystResources.String_CutFill_Geometry_DrawGeoRegion;
            m_ButtonSelectGeometry.AddItem(drawGeometryRegionItem, regionDrawButton_Click);
            // When picking is unavailable, the draw-region item becomes the current item and
            // caption, and the buffer settings are disabled because a region needs none.
            if (!selectGeometryItem.Enabled)
            {
                m_ButtonSelectGeometry.CurrenyItem = drawGeometryRegionItem;
                m_ButtonSelectGeometry.Text = drawGeometryRegionItem.Text;
                m_groupBoxBufferSetting.Enabled = false;
            }

            // 使用绘制线几何对象
            ToolStripMenuItem drawGeometryLineItem = new ToolStripMenuItem();
            drawGeometryLineItem.Text = SpatialAnalystResources.String_CutFill_Geometry_DrawGeoLine;
            // Line drawing is always offered; in a scene it draws a 3D polyline, in a map a 2D
            // one.
            m_ButtonSelectGeometry.AddItem(drawGeometryLineItem, lineDrawButton_Click);
        }

        /// <summary>
        /// 初始化界面控件相关资源文件
        /// </summary>
        private void InitializeResources()
        {
            this.Text = SpatialAnalystResources.String_CutFill_Geometry;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
            m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            m_labelSourceDataset.Text = Resources.String_Label_Dataset;
            m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            m_labelResultDatasetName.Text = Resources.String_Label_Dataset;
            m_labelBufferRadius.Text = SpatialAnalystResources.String_CutFill_Line3D_BufferRadius;
            m_labelGetGeometry.Text = SpatialAnalystResources.String_CutFill_Geometry_GetGeometry;
            m_labelBufferHeadType.Text = SpatialAnalystResources.String_CutFill_Geometry_BufferHeadType;
            m_groupBoxBufferSetting.Text = SpatialAnalystResources.String_CutFill_Line3D_BufferSetting;
            // The head-type items are added in a fixed order that DoCutFillGeometry relies on:
            // index 0 is flat, index 1 is round.
            m_comboBoxHeafType.Items.Add(SpatialAnalystResources.String_CutFill_Line3D_FlatHead);
            m_comboBoxHeafType.Items.Add(SpatialAnalystResources.String_CutFill_Line3D_RoundHead);
            m_comboBoxHeafType.SelectedIndex = 0;
            m_checkBoxDisplayInMap.Text = SpatialAnalystResources.String_DisplayInMap;
            m_checkBoxDisplayInScene.Text = SpatialAnalystResources.String_DisplayInScene;
            // Default caption, which AddDropdown may replace right afterwards.
            m_ButtonSelectGeometry.Text = SpatialAnalystResources.String_CutFill_Geometry_Select;
            m_labelBaseAltitude.Text = SpatialAnalystResources.String_CutFill_Region_BaseAltitude;
        }

        /// <summary>
        /// ESC键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Setting DialogResult to Cancel closes the modal dialog; the key is still passed on
            // to the base handling.
            if (keyData == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 设置确定按钮是否可用
        /// </summary>
        private void SetButtonOKStatus()
        {
            // OK is enabled only when all of these hold: both error providers hold an empty
            // message, the radius box is either disabled or reports LegalInput, a geometry exists,
            // and a source dataset is selected. A region passes the radius test even with an
            // illegal value in the box, since the disabled group makes the box report Enabled
            // false.
            m_buttonOK.Enabled = m_errorProviderDatasetName.GetError(m_textBoxResultDatasetName) == ""
                 && m_errorProviderBaseAltitude.GetError(m_textBoxBaseAltitude) == ""
                 && ((m_textBoxBufferRadius.Enabled == true && m_textBoxBufferRadius.CurrentErrorType == TextBoxNumeric.ErrorType.LegalInput)
                    || m_textBoxBufferRadius.Enabled == false)
                 && this.CutFillGeometry != null
                 && m_comboBoxSourceDataset.SelectedDataset != null;
        }

        /// <summary>
        /// 取消地图控件中鼠标事件和交互事件
        /// </summary>
        /// <param name="activeMap"></param>
        private void UnRegisterMapEvent(IFormMap activeMap)
        {
            // Removing a handler that was never added does nothing, so this is also called before
            // each subscription to avoid duplicates.
            activeMap.MapControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.ActiveForm_MouseUp);
            activeMap.MapControl.GeometrySelected -= new SuperMap.UI.GeometrySelectedEventHandler(this.MapControl_GeometrySelected);
            activeMap.GeometryDrawingManager.DrawingTracked -= new System.EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked);
        }

        /// <summary>
        /// 取消三维球控件中鼠标事件和交互事件
        /// </summary>
        /// <param name="activeScene"></param>
        private void UnRegisterSceneEvent(IFormScene activeScene)
        {
            // Scene counterpart of the map helper; the drawing handler here is DrawingTracked2,
            // not DrawingTracked.
            activeScene.SceneControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.ActiveForm_MouseUp);
            activeScene.SceneControl.ObjectSelected -= new SuperMap.UI.ObjectSelectedEventHandler(this.SceneControl_ObjectSelected);
            activeScene.GeometryDrawingManager.DrawingTracked -= new System.EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked2);
        }

        /// <summary>
        /// 移除TrackingLayer中挖填方的几何对象的显示
        /// </summary>
        /// <param name="form"></param>
        private void TrackingLayerRemoveCutFillGeometry(IForm form)
        {
            // Does nothing for forms that are neither map nor scene, or when no entry with the tag
            // exists.
            if (form is IFormMap)
            {
                IFormMap formMap = form as IFormMap;
                int index = formMap.MapControl.Map.TrackingLayer.IndexOf(m_TrackingCutFillGeometryTag);
                if (index >= 0)
                {
                    formMap.MapControl.Map.TrackingLayer.Remove(index);
                }
            }
            else if (form is IFormScene)
            {
                IFormScene formScene = form as IFormScene;
                int index = formScene.SceneControl.Scene.TrackingLayer.IndexOf(m_TrackingCutFillGeometryTag);
                if (index >= 0)
                {
                    formScene.SceneControl.Scene.TrackingLayer.Remove(index);
                }
            }
        }

        /// <summary>
        /// 向TrackingLayer中添加挖填方结果的几何对象的绘制要素
        /// </summary>
        /// <param name="form"></param>
        private void TrackingLayerAddCutFillGeometry(IForm form)
        {
            if (form is IFormMap)
            {
                IFormMap formMap = form as IFormMap;
                int index = formMap.MapControl.Map.TrackingLayer.IndexOf(m_TrackingCutFillGeometryTag);
                // Adds the geometry under the tag the first time and replaces it in place
                // afterwards, so repeated draws leave one entry.
                if (index < 0)
                {
                    formMap.MapControl.Map.TrackingLayer.Add(this.CutFillGeometry, m_TrackingCutFillGeometryTag);
                }
                else
                {
                    formMap.MapControl.Map.TrackingLayer.Set(index, this.CutFillGeometry);
                }
            }
            else if (form is IFormScene)
            {
                IFormScene formScene = form as IFormScene;
                int index = formScene.SceneControl.Scene.TrackingLayer.IndexOf(m_TrackingCutFillGeometryTag);
                if (index < 0)
                {
                    formScene.SceneControl.Scene.TrackingLayer.Add(this.CutFillGeometry, m_TrackingCutFillGeometryTag);
                }
                else
                {
                    formScene.SceneControl.Scene.TrackingLayer.Set(index, this.CutFillGeometry);
                }
            }
        }

        /// <summary>
        /// 跟踪层绘制对象风格
        /// </summary>
        /// <returns></returns>
        private GeoStyle GetTrackingGeometryStyle()
        {
            // Blue outline with fill symbol ID 1, applied by the CutFillGeometry setter to every
            // geometry it stores.
            return new GeoStyle()
            {
                LineColor = Color.Blue,
                FillSymbolID = 1
            };
        }

        /// <summary>
        /// 跟踪层绘制对象风格
        /// </summary>
        /// <returns></returns>
        private GeoStyle3D GetTrackingGeometryStyle3D()
        {
            // Absolute altitude mode for 3D lines drawn in a scene, applied in
            // GeometryDrawingManager_DrawingTracked2 before the line goes onto the tracking layer.
            return new GeoStyle3D()
            {
                AltitudeMode = AltitudeMode.Absolute
            };
        }

        /// <summary>
        ///  根据选择的数据源更改数据集里的显示内容
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            Datasource datasource = m_comboBoxSourceDatasource.SelectedDatasource;
            // Refills the dataset list, so the previously selected grid may no longer be selected.
            CutFillTool.ResetComboBoxDataset(datasource, m_comboBoxSourceDataset);

            DatasetGrid sourceGrid = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
            if (sourceGrid != null)
            {
                // The radius upper bound is the shorter side of the grid's bounds rounded to 6
                // decimals; for a grid 2000 by 1500 units the radius may range from 0 to 1500.
                double maxValue = Math.Round(sourceGrid.Bounds.Width > sourceGrid.Bounds.Height ?
                    sourceGrid.Bounds.Height : sourceGrid.Bounds.Width, 6);
                m_textBoxBufferRadius.MaxValue = maxValue;
            }

            // Recomputed because the source dataset may have changed or become null.
            SetButtonOKStatus();
        }

        /// <summary>
        /// 判断输入的图层名称是否合法
        /// </summary>
        private void m_comboBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            // Fires on every change of the result name box and needs a selected result datasource,
            // since SelectedDatasource is dereferenced. An unavailable name disables OK directly
            // and leaves an error that SetButtonOKStatus keeps honouring.
            if (!m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxResultDatasetName.Text))
            {
                m_errorProviderDatasetName.SetError(m_textBoxResultDatasetName, SuperMap.Desktop.UI.Properties.ControlsResources.String_DatasetName_Illegal);
                m_errorProviderDatasetName.SetIconAlignment(m_textBoxResultDatasetName, ErrorIconAlignment.MiddleLeft);
                m_buttonOK.Enabled = false;
            }
            else
            {
                // Clear removes every error of this provider, which only holds the one for the
                // name box.
                m_errorProviderDatasetName.Clear();
                SetButtonOKStatus();
            }
        }

        /// <summary>
        /// 生成结果数据集的名字
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = m_textBoxResultDatasetName.Text;
            // A name still based on the default prefix is regenerated from "CutFillResult" in the
            // new datasource; any other name is kept as the base and adjusted there. Changing Text
            // then fires the name validation handler.
            if (name.StartsWith("CutFillResult"))
            {
                m_textBoxResultDatasetName.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("CutFillResult");
            }
            else
            {
                m_textBoxResultDatasetName.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(name);
            }
        }

        /// <summary>
        /// 基础面高程的值必须为数值型
        /// </summary>
        private void m_textBoxBaseAltitude_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through backspace (char 8), '.', '-' and digits and swallows every other key by
            // setting Handled; Char.IsNumber also accepts non-ASCII numeric characters.
            if (e.KeyChar != (Char)8 && e.KeyChar != '.' && e.KeyChar != '-' && !Char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 缓冲半径的值必须为数值型
        /// </summary>
        private void m_textBoxBufferRadius_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the base altitude but without '-', matching the radius lower bound of
            // 0.
            if (e.KeyChar != (Char)8 && e.KeyChar != '.' && !Char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 判断输入的基础面高程是否有效
        /// </summary>
        private void m_textBoxBaseAltitude_TextChanged(object sender, EventArgs e)
        {
            // Empty text is the only case flagged here; OK is disabled directly and the error
            // stays until text is entered again.
            if (m_textBoxBaseAltitude.Text == "")
            {
                m_errorProviderBaseAltitude.SetError(m_textBoxBaseAltitude, SpatialAnalystResources.String_CutFill_Geometry_Error_BaseAltitude);
                m_errorProviderBaseAltitude.SetIconAlignment(m_textBoxBaseAltitude, ErrorIconAlignment.MiddleLeft);
                m_buttonOK.Enabled = false;
            }
            else
            {
                m_errorProviderBaseAltitude.Clear();
                SetButtonOKStatus();
            }
        }

        private void m_textBoxBufferRadius_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // TextBoxNumeric tracks validity itself through CurrentErrorType, so only the OK
                // state is recomputed; failures are logged instead of escaping the event.
                SetButtonOKStatus();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // m_buttonOK has DialogResult OK, so the modal dialog closes after this handler
            // returns, whether the run succeeded or failed.
            m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
            // DoWork runs DoCutFillGeometry under the progress form and returns its bool result.
            if (m_progressForm.DoWork(DoCutFillGeometry))
            {
                // 刷新数据源下的数据集节点
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_resultDatasource);
                // 添加使用记录
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CutFillGeometry);
                // Written only for source grids in a longitude/latitude system, with the grid name
                // formatted into the warning text.
                if (m_sourceDataset.PrjCoordSys.Type == SuperMap.Data.PrjCoordSysType.EarthLongitudeLatitude)
                {
                    string error = string.Format(SpatialAnalystResources.String_Warning_ZFactor, m_sourceDataset.Name);
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(error);
                }
                // 输出量算信息
                string output = SpatialAnalystResources.String_CutFill_Success + m_CutFillResult.CutFillGridResult.Name +
                    "\r\n" + SpatialAnalystResources.String_CutFill_Result_FillVolume + m_CutFillResult.FillVolume + SpatialAnalystResources.String_CutFill_UnitVolume +
                    "\r\n" + SpatialAnalystResources.String_CutFill_Result_CutVolume + m_CutFillResult.CutVolume + SpatialAnalystResources.String_CutFill_UnitVolume +
                    "\r\n" + SpatialAnalystResources.String_CutFill_Result_FillArea + m_CutFillResult.FillArea + SpatialAnalystResources.String_CutFill_UnitArea +
                    "\r\n" + SpatialAnalystResources.String_CutFill_Result_CutArea + m_CutFillResult.CutArea + SpatialAnalystResources.String_CutFill_UnitArea +
                    "\r\n" + SpatialAnalystResources.String_CutFill_Result_RemainderArea + m_CutFillResult.RemainderArea + SpatialAnalystResources.String_CutFill_UnitArea;
                // One information entry lists the result name, the fill and cut volumes, and the
                // fill, cut and remainder areas, each followed by its unit text.
                Application.ActiveApplication.Output.Output(output, InfoType.Information);

                // 计算出值表和对应的颜色表
                List<double> gridValueTable;
                // GetColorTable returns the colors and, through the out list, the grid values they
                // belong to; the two lists are index-aligned and used together below.
                SuperMap.Data.Colors colors = CutFillTool.GetColorTable(m_CutFillResult.CutFillGridResult, out gridValueTable);

                // 可视化图层
                if (m_checkBoxDisplayInMap.Checked)
                {
                    // Application.ActiveForm is read again here; if it is no longer a map, no
                    // layer is added even with the box checked.
                    IFormMap activeMap = Application.ActiveForm as IFormMap;
                    if (activeMap != null)
                    {
                        SuperMap.Mapping.Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(activeMap.MapControl.Map, m_CutFillResult.CutFillGridResult, true);
                        if (layer != null)
                        {
                            SuperMap.Mapping.LayerSettingGrid gridLayerSetting = layer.AdditionalSetting as SuperMap.Mapping.LayerSettingGrid;
                            // The dictionary is rebuilt so that entry i maps gridValueTable[i] to
                            // colors[i], which needs the value list to be at least as long as the
                            // color list.
                            gridLayerSetting.ColorDictionary.Clear();
                            for (int i = 0; i < colors.Count; i++)
                            {
                                gridLayerSetting.ColorDictionary[gridValueTable[i]] = colors[i];
                            }
                            // Cells holding the result grid's NoValue are made transparent.
                            gridLayerSetting.SpecialValue = m_CutFillResult.CutFillGridResult.NoValue;
                            gridLayerSetting.SpecialValueColor = Color.White;
                            gridLayerSetting.IsSpecialValueTransparent = true;
                            activeMap.MapControl.Map.Refresh();
                        }
                    }
                }
                if (m_checkBoxDisplayInScene.Checked)
                {
                    IFormScene activeScene = Application.ActiveForm as IFormScene;
                    if (activeScene != null)
                    {
                        // The scene layer gets the same value and color tables and the same
                        // NoValue transparency as the map layer.
                        Layer3DSettingGrid setting = new Layer3DSettingGrid();
                        setting.SpecialValue = m_CutFillResult.CutFillGridResult.NoValue;
                        setting.IsSpecialValueTransparent = true;
                        setting.ColorTable = colors;
                        setting.GridValueTable = gridValueTable;
                        activeScene.SceneControl.Scene.Layers.Add(m_CutFillResult.CutFillGridResult, setting, true);
                    }
                }
            }
            else
            {
                // On failure only a message is written and the failure is recorded for usage
                // tracking.
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Fail, InfoType.Information);
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CutFillGeometry);
            }
        }

        /// <summary>
        /// 进行挖填方的计算
        /// </summary>
        private bool DoCutFillGeometry()
        {
            try
            {
                // Records the start for usage tracking before any input is read.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CutFillGeometry);
                m_sourceDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                m_resultDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                string resultName = m_textBoxResultDatasetName.Text;
                // A fresh analyst setting with progress turned on, so Stepped events reach
                // CalculationTerrain_Stepped.
                CalculationTerrain.AnalystSetting = new TerrainAnalystSetting()
                {
                    IsShowProgress = true
                };
                // CalculationTerrain is used through static members, so this subscription is
                // shared, and the finally block undoes it whatever happens.
                CalculationTerrain.Stepped += CalculationTerrain_Stepped;
                // The branch is chosen by geometry type; other types run no calculation.
                if (this.CutFillGeometry.Type == GeometryType.GeoRegion)
                {
                    //参与计算的区域
                    GeoRegion region = this.CutFillGeometry as GeoRegion;
                    // For a region, the region and BaseAltitude are passed straight to CutFill.
                    m_CutFillResult = CalculationTerrain.CutFill(m_sourceDataset,
                        region, this.BaseAltitude, m_resultDatasource, resultName);
                }
                else if (this.CutFillGeometry.Type == GeometryType.GeoLine)
                {
                    // A 2D line is lifted to 3D first, because the line overload of CutFill used
                    // here takes a GeoLine3D.
                    bool roundHead = m_comboBoxHeafType.SelectedIndex == 1;
                    GeoLine line = this.CutFillGeometry as GeoLine;
                    GeoLine3D line3d = null;
                    //计算出所绘制线的基础面几何对象
                    Point3Ds point3DsList = new Point3Ds();
                    // Each part becomes one part of line3d with every Z set to BaseAltitude; the
                    // first part creates the line and later parts are appended. A two-part line
                    // with 3 and 2 points and a base altitude of 5 yields parts of 3 and 2 points,
                    // all at Z 5.
                    for (int i = 0; i < line.PartCount; i++)
                    {
                        Point2Ds point2DsTemp = line[i];
                        // The same Point3Ds instance is emptied and refilled for each part.
                        point3DsList.Clear();
                        for (int j = 0; j < point2DsTemp.Count; j++)
                        {
                            Point2D point2D = point2DsTemp[j];
                            point3DsList.Add(new Point3D(point2D.X, point2D.Y, this.BaseAltitude));
                        }
                        if (line3d == null)
                        {
                            line3d = new GeoLine3D(point3DsList);
                        }
                        else
                        {
                            line3d.AddPart(point3DsList);
                        }
                    }

                    m_CutFillResult = CalculationTerrain.CutFill(m_sourceDataset,
                        line3d, this.BufferRadius, roundHead, m_resultDatasource, resultName);
                }
                else if (this.CutFillGeometry.Type == GeometryType.GeoLine3D)
                {
                    bool roundHead = m_comboBoxHeafType.SelectedIndex == 1;
                    // 如果用户设置了基础面高程，线的高程都加上基础面高程
                    if (this.BaseAltitude != 0)
                    {
                        // Each vertex's Z is raised by the base altitude and written back through
                        // the part indexer; a vertex at Z 12 with base altitude 3 becomes Z 15.
                        GeoLine3D line3D = this.CutFillGeometry as GeoLine3D;
                        for (int i = 0; i < line3D.PartCount; i++)
                        {
                            for (int j = 0; j < line3D[i].Count; j++)
                            {
                                Point3D point3Dtemp = line3D[i][j];
                                point3Dtemp.Z += this.BaseAltitude;
                                line3D[i][j] = point3Dtemp;
                            }
                        }
                    }
                    // Uses the same buffer radius and head flag as the 2D line branch.
                    m_CutFillResult = CalculationTerrain.CutFill(m_sourceDataset,
                        this.CutFillGeometry as GeoLine3D, this.BufferRadius, roundHead, m_resultDatasource, resultName);
                }
            }
            catch (Exception ex)
            {
                string dErrorMessage = ex.Message;
                // A message mentioning "dBufferRadius" is reported as an illegal buffer radius;
                // any other exception is logged in full under this function ID.
                if (dErrorMessage != null && dErrorMessage.Contains("dBufferRadius"))
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_BufferIllegal);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CutFillGeometry);
                }
            }
            finally
            {
                CalculationTerrain.Stepped -= CalculationTerrain_Stepped;
            }

            // The result is what DoWork hands back to m_buttonOK_Click.
            return m_CutFillResult != null;
        }

        /// <summary>
        /// 在 CalculationTerrain 中发生变化的时候调用的事件方法
        /// </summary>
        private void CalculationTerrain_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            // Exceptions here are swallowed, so progress reporting cannot end the calculation.
            try
            {
                // Forwards the message, percent and remaining time to the progress form.
                m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    // Setting Cancel asks the running calculation to stop once the user cancels in
                    // the progress form.
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 进度条按钮点击事件
        /// </summary>
        private void m_progressForm_ProgressActionChanged(object sender, SuperMap.Desktop.UI._FormProgressBar.ProgressEventArgs e)
        {
            try
            {
                if (e.ProgressFormAction == ProgressFormAction.CloseProgress)
                {
                    this.Close();
                }
                else if (e.ProgressFormAction == ProgressFormAction.WaitCursor)
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                else if (e.ProgressFormAction == ProgressFormAction.NormalCursor)
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消之前的操作
        /// </summary>
        private void ActiveForm_MouseUp(object sender, MouseEventArgs e)
        {
            // 鼠标右击取消当前操作
            if (e.Button == MouseButtons.Right && this.Visible == false)
            {
                // Reacts only to right-clicks while the dialog is hidden, that is, during a pick
                // or draw; the sender's type tells map from scene.
                Control activeControl = sender as Control;
                if (activeControl is SuperMap.UI.MapControl)
                {
                    // The map form is taken from the control's Parent.
                    IFormMap activeMap = activeControl.Parent as IFormMap;
                    UnRegisterMapEvent(activeMap);
                    // 取消几何对象绘制
                    activeMap.GeometryDrawingManager.CurrentGeometryDrawing = null;
                    activeMap.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.None;
                    // 设置地图控件为八方向鼠标模式
                    activeMap.MapControl.Action = SuperMap.UI.Action.RectSelect;
                    // Restores default interaction; the dialog then comes back modally with any
                    // geometry chosen earlier still set.
                    activeMap.MapControl.InteractionMode = SuperMap.UI.InteractionMode.Default;
                    SetButtonOKStatus();
                    this.ShowDialog(Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase);
                }
                else if (activeControl is SuperMap.UI.SceneControl)
                {
                    // The flag is consumed on every right-click in a scene, so after an accepted
                    // drawing only one MouseUp is skipped.
                    bool hasDrawGeometry = this.m_HasDrawGeometry;
                    this.m_HasDrawGeometry = false;
                    if (!hasDrawGeometry)
                    {
                        IFormScene activeScene = activeControl.Parent as IFormScene;
                        UnRegisterSceneEvent(activeScene);
                        // 取消几何对象绘制
                        activeScene.GeometryDrawingManager.CurrentGeometryDrawing = null;
                        activeScene.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.None;
                        SetButtonOKStatus();
                        // Reopens modally with the main form as owner, just as the map branch
                        // does.
                        this.ShowDialog(Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase);
                    }
                }
            }
        }

        /// <summary>
        /// 从地图或场景中选择几何对象
        /// </summary>
        private void selectButton_Click(object sender, EventArgs e)
        {
            // The clicked item's text becomes the button caption, showing which route is in use.
            m_ButtonSelectGeometry.Text = (sender as ToolStripMenuItem).Text;

            // Hiding instead of closing keeps the dialog's state, so the event handlers can reopen
            // it with ShowDialog.
            this.Hide();
            (Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase).Activate();
            // The previous geometry's tracking entry is removed before a new one is chosen.
            TrackingLayerRemoveCutFillGeometry(Application.ActiveForm);

            IForm activeForm = Application.ActiveForm;
            if (activeForm is IFormMap)
            {
                // 取消以前在当前地图或在场景的选择
                IFormMap activeMap = activeForm as IFormMap;
                // EditVertex is the map action during the pick; all layer selections are cleared
                // next, so FindSelection in MapControl_GeometrySelected sees only the new pick.
                activeMap.MapControl.Action = SuperMap.UI.Action.EditVertex;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_Select_Map, InfoType.Information);
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(activeMap.MapControl.Map);
                for (int i = 0; i < layers.Count; i++)
                {
                    SuperMap.Mapping.Layer layerItem = layers[i];
                    if (layerItem.Selection != null)
                    {
                        layerItem.Selection.Clear();
                    }
                }

                // 地图事件
                UnRegisterMapEvent(activeMap);
                // Handlers are removed first and then added, so repeated clicks never stack
                // duplicate subscriptions; MouseUp allows a right-click cancel and
                // GeometrySelected delivers the pick.
                activeMap.MapControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActiveForm_MouseUp);
                activeMap.MapControl.GeometrySelected += new SuperMap.UI.GeometrySelectedEventHandler(this.MapControl_GeometrySelected);
            }

            if (activeForm is IFormScene)
            {
                // 取消以前在当前地图或在场景的选择
                IFormScene activeScene = activeForm as IFormScene;
                // Select3D is the scene action; as in the map branch, every layer selection is
                // cleared first.
                activeScene.SceneControl.Action = SuperMap.UI.Action3D.Select3D;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_Select_Scene, InfoType.Information);
                for (int i = 0; i < activeScene.SceneControl.Scene.Layers.Count; i++)
                {
                    SuperMap.Realspace.Layer3D layerItem = activeScene.SceneControl.Scene.Layers[i];
                    if (layerItem.Selection != null)
                    {
                        layerItem.Selection.Clear();
                    }
                }

                // 三维事件
                UnRegisterSceneEvent(activeScene);
                // Only ObjectSelected is subscribed for scenes.
                activeScene.SceneControl.ObjectSelected += new SuperMap.UI.ObjectSelectedEventHandler(this.SceneControl_ObjectSelected);
            }
        }

        /// <summary>
        /// 在场景控件中选择几何对象后显示界面
        /// </summary>
        private void SceneControl_ObjectSelected(object sender, SuperMap.UI.ObjectSelectedEventArgs e)
        {
            // Only the first selection of the active scene, and only its first object, is used.
            IFormScene activeScene = Application.ActiveForm as IFormScene;
            SuperMap.Realspace.Selection3D[] selections = activeScene.SceneControl.Scene.FindSelection(true);
            if (selections.Length > 0 && selections[0] != null && selections[0].Count > 0)
            {
                // 将选择的数据记录放到recordset
                Recordset recordset = selections[0].ToRecordset();
                recordset.MoveFirst();
                // The geometry is stored before its type is checked, so an unsuitable pick
                // replaces CutFillGeometry; the user is told and the event stays subscribed for
                // another try.
                this.CutFillGeometry = recordset.GetGeometry();
                recordset.Dispose();
                if (this.CutFillGeometry.Type == GeometryType.GeoRegion ||
                    this.CutFillGeometry.Type == GeometryType.GeoLine3D ||
                    this.CutFillGeometry.Type == GeometryType.GeoLine)
                {
                    // An accepted pick unsubscribes and reopens the dialog modally with the main
                    // form as owner.
                    UnRegisterSceneEvent(activeScene);
                    SetButtonOKStatus();
                    this.ShowDialog(Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_selectTypeNotCorrect, InfoType.Information);
                }
            }
        }

        /// <summary>
        /// 在地图控件中选择几何对象后显示界面
        /// </summary>
        private void MapControl_GeometrySelected(object sender, SuperMap.UI.GeometrySelectedEventArgs e)
        {
            IFormMap activeMap = Application.ActiveForm as IFormMap;
            SuperMap.Mapping.Selection[] selections = activeMap.MapControl.Map.FindSelection(true);
            if (selections.Length > 0 && selections[0] != null && selections[0].Count > 0)
            {
                Recordset recordset = selections[0].ToRecordset();
                recordset.MoveFirst();
                // As in the scene handler, the geometry is stored before the type check, and a
                // wrong type leaves the events subscribed.
                this.CutFillGeometry = recordset.GetGeometry();
                recordset.Dispose();
                if (this.CutFillGeometry.Type == GeometryType.GeoRegion ||
                    this.CutFillGeometry.Type == GeometryType.GeoLine3D ||
                    this.CutFillGeometry.Type == GeometryType.GeoLine)
                {
                    // After an accepted map pick the action goes back to rectangle selection
                    // before the dialog reopens.
                    UnRegisterMapEvent(activeMap);
                    // 设置为八方向鼠标
                    activeMap.MapControl.Action = SuperMap.UI.Action.RectSelect;
                    SetButtonOKStatus();
                    this.ShowDialog(Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_selectTypeNotCorrect, InfoType.Information);
                }
            }
        }

        /// <summary>
        /// 使用区几何对象绘制
        /// </summary>
        private void regionDrawButton_Click(object sender, EventArgs e)
        {
            m_ButtonSelectGeometry.Text = (sender as ToolStripMenuItem).Text;

            this.Hide();
            (Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase).Activate();
            TrackingLayerRemoveCutFillGeometry(Application.ActiveForm);

            IForm activeForm = Application.ActiveForm;
            if (activeForm is IFormMap)
            {
                IFormMap activeMap = activeForm as IFormMap;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_Draw_MapRegion, InfoType.Information);

                // 设置九方向鼠标
                activeMap.GeometryDrawingManager.CurrentGeometryDrawing = new GeometryDrawingPolygon();
                // A polygon drawing is started; the finished geometry arrives through the
                // DrawingTracked subscription below, and a right-click ends it through MouseUp.
                activeMap.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.DrawingEnding;

                //地图事件
                UnRegisterMapEvent(activeMap);
                // 用于结束RegionDrawing绘制
                activeMap.MapControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActiveForm_MouseUp);
                // 跟踪图层上用于指示选取或绘制的几何对象的绘制要素。
                // 用于上次绘制完成后,由于三维VSC的OnMouseUp触发通过Visible的值来判断是否显示界面，如果在跟踪图层绘制的时候还未绘制完成，
                // 此时Visible的值为false。
                activeMap.GeometryDrawingManager.DrawingTracked += new System.EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked);
            }

            if (activeForm is IFormScene)
            {
                IFormScene activeScene = activeForm as IFormScene;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_Draw_SceneRegion, InfoType.Information);

                // 设置九方向鼠标
                activeScene.GeometryDrawingManager.CurrentGeometryDrawing = new GeometryDrawingPolygon();
                // Scene counterpart with a polygon drawing; its result arrives through
                // DrawingTracked2.
                activeScene.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.DrawingEnding;

                // 三维事件
                UnRegisterSceneEvent(activeScene);
                // 用于结束Polygon绘制
                activeScene.SceneControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActiveForm_MouseUp);
                // 跟踪图层上用于指示选取或绘制的几何对象的绘制要素。
                // 用于上次绘制完成后,由于三维VSC的OnMouseUp触发通过Visible的值来判断是否显示界面，如果在跟踪图层绘制的时候还未绘制完成，此时Visible的值为false。
                activeScene.GeometryDrawingManager.DrawingTracked += new System.EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked2);
            }
        }

        /// <summary>
        /// 在地图控件中绘制Region后显示界面
        /// </summary>
        private void GeometryDrawingManager_DrawingTracked(object sender, DrawingTrackedEventArgs e)
        {
            // Handles only map drawings, since it is subscribed only on map drawing managers.
            IFormMap activeMap = Application.ActiveForm as IFormMap;
            PrjCoordSys prjCoordSys = null;
            if (activeMap.MapControl != null && activeMap.MapControl.Map.PrjCoordSys != null)
            {
                prjCoordSys = activeMap.MapControl.Map.PrjCoordSys;
            }
            Geometry geometry = e.Geometry;
            DatasetGrid datasetGrid = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
            // Converts only when a grid is selected, a geometry and a map projection exist,
            // neither side is a non-earth system, and the two geographic coordinate system types
            // differ; a map and grid on the same geographic system skip conversion even if their
            // projections differ.
            if (datasetGrid != null && geometry != null && prjCoordSys != null
                && datasetGrid.PrjCoordSys.Type != PrjCoordSysType.NonEarth && prjCoordSys.Type != PrjCoordSysType.NonEarth
                && datasetGrid.PrjCoordSys.GeoCoordSys.Type != prjCoordSys.GeoCoordSys.Type)
            {
                //如果绘制的对象的坐标与参与计算的表面的坐标系不一致，将绘制对象转换至参与计算的表面所有在的坐标系
                CoordSysTransParameter param = new CoordSysTransParameter();
                // Converts from the map's system to the grid's with default transformation
                // parameters and the coordinate-frame method.
                CoordSysTranslator.Convert(geometry, prjCoordSys, datasetGrid.PrjCoordSys, param, CoordSysTransMethod.MTH_COORDINATE_FRAME);
            }
            this.CutFillGeometry = geometry;
            if (this.CutFillGeometry != null)
            {
                // Map drawings accept regions and 2D lines; the tracking entry is added before the
                // events are removed and drawing is stopped.
                if (this.CutFillGeometry.Type == GeometryType.GeoRegion ||
                    this.CutFillGeometry.Type == GeometryType.GeoLine)
                {
                    TrackingLayerAddCutFillGeometry(activeMap);
                    UnRegisterMapEvent(activeMap);
                    // 取消几何对象绘制
                    activeMap.GeometryDrawingManager.CurrentGeometryDrawing = null;
                    activeMap.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.None;
                    SetButtonOKStatus();
                    // Reopens modally with the new geometry, so OK can become enabled.
                    this.ShowDialog(Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase);
                }
            }
        }

        /// <summary>
        /// 在三维球控件中绘制Region后显示界面
        /// </summary>
        private void GeometryDrawingManager_DrawingTracked2(object sender, DrawingTrackedEventArgs e)
        {
            // The scene's own coordinate system is not read; only the scene type is checked.
            IFormScene activeScene = Application.ActiveForm as IFormScene;
            Geometry geometry = e.Geometry;
            DatasetGrid datasetGrid = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
            //如果绘制的Region对象与参与计算的表面的坐标系不一致，将Region对象坐标系转换为经纬度坐标系
            if (datasetGrid != null && geometry != null && datasetGrid.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude
                && activeScene.SceneControl.Scene.Type == SceneType.Globe)
            {
                PrjCoordSys datasourcePrjcoor = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
                datasourcePrjcoor.GeoCoordSys.Type = GeoCoordSysType.GCS_WGS_1984;
                CoordSysTransParameter param = new CoordSysTransParameter();
                // WGS84投影到墨托卡托投影，南北极地区可能会投影失败
                CoordSysTranslator.Convert(geometry, datasourcePrjcoor, datasetGrid.PrjCoordSys, param, CoordSysTransMethod.MTH_COORDINATE_FRAME);
            }
            this.CutFillGeometry = geometry;
            if (this.CutFillGeometry != null)
            {
                // Scene drawings accept regions and 3D lines, not 2D lines.
                if (this.CutFillGeometry.Type == GeometryType.GeoRegion ||
                    this.CutFillGeometry.Type == GeometryType.GeoLine3D)
                {
                    // 设置m_HasDrawGeometry为true，解决实体版三维上下文菜单的问题，不用绘制两次才显示结果
                    this.m_HasDrawGeometry = true;
                    UnRegisterSceneEvent(activeScene);
                    // 取消几何对象绘制
                    activeScene.GeometryDrawingManager.CurrentGeometryDrawing = null;
                    activeScene.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.None;
                    SetButtonOKStatus();
                    // 设置跟踪几何对象样式
                    if (this.CutFillGeometry.Type == GeometryType.GeoLine3D)
                    {
                        (this.CutFillGeometry as GeoLine3D).Style3D = GetTrackingGeometryStyle3D();
                    }
                    // Added after the 3D style is set, so the shown line uses absolute altitude.
                    TrackingLayerAddCutFillGeometry(activeScene);
                    this.ShowDialog(Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase);
                }
            }
        }

        /// <summary>
        /// 使用线几何对象绘制
        /// </summary>
        private void lineDrawButton_Click(object sender, EventArgs e)
        {
            m_ButtonSelectGeometry.Text = (sender as ToolStripMenuItem).Text;

            this.Hide();
            (Application.ActiveApplication.MainForm as SuperMap.Desktop.FormBase).Activate();
            TrackingLayerRemoveCutFillGeometry(Application.ActiveForm);

            IForm activeForm = Application.ActiveForm;
            if (activeForm is IFormMap)
            {
                IFormMap activeMap = activeForm as IFormMap;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_Draw_MapLine, InfoType.Information);

                // 设置九方向鼠标
                activeMap.GeometryDrawingManager.CurrentGeometryDrawing = new GeometryDrawingPolyLine();
                // A map line drawing yields a 2D GeoLine, which DoCutFillGeometry lifts to the
                // base altitude.
                activeMap.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.DrawingEnding;

                //地图事件
                UnRegisterMapEvent(activeMap);
                // 用于结束RegionDrawing绘制
                activeMap.MapControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActiveForm_MouseUp);
                // 跟踪图层上用于指示选取或绘制的几何对象的绘制要素。
                // 用于上次绘制完成后,由于三维VSC的OnMouseUp触发通过Visible的值来判断是否显示界面，如果在跟踪图层绘制的时候还未绘制完成，此时Visible的值为false。
                activeMap.GeometryDrawingManager.DrawingTracked += new System.EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked);
            }

            if (activeForm is IFormScene)
            {
                IFormScene activeScene = activeForm as IFormScene;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_Draw_SceneLine3D, InfoType.Information);

                // 设置九方向鼠标
                activeScene.GeometryDrawingManager.CurrentGeometryDrawing = new GeometryDrawingPolyLine3D();
                // The scene uses a 3D polyline drawing, giving a GeoLine3D whose Z values
                // DoCutFillGeometry raises by any non-zero base altitude.
                activeScene.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.DrawingEnding;

                // 三维事件
                UnRegisterSceneEvent(activeScene);
                // 用于结束Polyline绘制
                activeScene.SceneControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActiveForm_MouseUp);
                // 跟踪图层上用于指示选取或绘制的几何对象的绘制要素。
                // 用于上次绘制完成后,由于三维VSC的OnMouseUp触发通过Visible的值来判断是否显示界面，如果在跟踪图层绘制的时候还未绘制完成，此时Visible的值为false。
                activeScene.GeometryDrawingManager.DrawingTracked += new System.EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked2);
            }
        }

        // 当界面被关闭时，取消之前在地图或场景中显示且没有被移除的选择集和几何绘制要素
        private void _FormCutFillGeometry_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing a modal dialog through OK, Cancel or Escape raises both this event and
            // FormClosed; the second removal finds no tagged entry and does nothing.
            TrackingLayerRemoveCutFillGeometry(Application.ActiveForm);
        }

        private void _FormCutFillGeometry_FormClosed(object sender, FormClosedEventArgs e)
        {
            TrackingLayerRemoveCutFillGeometry(Application.ActiveForm);
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing explicitly, then lets the base
            // form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBufferRadius = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBufferRadius = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxBufferSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelBufferHeadType = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxDisplayInScene = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxDisplayInMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxBaseAltitude = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelBaseAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_ButtonSelectGeometry = new SuperMap.Desktop.UI.ButtonDropDown();
            this.m_labelGetGeometry = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxHeafType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxBufferSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(308, 75);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(100, 45);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(202, 20);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(100, 19);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(202, 20);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 48);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 22);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 225);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(308, 75);
            this.m_groupBoxResultData.TabIndex = 6;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(100, 46);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(202, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            this.m_textBoxResultDatasetName.TextChanged += new System.EventHandler(this.m_comboBoxResultDataset_TextChanged);
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(100, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(202, 20);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasetName
            // 
            this.m_labelResultDatasetName.AutoSize = true;
            this.m_labelResultDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasetName.Location = new System.Drawing.Point(6, 49);
            this.m_labelResultDatasetName.Name = "m_labelResultDatasetName";
            this.m_labelResultDatasetName.Size = new System.Drawing.Size(77, 12);
            this.m_labelResultDatasetName.TabIndex = 2;
            this.m_labelResultDatasetName.Text = "DatasetName:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_labelBufferRadius
            // 
            this.m_labelBufferRadius.AutoSize = true;
            this.m_labelBufferRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBufferRadius.Location = new System.Drawing.Point(6, 45);
            this.m_labelBufferRadius.Name = "m_labelBufferRadius";
            this.m_labelBufferRadius.Size = new System.Drawing.Size(83, 12);
            this.m_labelBufferRadius.TabIndex = 3;
            this.m_labelBufferRadius.Text = "BufferRadius:";
            // 
            // m_textBoxBufferRadius
            // 
            this.m_textBoxBufferRadius.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBufferRadius.DecimalDigits = 22;
            this.m_textBoxBufferRadius.Location = new System.Drawing.Point(100, 42);
            this.m_textBoxBufferRadius.Name = "m_textBoxBufferRadius";
            this.m_textBoxBufferRadius.Size = new System.Drawing.Size(202, 21);
            this.m_textBoxBufferRadius.TabIndex = 4;
            this.m_textBoxBufferRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBufferRadius.Value = 0D;
            this.m_textBoxBufferRadius.TextChanged += new System.EventHandler(this.m_textBoxBufferRadius_TextChanged);
            this.m_textBoxBufferRadius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textBoxBufferRadius_KeyPress);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(158, 334);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 9;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(239, 334);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 10;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxBufferSetting
            // 
            this.m_groupBoxBufferSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBufferSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBufferSetting.Controls.Add(this.m_comboBoxHeafType);
            this.m_groupBoxBufferSetting.Controls.Add(this.m_textBoxBufferRadius);
            this.m_groupBoxBufferSetting.Controls.Add(this.m_labelBufferHeadType);
            this.m_groupBoxBufferSetting.Controls.Add(this.m_labelBufferRadius);
            this.m_groupBoxBufferSetting.Location = new System.Drawing.Point(12, 149);
            this.m_groupBoxBufferSetting.Name = "m_groupBoxBufferSetting";
            this.m_groupBoxBufferSetting.Size = new System.Drawing.Size(308, 70);
            this.m_groupBoxBufferSetting.TabIndex = 5;
            this.m_groupBoxBufferSetting.TabStop = false;
            this.m_groupBoxBufferSetting.Text = "BufferSetting";
            // 
            // m_labelBufferHeadType
            // 
            this.m_labelBufferHeadType.AutoSize = true;
            this.m_labelBufferHeadType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBufferHeadType.Location = new System.Drawing.Point(6, 22);
            this.m_labelBufferHeadType.Name = "m_labelBufferHeadType";
            this.m_labelBufferHeadType.Size = new System.Drawing.Size(59, 12);
            this.m_labelBufferHeadType.TabIndex = 0;
            this.m_labelBufferHeadType.Text = "HeadType:";
            // 
            // m_checkBoxDisplayInScene
            // 
            this.m_checkBoxDisplayInScene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxDisplayInScene.AutoSize = true;
            this.m_checkBoxDisplayInScene.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayInScene.Location = new System.Drawing.Point(194, 306);
            this.m_checkBoxDisplayInScene.Name = "m_checkBoxDisplayInScene";
            this.m_checkBoxDisplayInScene.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxDisplayInScene.TabIndex = 8;
            this.m_checkBoxDisplayInScene.Text = "IsDisplayInScene";
            this.m_checkBoxDisplayInScene.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxDisplayInMap
            // 
            this.m_checkBoxDisplayInMap.AutoSize = true;
            this.m_checkBoxDisplayInMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayInMap.Checked = true;
            this.m_checkBoxDisplayInMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxDisplayInMap.Location = new System.Drawing.Point(20, 306);
            this.m_checkBoxDisplayInMap.Name = "m_checkBoxDisplayInMap";
            this.m_checkBoxDisplayInMap.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxDisplayInMap.TabIndex = 7;
            this.m_checkBoxDisplayInMap.Text = "IsDisplayInMap";
            this.m_checkBoxDisplayInMap.UseVisualStyleBackColor = true;
            // 
            // m_textBoxBaseAltitude
            // 
            this.m_textBoxBaseAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBaseAltitude.Location = new System.Drawing.Point(112, 122);
            this.m_textBoxBaseAltitude.Name = "m_textBoxBaseAltitude";
            this.m_textBoxBaseAltitude.Size = new System.Drawing.Size(202, 21);
            this.m_textBoxBaseAltitude.TabIndex = 4;
            this.m_textBoxBaseAltitude.TextChanged += new System.EventHandler(this.m_textBoxBaseAltitude_TextChanged);
            this.m_textBoxBaseAltitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textBoxBaseAltitude_KeyPress);
            // 
            // m_labelBaseAltitude
            // 
            this.m_labelBaseAltitude.AutoSize = true;
            this.m_labelBaseAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBaseAltitude.Location = new System.Drawing.Point(18, 125);
            this.m_labelBaseAltitude.Name = "m_labelBaseAltitude";
            this.m_labelBaseAltitude.Size = new System.Drawing.Size(83, 12);
            this.m_labelBaseAltitude.TabIndex = 3;
            this.m_labelBaseAltitude.Text = "BaseAltitude:";
            // 
            // m_ButtonSelectGeometry
            // 
            this.m_ButtonSelectGeometry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonSelectGeometry.AutoChecked = true;
            this.m_ButtonSelectGeometry.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ButtonSelectGeometry.CurrenyItem = null;
            this.m_ButtonSelectGeometry.Location = new System.Drawing.Point(112, 93);
            this.m_ButtonSelectGeometry.Name = "m_ButtonSelectGeometry";
            this.m_ButtonSelectGeometry.Size = new System.Drawing.Size(202, 23);
            this.m_ButtonSelectGeometry.TabIndex = 2;
            this.m_ButtonSelectGeometry.Text = "Select";
            this.m_ButtonSelectGeometry.UseVisualStyleBackColor = true;
            // 
            // m_labelGetGeometry
            // 
            this.m_labelGetGeometry.AutoSize = true;
            this.m_labelGetGeometry.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGetGeometry.Location = new System.Drawing.Point(18, 98);
            this.m_labelGetGeometry.Name = "m_labelGetGeometry";
            this.m_labelGetGeometry.Size = new System.Drawing.Size(77, 12);
            this.m_labelGetGeometry.TabIndex = 1;
            this.m_labelGetGeometry.Text = "GetGeometry:";
            // 
            // m_comboBoxHeafType
            // 
            this.m_comboBoxHeafType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxHeafType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxHeafType.FormattingEnabled = true;
            this.m_comboBoxHeafType.Location = new System.Drawing.Point(100, 16);
            this.m_comboBoxHeafType.Name = "m_comboBoxHeafType";
            this.m_comboBoxHeafType.Size = new System.Drawing.Size(202, 20);
            this.m_comboBoxHeafType.TabIndex = 5;
            // 
            // _FormCutFillGeometry
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 369);
            this.Controls.Add(this.m_labelGetGeometry);
            this.Controls.Add(this.m_ButtonSelectGeometry);
            this.Controls.Add(this.m_textBoxBaseAltitude);
            this.Controls.Add(this.m_labelBaseAltitude);
            this.Controls.Add(this.m_checkBoxDisplayInScene);
            this.Controls.Add(this.m_checkBoxDisplayInMap);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxBufferSetting);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCutFillGeometry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CutFillGeometry";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormCutFillGeometry_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._FormCutFillGeometry_FormClosed);
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxBufferSetting.ResumeLayout(false);
            this.m_groupBoxBufferSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
