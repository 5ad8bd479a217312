/*
 * Computes, from a grid dataset, a target volume and a choice between two combo entries, the
 * altitude that CalculationTerrain.CutFill returns, over the whole grid or only inside a region.
 * To get that region the dialog hides itself and subscribes to the active map or scene window, so
 * the user can either select an existing region or draw a polygon. When a region arrives, the
 * handler stores it in CutFillGeometry, may show it on the tracking layer, unsubscribes, and
 * reopens the dialog modally. A right-click while hidden abandons picking and reopens the dialog.
 * CheckButtonEnable is rerun after each change to decide whether Calculate is clickable.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Analyst.SpatialAnalyst;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Mapping;
    using SuperMap.Realspace;
    using SuperMap.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Resources = SuperMap.Desktop.Properties.Resources;

    /// <summary>
    /// The dialog is hidden, not closed, while the user picks on the map or scene, and each region
    /// handler reshows it with ShowDialog, so field values survive across picks.
    /// </summary>
    public class _FormCutFillAltitude : UIForm
    {
        private ButtonDropDown m_ButtonSelectGeometry;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private UICheckBox m_checkboxGetGeometry;
        private ComboBoxDataset m_comboBoxDataset;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UIComboBox m_comboBoxType;
        private IContainer m_components;
        private DatasetGrid m_datasetGrid;
        private UILabel m_labelAltitude;
        private UILabel m_labelDataset;
        private UILabel m_labelDatasource;
        private UILabel m_labelType;
        private UILabel m_labelvolume;
        private UIGroupBox m_groupBoxDatasource;
        private UIGroupBox m_groupBoxPara;
        private UIGroupBox m_groupBoxresult;
        /// <summary>
        /// Set by GeometryDrawingManager_DrawingTracked2 once a scene polygon is accepted;
        /// ActiveForm_MouseUp reads and clears it and skips its abandon path when it was set.
        /// </summary>
        private bool m_HasDrawGeometry;
        /// <summary>
        /// Backing field for CutFillGeometry; read by the OK handler and by the tracking-layer
        /// helpers.
        /// </summary>
        private Geometry m_CutFillGeometry;
        /// <summary>
        /// Tag under which the region is stored in the map or scene tracking layer, so the add,
        /// replace and remove helpers all find the same single entry.
        /// </summary>
        private string m_TrackingCutFillGeometryTag = "CutFillGeometry";
        private TextBoxNumeric m_textBoxNumericVolume;
        private UITextBox m_textBoxAltitude;
        private double m_volumn;

        /// <summary>
        /// InitializeComponent must run first, because InitialResources and the lines below use the
        /// controls it creates.
        /// </summary>
        public _FormCutFillAltitude()
        {
            this.InitializeComponent();
            this.InitialResources();
            base.FormClosed += new FormClosedEventHandler(this._FormCutFillAltitude_FormClosed);
            // The dataset combo lists only grid datasets, because the calculation takes a
            // DatasetGrid.
            this.m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            this.m_comboBoxDataset.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
            // Seeds the grid used by the calculation; afterwards only
            // m_comboBoxDataset_SelectedIndexChanged updates it.
            this.m_datasetGrid = this.m_comboBoxDataset.SelectedDataset as DatasetGrid;
            this.m_volumn = this.m_textBoxNumericVolume.Value;
            // AddDropdown reads Application.ActiveForm, so the menu reflects the window that is
            // active when the dialog is created.
            this.AddDropdown();
            this.CheckButtonEnable();
        }

        /// <summary>
        /// Builds the two entries of the region button, "select" and "draw", each tied to its own
        /// click handler. "Select" is enabled only if the active map has a layer whose dataset is
        /// CAD or Region, or the active scene has a dataset layer of those types.
        /// </summary>
        private void AddDropdown()
        {
            ToolStripMenuItem item = new ToolStripMenuItem
            {
                Text = SpatialAnalystResources.String_CutFill_Geometry_Select
            };
            this.m_ButtonSelectGeometry.AddItem(item, new EventHandler(this.selectButton_Click));
            IForm activeForm = Application.ActiveForm;
            bool hasRegionLayer = false;
            // For a map, every layer returned by MapWrap.GetLayers is checked, and the loop stops
            // at the first CAD or Region dataset.
            if (activeForm is IFormMap)
            {
                IFormMap map = activeForm as IFormMap;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
                for (int j = 0; j < layers.Count; j++)
                {
                    if ((layers[j].Dataset.Type == DatasetType.CAD) || (layers[j].Dataset.Type == DatasetType.Region))
                    {
                        hasRegionLayer = true;
                        break;
                    }
                }
            }
            else if (activeForm is IFormScene)
            {
                IFormScene scene = activeForm as IFormScene;
                Layer3Ds layer3Ds = scene.SceneControl.Scene.Layers;
                for (int k = 0; k < layer3Ds.Count; k++)
                {
                    // Scene layers that are not Layer3DDataset have no dataset to test and are
                    // skipped.
                    Layer3DDataset dataset = layer3Ds[k] as Layer3DDataset;
                    if (dataset != null)
                    {
                        if ((dataset.Dataset.Type == DatasetType.CAD) || (dataset.Dataset.Type == DatasetType.Region))
                        {
                            hasRegionLayer = true;
                            break;
                        }
                        continue;
                    }
                }
            }
            item.Enabled = hasRegionLayer;
            ToolStripMenuItem item2 = new ToolStripMenuItem
            {
                Text = SpatialAnalystResources.String_CutFill_Geometry_DrawGeoRegion
            };
            this.m_ButtonSelectGeometry.AddItem(item2, new EventHandler(this.regionDrawButton_Click));
            // When selecting is not possible, drawing becomes the current item and the button
            // caption, so the button does not offer a disabled action.
            if (!item.Enabled)
            {
                this.m_ButtonSelectGeometry.CurrenyItem = item2;
                this.m_ButtonSelectGeometry.Text = item2.Text;
            }
        }

        /// <summary>
        /// A right-click on the map or scene while the dialog is hidden means the user gives up
        /// picking. The handler unsubscribes, clears the drawing tool, and reopens the dialog with
        /// the previous region unchanged.
        /// </summary>
        private void ActiveForm_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-clicks while the dialog is visible are ignored, because the handlers only
            // matter during a pick session.
            if ((e.Button == MouseButtons.Right) && !base.Visible)
            {
                Control control = sender as Control;
                if (control is MapControl)
                {
                    IFormMap parent = control.Parent as IFormMap;
                    this.UnRegisterMapEvent(parent);
                    parent.GeometryDrawingManager.CurrentGeometryDrawing = null;
                    parent.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.None;
                    // Returns the map to edit mode with pan, so the select or draw action started
                    // by the click handlers does not stay active.
                    parent.MapControl.InteractionMode = SuperMap.UI.InteractionMode.Edit;
                    parent.MapControl.Action = SuperMap.UI.Action.Pan;
                    this.CheckButtonEnable();
                    base.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                }
                else if (control is SceneControl)
                {
                    // The flag is consumed here. If a scene polygon had just been accepted,
                    // DrawingTracked2 has already unsubscribed and reopened the dialog, so nothing
                    // more is done.
                    bool hadDrawnGeometry = this.m_HasDrawGeometry;
                    this.m_HasDrawGeometry = false;
                    if (!hadDrawnGeometry)
                    {
                        IFormScene scene = control.Parent as IFormScene;
                        this.UnRegisterSceneEvent(scene);
                        scene.GeometryDrawingManager.CurrentGeometryDrawing = null;
                        scene.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.None;
                        this.CheckButtonEnable();
                        base.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes which controls are enabled. The zone checkbox needs at least one workspace
        /// datasource and an active map or scene window, and the region button follows checkbox
        /// enabled-and-checked. Calculate needs a selected dataset and a volume above 0, plus a
        /// stored GeoRegion whenever the region button is enabled. Example: volume 500, box
        /// checked, no region gives a disabled Calculate; unchecking the box enables it.
        /// </summary>
        public void CheckButtonEnable()
        {
            IForm activeForm = Application.ActiveForm;
            this.m_checkboxGetGeometry.Enabled = (Application.ActiveApplication.Workspace.Datasources.Count > 0) && ((activeForm != null) && ((activeForm is IFormMap) || (activeForm is IFormScene)));
            this.m_ButtonSelectGeometry.Enabled = this.m_checkboxGetGeometry.Enabled && this.m_checkboxGetGeometry.Checked;
            // The last alternative, !m_ButtonSelectGeometry.Enabled, lets the whole-grid case pass
            // without any region.
            if (((this.m_comboBoxDataset.SelectedDataset != null) && (this.m_textBoxNumericVolume.Value > 0.0)) && (((this.CutFillGeometry != null) && ((this.CutFillGeometry.Type == GeometryType.GeoRegion) && this.m_ButtonSelectGeometry.Enabled)) || !this.m_ButtonSelectGeometry.Enabled))
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            {
                this.m_buttonOK.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.m_components != null))
            {
                this.m_components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Style given to every geometry assigned to CutFillGeometry, so the region stands out in
        /// the tracking layer with a blue outline.
        /// </summary>
        private GeoStyle GetTrackingGeometryStyle()
        {
            return new GeoStyle { LineColor = Color.Blue, FillSymbolID = 1};
        }

        private SuperMap.Data.GeoStyle3D GetTrackingGeometryStyle3D()
        {
            return new SuperMap.Data.GeoStyle3D { AltitudeMode = AltitudeMode.Absolute};
        }

        /// <summary>
        /// Handles a finished polygon in a map window. If the map and the grid both have
        /// earth-based coordinate systems whose geographic systems differ, the polygon is converted
        /// in place from the map's system to the grid's. A GeoRegion is then stored and shown, the
        /// handlers and drawing tool are cleared, and the dialog reopens.
        /// </summary>
        private void GeometryDrawingManager_DrawingTracked(object sender, DrawingTrackedEventArgs e)
        {
            IFormMap activeForm = Application.ActiveForm as IFormMap;
            PrjCoordSys sys = null;
            if ((activeForm.MapControl != null) && (activeForm.MapControl.Map.PrjCoordSys != null))
            {
                sys = activeForm.MapControl.Map.PrjCoordSys;
            }
            Geometry geometry = e.Geometry;
            DatasetGrid selectedDataset = this.m_comboBoxDataset.SelectedDataset as DatasetGrid;
            // No conversion happens when the map has no coordinate system, when either side is
            // NonEarth, or when both share the same geographic system type.
            if (((selectedDataset != null) && (geometry != null)) && (((sys != null) && (selectedDataset.PrjCoordSys.Type != PrjCoordSysType.NonEarth)) && ((sys.Type != PrjCoordSysType.NonEarth) && (selectedDataset.PrjCoordSys.GeoCoordSys.Type != sys.GeoCoordSys.Type))))
            {
                CoordSysTransParameter parameter = new CoordSysTransParameter();
                CoordSysTranslator.Convert(geometry, sys, selectedDataset.PrjCoordSys, parameter, CoordSysTransMethod.CoordinateFrame);
            }
            this.CutFillGeometry = geometry;
            if ((this.CutFillGeometry != null) && (this.CutFillGeometry.Type == GeometryType.GeoRegion))
            {
                // Must follow the assignment above, because the tracking-layer helper reads
                // CutFillGeometry.
                this.TrackingLayerAddCutFillGeometry(activeForm);
                this.UnRegisterMapEvent(activeForm);
                activeForm.GeometryDrawingManager.CurrentGeometryDrawing = null;
                activeForm.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.None;
                this.CheckButtonEnable();
                base.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
            }
        }

        /// <summary>
        /// Handles a finished polygon in a scene window. In a Globe scene the polygon is taken as
        /// WGS1984 geographic coordinates and converted into the grid's system, unless the grid is
        /// already Geographic. Only a GeoRegion replaces the stored region; anything else leaves
        /// the previous one in place.
        /// </summary>
        private void GeometryDrawingManager_DrawingTracked2(object sender, DrawingTrackedEventArgs e)
        {
            IFormScene activeForm = Application.ActiveForm as IFormScene;
            Geometry geometry = e.Geometry;
            DatasetGrid selectedDataset = this.m_comboBoxDataset.SelectedDataset as DatasetGrid;
            if (((selectedDataset != null) && (geometry != null)) && ((selectedDataset.PrjCoordSys.Type != PrjCoordSysType.Geographic) && (activeForm.SceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)))
            {
                PrjCoordSys prjCoordSys = new PrjCoordSys(PrjCoordSysType.Geographic)
                {
                    GeoCoordSys = { Type = GeoCoordSysType.WGS1984}
                };
                CoordSysTransParameter parameter = new CoordSysTransParameter();
                CoordSysTranslator.Convert(geometry, prjCoordSys, selectedDataset.PrjCoordSys, parameter, CoordSysTransMethod.CoordinateFrame);
            }
            if (geometry.Type == GeometryType.GeoRegion)
            {
                this.CutFillGeometry = geometry;
            }
            if ((this.CutFillGeometry != null) && (this.CutFillGeometry.Type == GeometryType.GeoRegion))
            {
                // Marks the accept so the right-click MouseUp that follows is not handled as an
                // abandon.
                this.m_HasDrawGeometry = true;
                this.UnRegisterSceneEvent(activeForm);
                activeForm.GeometryDrawingManager.CurrentGeometryDrawing = null;
                activeForm.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.None;
                this.CheckButtonEnable();
                this.TrackingLayerAddCutFillGeometry(activeForm);
                base.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
            }
        }

        /// <summary>
        /// Fills captions from the resource tables. The type combo receives two entries in a fixed
        /// order with index 0 selected, and m_buttonOK_Click passes SelectedIndex == 0 as its cut
        /// flag, so the order matters.
        /// </summary>
        private void InitialResources()
        {
            base.Text = SpatialAnalystResources.String_Inverse_CutFill;
            this.m_buttonOK.Text = SpatialAnalystResources.String_Calculate;
            this.m_buttonCancel.Text = SpatialAnalystResources.String_Close;
            this.m_groupBoxDatasource.Text = Resources.String_GroupBox_SourceData;
            this.m_labelDataset.Text = Resources.String_Label_Dataset;
            this.m_labelDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelvolume.Text = SpatialAnalystResources.String_CutFillVolum;
            this.m_comboBoxType.Items.Add(SpatialAnalystResources.String_Fill);
            this.m_comboBoxType.Items.Add(SpatialAnalystResources.String_Cut);
            this.m_comboBoxType.SelectedIndex = 0;
            this.m_groupBoxresult.Text = SpatialAnalystResources.String_CalculateResult;
            this.m_labelAltitude.Text = SpatialAnalystResources.String_Altitude;
            this.m_groupBoxPara.Text = SpatialAnalystResources.String_Parameter;
            this.m_ButtonSelectGeometry.Text = SpatialAnalystResources.String_CutFill_Geometry_Select;
            this.m_checkboxGetGeometry.Text = SpatialAnalystResources.String_CutFill_Zone;
            this.m_labelType.Text = SpatialAnalystResources.String_CutFill_Type;
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. Dataset, datasource, checkbox
        /// and volume changes feed CheckButtonEnable or the grid field; OK runs the calculation;
        /// Cancel, also the form's CancelButton, closes; Load re-evaluates the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxDatasource = new UIGroupBox();
            this.m_comboBoxDataset = new ComboBoxDataset();
            this.m_labelDataset = new UILabel();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_labelDatasource = new UILabel();
            this.m_groupBoxPara = new UIGroupBox();
            this.m_ButtonSelectGeometry = new ButtonDropDown();
            this.m_labelType = new UILabel();
            this.m_checkboxGetGeometry = new UICheckBox();
            this.m_textBoxNumericVolume = new TextBoxNumeric();
            this.m_labelvolume = new UILabel();
            this.m_groupBoxresult = new UIGroupBox();
            this.m_textBoxAltitude = new UITextBox();
            this.m_labelAltitude = new UILabel();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_comboBoxType = new UIComboBox();
            this.m_groupBoxDatasource.SuspendLayout();
            this.m_groupBoxPara.SuspendLayout();
            this.m_groupBoxresult.SuspendLayout();
            base.SuspendLayout();
            this.m_groupBoxDatasource.BackColor = Color.Transparent;
            this.m_groupBoxDatasource.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxDatasource.Controls.Add(this.m_labelDataset);
            this.m_groupBoxDatasource.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxDatasource.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxDatasource.Location = new Point(12, 12);
            this.m_groupBoxDatasource.Name = "m_groupBoxDatasource";
            this.m_groupBoxDatasource.Size = new Size(0x127, 0x4a);
            this.m_groupBoxDatasource.TabIndex = 0;
            this.m_groupBoxDatasource.TabStop = false;
            this.m_groupBoxDatasource.Text = "uiGroupBox1";
            this.m_comboBoxDataset.BackColor = SystemColors.Window;
            this.m_comboBoxDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new Point(0x67, 0x2e);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new Size(0xb6, 0x16);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = Color.Transparent;
            this.m_labelDataset.Location = new Point(7, 0x31);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new Size(0x2f, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset";
            this.m_comboBoxDatasource.BackColor = SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new Point(0x67, 0x12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new Size(0xb6, 0x16);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = Color.Transparent;
            this.m_labelDatasource.Location = new Point(7, 0x15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new Size(0x41, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource";
            this.m_groupBoxPara.BackColor = Color.Transparent;
            this.m_groupBoxPara.Controls.Add(this.m_comboBoxType);
            this.m_groupBoxPara.Controls.Add(this.m_ButtonSelectGeometry);
            this.m_groupBoxPara.Controls.Add(this.m_labelType);
            this.m_groupBoxPara.Controls.Add(this.m_checkboxGetGeometry);
            this.m_groupBoxPara.Controls.Add(this.m_textBoxNumericVolume);
            this.m_groupBoxPara.Controls.Add(this.m_labelvolume);
            this.m_groupBoxPara.Location = new Point(12, 0x5c);
            this.m_groupBoxPara.Name = "m_groupBoxPara";
            this.m_groupBoxPara.Size = new Size(0x127, 0x68);
            this.m_groupBoxPara.TabIndex = 1;
            this.m_groupBoxPara.TabStop = false;
            this.m_groupBoxPara.Text = "parameter";
            this.m_ButtonSelectGeometry.AutoChecked = true;
            this.m_ButtonSelectGeometry.CheckState = CheckState.Checked;
            this.m_ButtonSelectGeometry.CurrenyItem = null;
            this.m_ButtonSelectGeometry.Location = new Point(0x67, 0x47);
            this.m_ButtonSelectGeometry.Name = "m_ButtonSelectGeometry";
            this.m_ButtonSelectGeometry.Size = new Size(0xb6, 0x17);
            this.m_ButtonSelectGeometry.TabIndex = 5;
            this.m_ButtonSelectGeometry.Text = "Select";
            this.m_ButtonSelectGeometry.UseVisualStyleBackColor = true;
            this.m_labelType.AutoSize = true;
            this.m_labelType.BackColor = Color.Transparent;
            this.m_labelType.Location = new Point(7, 0x15);
            this.m_labelType.Name = "m_labelType";
            this.m_labelType.Size = new Size(0x1d, 12);
            this.m_labelType.TabIndex = 4;
            this.m_labelType.Text = "Type";
            this.m_checkboxGetGeometry.AutoSize = true;
            this.m_checkboxGetGeometry.BackColor = Color.Transparent;
            this.m_checkboxGetGeometry.Location = new Point(9, 0x4b);
            this.m_checkboxGetGeometry.Name = "m_checkboxGetGeometry";
            this.m_checkboxGetGeometry.Size = new Size(90, 0x10);
            this.m_checkboxGetGeometry.TabIndex = 4;
            this.m_checkboxGetGeometry.Text = "GetGeometry";
            this.m_checkboxGetGeometry.UseVisualStyleBackColor = false;
            this.m_checkboxGetGeometry.CheckedChanged += new EventHandler(this.m_checkboxGetGeometry_CheckedChanged);
            this.m_textBoxNumericVolume.DecimalDigits = 0x16;
            this.m_textBoxNumericVolume.Location = new Point(0x67, 0x2c);
            this.m_textBoxNumericVolume.MinValue = 0.0;
            this.m_textBoxNumericVolume.Name = "m_textBoxNumericVolume";
            this.m_textBoxNumericVolume.RangeType = RangeType.None;
            this.m_textBoxNumericVolume.Size = new Size(0xb6, 0x15);
            this.m_textBoxNumericVolume.TabIndex = 1;
            this.m_textBoxNumericVolume.Text = "1";
            this.m_textBoxNumericVolume.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxNumericVolume.Value = 1.0;
            this.m_textBoxNumericVolume.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumericVolume_ValueChanged);
            this.m_labelvolume.AutoSize = true;
            this.m_labelvolume.BackColor = Color.Transparent;
            this.m_labelvolume.Location = new Point(7, 0x2f);
            this.m_labelvolume.Name = "m_labelvolume";
            this.m_labelvolume.Size = new Size(0x29, 12);
            this.m_labelvolume.TabIndex = 0;
            this.m_labelvolume.Text = "volume";
            this.m_groupBoxresult.BackColor = Color.Transparent;
            this.m_groupBoxresult.Controls.Add(this.m_textBoxAltitude);
            this.m_groupBoxresult.Controls.Add(this.m_labelAltitude);
            this.m_groupBoxresult.Location = new Point(9, 0xca);
            this.m_groupBoxresult.Name = "m_groupBoxresult";
            this.m_groupBoxresult.Size = new Size(0x12a, 0x30);
            this.m_groupBoxresult.TabIndex = 1;
            this.m_groupBoxresult.TabStop = false;
            this.m_groupBoxresult.Text = "result";
            this.m_textBoxAltitude.Enabled = false;
            this.m_textBoxAltitude.Location = new Point(0x6a, 0x11);
            this.m_textBoxAltitude.Name = "m_textBoxAltitude";
            this.m_textBoxAltitude.Size = new Size(0xb6, 0x15);
            this.m_textBoxAltitude.TabIndex = 1;
            this.m_labelAltitude.AutoSize = true;
            this.m_labelAltitude.BackColor = Color.Transparent;
            this.m_labelAltitude.Location = new Point(10, 20);
            this.m_labelAltitude.Name = "m_labelAltitude";
            this.m_labelAltitude.Size = new Size(0x35, 12);
            this.m_labelAltitude.TabIndex = 0;
            this.m_labelAltitude.Text = "Altitude";
            this.m_buttonOK.Location = new Point(0x97, 0x100);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(0x4b, 0x17);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(0xe8, 0x100);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(0x4b, 0x17);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            this.m_comboBoxType.BackColor = SystemColors.Window;
            this.m_comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxType.FormattingEnabled = true;
            this.m_comboBoxType.Location = new Point(0x67, 0x12);
            this.m_comboBoxType.Name = "m_comboBoxType";
            this.m_comboBoxType.Size = new Size(0xb6, 20);
            this.m_comboBoxType.TabIndex = 6;
            base.AcceptButton = this.m_buttonOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.m_buttonCancel;
            base.ClientSize = new Size(0x13c, 0x121);
            base.Controls.Add(this.m_buttonCancel);
            base.Controls.Add(this.m_buttonOK);
            base.Controls.Add(this.m_groupBoxresult);
            base.Controls.Add(this.m_groupBoxPara);
            base.Controls.Add(this.m_groupBoxDatasource);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "_FormCutFillAltitude";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormCutFillAltitude";
            base.Load += new EventHandler(this._FormCutFillAltitude_Load);
            this.m_groupBoxDatasource.ResumeLayout(false);
            this.m_groupBoxDatasource.PerformLayout();
            this.m_groupBoxPara.ResumeLayout(false);
            this.m_groupBoxPara.PerformLayout();
            this.m_groupBoxresult.ResumeLayout(false);
            this.m_groupBoxresult.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Closing raises FormClosed, which removes the region from the tracking layer.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Runs the calculation with a wait cursor. With the zone box checked it passes the stored
        /// region, otherwise the whole grid is used, and the altitude is written in round-trip
        /// ("r") format. Exceptions are reported to the output window as stack traces, and the
        /// finally block restores the cursor in every case.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            base.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    double altitude = 0.0;
                    // Index 0 is the first entry added in InitialResources; its boolean is passed
                    // straight to CutFill.
                    bool ifCut = this.m_comboBoxType.SelectedIndex == 0;
                    if (this.m_checkboxGetGeometry.Checked)
                    {
                        // A stored geometry that is not a GeoRegion gives null here, so no call is
                        // made and altitude stays 0.
                        GeoRegion cutFillGeometry = this.CutFillGeometry as GeoRegion;
                        if (cutFillGeometry != null)
                        {
                            altitude = CalculationTerrain.CutFill(this.m_datasetGrid, this.m_textBoxNumericVolume.Value, ifCut, cutFillGeometry);
                        }
                    }
                    else
                    {
                        altitude = CalculationTerrain.CutFill(this.m_datasetGrid, this.m_textBoxNumericVolume.Value, ifCut);
                    }
                    this.m_textBoxAltitude.Text = altitude.ToString("r");
                }
                catch (Exception exception)
                {
                    // Only the stack trace is written, not the message, and the dialog stays open.
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Also rerun by CheckButtonEnable; repeated here before it so the region button reacts at
        /// once.
        /// </summary>
        private void m_checkboxGetGeometry_CheckedChanged(object sender, EventArgs e)
        {
            this.m_ButtonSelectGeometry.Enabled = this.m_checkboxGetGeometry.Enabled && this.m_checkboxGetGeometry.Checked;
            this.CheckButtonEnable();
        }

        /// <summary>
        /// Rebinding the dataset combo refreshes its grid list for the new datasource.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_comboBoxDataset.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
            this.CheckButtonEnable();
        }

        /// <summary>
        /// Keeps the grid used by m_buttonOK_Click in step with the combo; a non-grid selection
        /// would give null.
        /// </summary>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_datasetGrid = this.m_comboBoxDataset.SelectedDataset as DatasetGrid;
        }

        /// <summary>
        /// Zero volume disables Calculate, so each edit re-evaluates the buttons.
        /// </summary>
        private void m_textBoxNumericVolume_ValueChanged(object sender, EventArgs e)
        {
            this.CheckButtonEnable();
        }

        /// <summary>
        /// Handles a selection in a map window. It takes the first record of the first selection
        /// found and disposes the recordset after copying the geometry out. A GeoRegion ends the
        /// pick session and reopens the dialog. Any other type only prints a message, so the
        /// handlers stay attached and the user can select again.
        /// </summary>
        private void MapControl_GeometrySelected(object sender, GeometrySelectedEventArgs e)
        {
            IFormMap activeForm = Application.ActiveForm as IFormMap;
            Selection[] selectionArray = activeForm.MapControl.Map.FindSelection(true);
            // Empty selections, such as a click on nothing, are ignored.
            if ((selectionArray.Length > 0) && ((selectionArray[0] != null) && (selectionArray[0].Count > 0)))
            {
                Recordset toRecordset = selectionArray[0].ToRecordset();
                toRecordset.MoveFirst();
                this.CutFillGeometry = toRecordset.GetGeometry();
                toRecordset.Dispose();
                if (this.CutFillGeometry.Type == GeometryType.GeoRegion)
                {
                    this.UnRegisterMapEvent(activeForm);
                    // Leaves the SelectMulti action set by selectButton_Click and returns the map
                    // to panning.
                    activeForm.MapControl.Action = SuperMap.UI.Action.Pan;
                    this.CheckButtonEnable();
                    base.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Geometry_selectTypeNotCorrect, InfoType.Information);
                }
            }
        }

        /// <summary>
        /// Starts drawing a region. The dialog hides, the main form is activated so
        /// Application.ActiveForm becomes the map or scene child, the previous region is removed
        /// from the tracking layer, and a polygon drawing tool is installed together with the
        /// MouseUp and DrawingTracked handlers.
        /// </summary>
        private void regionDrawButton_Click(object sender, EventArgs e)
        {
            this.m_ButtonSelectGeometry.Text = (sender as ToolStripMenuItem).Text;
            base.Hide();
            (Application.ActiveApplication.MainForm as FormBase).Activate();
            this.TrackingLayerRemoveCutFillGeometry(Application.ActiveForm);
            IForm activeForm = Application.ActiveForm;
            if (activeForm is IFormMap)
            {
                IFormMap map = activeForm as IFormMap;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_Draw_MapRegion, InfoType.Information);
                map.GeometryDrawingManager.CurrentGeometryDrawing = new GeometryDrawingPolygon();
                map.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.GeometryDefined;
                // Unsubscribing before subscribing keeps one subscription of each handler when the
                // user starts picking several times.
                this.UnRegisterMapEvent(map);
                map.MapControl.MouseUp += new MouseEventHandler(this.ActiveForm_MouseUp);
                map.GeometryDrawingManager.DrawingTracked += new EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked);
            }
            if (activeForm is IFormScene)
            {
                IFormScene scene = activeForm as IFormScene;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Geometry_Draw_SceneRegion, InfoType.Information);
                scene.GeometryDrawingManager.CurrentGeometryDrawing = new GeometryDrawingPolygon();
                scene.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.GeometryDefined;
                this.UnRegisterSceneEvent(scene);
                scene.SceneControl.MouseUp += new MouseEventHandler(this.ActiveForm_MouseUp);
                scene.GeometryDrawingManager.DrawingTracked += new EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked2);
            }
        }

        /// <summary>
        /// Scene counterpart of MapControl_GeometrySelected: first record of the first 3D
        /// selection, accepted only if it is a GeoRegion; otherwise a message is printed and
        /// picking continues.
        /// </summary>
        private void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
        {
            IFormScene activeForm = Application.ActiveForm as IFormScene;
            SuperMap.Realspace.Selection3D[] selectionArray = activeForm.SceneControl.Scene.FindSelection(true);
            if ((selectionArray.Length > 0) && ((selectionArray[0] != null) && (selectionArray[0].Count > 0)))
            {
                Recordset toRecordset = selectionArray[0].ToRecordset();
                toRecordset.MoveFirst();
                this.CutFillGeometry = toRecordset.GetGeometry();
                toRecordset.Dispose();
                if (this.CutFillGeometry.Type == GeometryType.GeoRegion)
                {
                    this.UnRegisterSceneEvent(activeForm);
                    this.CheckButtonEnable();
                    base.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Geometry_selectTypeNotCorrect, InfoType.Information);
                }
            }
        }

        /// <summary>
        /// Starts selecting an existing region. The dialog hides, the window is switched to
        /// multi-select, and existing selections on all layers are cleared, so the first selection
        /// found later comes from the user's new pick. MouseUp and selection handlers are then
        /// attached.
        /// </summary>
        private void selectButton_Click(object sender, EventArgs e)
        {
            this.m_ButtonSelectGeometry.Text = (sender as ToolStripMenuItem).Text;
            base.Hide();
            (Application.ActiveApplication.MainForm as FormBase).Activate();
            this.TrackingLayerRemoveCutFillGeometry(Application.ActiveForm);
            IForm activeForm = Application.ActiveForm;
            if (activeForm is IFormMap)
            {
                IFormMap map = activeForm as IFormMap;
                map.MapControl.Action = SuperMap.UI.Action.SelectMulti;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Geometry_Select_Map, InfoType.Information);
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
                for (int j = 0; j < layers.Count; j++)
                {
                    Layer layer = layers[j];
                    if (layer.Selection != null)
                    {
                        layer.Selection.Clear();
                    }
                }
                // Same unsubscribe-then-subscribe order as in regionDrawButton_Click, so handlers
                // are never attached twice.
                this.UnRegisterMapEvent(map);
                map.MapControl.MouseUp += new MouseEventHandler(this.ActiveForm_MouseUp);
                map.MapControl.GeometrySelected += new GeometrySelectedEventHandler(this.MapControl_GeometrySelected);
            }
            if (activeForm is IFormScene)
            {
                IFormScene scene = activeForm as IFormScene;
                scene.SceneControl.Action = Action3D.SelectMulti3D;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Geometry_Select_Scene, InfoType.Information);
                for (int i = 0; i < scene.SceneControl.Scene.Layers.Count; i++)
                {
                    Layer3D layer2 = scene.SceneControl.Scene.Layers[i];
                    if (layer2.Selection != null)
                    {
                        layer2.Selection.Clear();
                    }
                }
                this.UnRegisterSceneEvent(scene);
                scene.SceneControl.MouseUp += new MouseEventHandler(this.ActiveForm_MouseUp);
                scene.SceneControl.ObjectSelected += new ObjectSelectedEventHandler(this.SceneControl_ObjectSelected);
            }
        }

        /// <summary>
        /// Puts the current region into the window's tracking layer under the shared tag: added on
        /// first use, replaced in place afterwards, so at most one tagged entry exists.
        /// </summary>
        private void TrackingLayerAddCutFillGeometry(IForm form)
        {
            if (form is IFormMap)
            {
                IFormMap map = form as IFormMap;
                int index = map.MapControl.Map.TrackingLayer.IndexOf(this.m_TrackingCutFillGeometryTag);
                if (index < 0)
                {
                    map.MapControl.Map.TrackingLayer.Add(this.CutFillGeometry, this.m_TrackingCutFillGeometryTag);
                }
                else
                {
                    map.MapControl.Map.TrackingLayer.Set(index, this.CutFillGeometry);
                }
            }
            else if (form is IFormScene)
            {
                IFormScene scene = form as IFormScene;
                int index = scene.SceneControl.Scene.TrackingLayer.IndexOf(this.m_TrackingCutFillGeometryTag);
                if (index < 0)
                {
                    scene.SceneControl.Scene.TrackingLayer.Add(this.CutFillGeometry, this.m_TrackingCutFillGeometryTag);
                }
                else
                {
                    scene.SceneControl.Scene.TrackingLayer.Set(index, this.CutFillGeometry);
                }
            }
        }

        /// <summary>
        /// Removes the tagged entry if present; an absent entry, or a window that is neither map
        /// nor scene, leaves everything unchanged.
        /// </summary>
        private void TrackingLayerRemoveCutFillGeometry(IForm form)
        {
            if (form is IFormMap)
            {
                IFormMap map = form as IFormMap;
                int index = map.MapControl.Map.TrackingLayer.IndexOf(this.m_TrackingCutFillGeometryTag);
                if (index >= 0)
                {
                    map.MapControl.Map.TrackingLayer.Remove(index);
                }
            }
            else if (form is IFormScene)
            {
                IFormScene scene = form as IFormScene;
                int index = scene.SceneControl.Scene.TrackingLayer.IndexOf(this.m_TrackingCutFillGeometryTag);
                if (index >= 0)
                {
                    scene.SceneControl.Scene.TrackingLayer.Remove(index);
                }
            }
        }

        /// <summary>
        /// Detaches all three map handlers at once, whichever pick mode was active. Removing a
        /// handler that was never added does nothing, which lets callers call this unconditionally.
        /// </summary>
        private void UnRegisterMapEvent(IFormMap activeMap)
        {
            activeMap.MapControl.MouseUp -= new MouseEventHandler(this.ActiveForm_MouseUp);
            activeMap.MapControl.GeometrySelected -= new GeometrySelectedEventHandler(this.MapControl_GeometrySelected);
            activeMap.GeometryDrawingManager.DrawingTracked -= new EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked);
        }

        /// <summary>
        /// Scene counterpart of UnRegisterMapEvent, covering MouseUp, ObjectSelected and
        /// DrawingTracked2.
        /// </summary>
        private void UnRegisterSceneEvent(IFormScene activeScene)
        {
            activeScene.SceneControl.MouseUp -= new MouseEventHandler(this.ActiveForm_MouseUp);
            activeScene.SceneControl.ObjectSelected -= new ObjectSelectedEventHandler(this.SceneControl_ObjectSelected);
            activeScene.GeometryDrawingManager.DrawingTracked -= new EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked2);
        }

        /// <summary>
        /// Cleans the tracking layer of whichever window is active when the dialog closes.
        /// </summary>
        private void _FormCutFillAltitude_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.TrackingLayerRemoveCutFillGeometry(Application.ActiveForm);
        }

        /// <summary>
        /// Re-evaluates the buttons once the form loads, since the active window may have changed
        /// after construction.
        /// </summary>
        private void _FormCutFillAltitude_Load(object sender, EventArgs e)
        {
            this.CheckButtonEnable();
        }

        /// <summary>
        /// Every assignment also applies the tracking style, so a geometry stored here is drawn in
        /// blue wherever it is later added to a tracking layer.
        /// </summary>
        public Geometry CutFillGeometry
        {
            get
            {
                return 
                this.m_CutFillGeometry;
            }
            set
            {
                this.m_CutFillGeometry = value;
                this.m_CutFillGeometry.Style = this.GetTrackingGeometryStyle();
            }
        }
    }
}
