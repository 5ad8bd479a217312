/*
 * A dialog that places model files into a scene layer. The user picks one of the scene's KML
 * layers, or names a new .kml or .scv file, then fills a grid with model files, each with a name,
 * longitude, latitude and path. FormScene must be set before the dialog is used, because its
 * setter fills the layer list and AddModel and OK read that scene. OK creates any file-backed
 * layers through AddNewLayer3D, then adds each grid row as a placemark feature (KML) or as one
 * batch of models (vector file). SetButtonEnable recomputes every button state after each change,
 * and most handlers write caught exceptions to the application output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Data.Processing;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _FormAddModel : Desktop.UI.UIForm
    {
        private IFormScene m_formScene;
        /// <summary>
        /// File names from the most recent model dialog only; rows added by earlier picks are not
        /// in this array.
        /// </summary>
        private string[] m_modelFiles;

        private System.ComponentModel.IContainer components;
        private UIButton m_buttonAddLayer3D;
        private UILabel m_labelLayer3D;
        private UIButton m_buttonAddModel;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private UIComboBox m_comboBoxLayer3D;
        private DataGridView m_dataGridViewModel;
        private UIButton m_buttonSelectAll;
        private UIButton m_buttonSelectInvert;
        private UIButton m_buttonRemove;
        private DataGridViewTextBoxColumn m_ColumnName;
        private DataGridViewNumbricTextBoxColumn m_ColumnLongitude;
        private DataGridViewNumbricTextBoxColumn m_ColumnLatitude;
        private DataGridViewTextBoxColumn m_ColumnPath;

        public _FormAddModel()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets text on the controls created there.
            InitializeResources();

            this.m_ColumnLatitude.ValueType = typeof(Double);
            this.m_ColumnLongitude.ValueType = typeof(Double);
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = Desktop.Properties.RealspaceViewResources.String_FormAddModel_Title;
                this.m_labelLayer3D.Text = Desktop.Properties.RealspaceViewResources.String_FormAddModel_labelLayer3D;
                this.m_buttonAddLayer3D.Text = Desktop.Properties.RealspaceViewResources.String_FormAddModel_buttonAddLayer3D;
                this.m_buttonAddModel.Text = Desktop.Properties.RealspaceViewResources.String_FormAddModel_buttonAddModel;
                this.m_buttonSelectAll.Text = Desktop.Properties.Resources.String_ToolBar_SelectAll;
                this.m_buttonSelectInvert.Text = Desktop.Properties.RealspaceViewResources.String_FormAddModel_buttonSelectInvert;
                this.m_buttonRemove.Text = Desktop.Properties.Resources.String_ToolBar_Remove;
                this.m_ColumnName.HeaderText = Desktop.Properties.RealspaceViewResources.String_FormAddModel_ColumnName;
                this.m_ColumnLongitude.HeaderText = Desktop.Properties.RealspaceViewResources.String_FormAddModel_ColumnLongitude;
                this.m_ColumnLatitude.HeaderText = Desktop.Properties.RealspaceViewResources.String_FormAddModel_ColumnLatitude;
                this.m_ColumnPath.HeaderText = Desktop.Properties.RealspaceViewResources.String_FormAddModel_ColumnPath;
                this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch(Exception ex)
            {
                // Failures while loading captions are only logged, so the dialog still opens with
                // the designer's placeholder texts.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public IFormScene FormScene
        {
            get
            {
                return m_formScene;
            }
            // Rebuilds the layer list from the given scene, so assigning a new scene drops any
            // pending new-file entries added with the AddLayer3D button.
            set
            {
                m_formScene = value;
                //加载有效地layer
                this.m_comboBoxLayer3D.Items.Clear();
                ComboBoxItem item;
                foreach (Layer3D layer3D in this.m_formScene.SceneControl.Scene.Layers)
                {
                    // Only KML layers are listed; each entry carries the layer object itself as
                    // its data, which AddNewLayer3D returns unchanged.
                    if (layer3D.Type == Layer3DType.KML)
                    {
                        item = new ComboBoxItem(layer3D, layer3D.Caption);
                        this.m_comboBoxLayer3D.Items.Add(item);
                    }
                }

                if (m_formScene.ActiveLayer3Ds.Length > 0)
                {
                    // With a DropDownList combo box, setting Text selects the entry with that
                    // caption if the list has one; a model layer is never listed, so its caption
                    // matches no entry.
                    if (m_formScene.ActiveLayer3Ds[0] is Layer3DKML || m_formScene.ActiveLayer3Ds[0] is Layer3DModel)
                    {
                        m_comboBoxLayer3D.Text = m_formScene.ActiveLayer3Ds[0].Caption;
                    }
                    else if (this.m_comboBoxLayer3D.Items.Count > 0)
                    {
                        // Otherwise the first listed layer is preselected; with an empty list
                        // nothing is selected and the AddModel button stays disabled.
                        m_comboBoxLayer3D.SelectedIndex = 0;
                    }
                }
                else if (this.m_comboBoxLayer3D.Items.Count > 0)
                {
                    this.m_comboBoxLayer3D.SelectedIndex = 0;
                }
                this.SetButtonEnable();
            }
        }

        private void SetButtonEnable()
        {
            try
            {
                // OK needs both a target layer entry and at least one model row; for example two
                // listed layers and no rows leave OK disabled.
                if (this.m_comboBoxLayer3D.Items.Count > 0 && this.m_dataGridViewModel.Rows.Count > 0)
                {
                    this.m_buttonOK.Enabled = true;
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }

                if (this.m_dataGridViewModel.Rows.Count > 0)
                {
                    this.m_buttonSelectAll.Enabled = true;
                    this.m_buttonSelectInvert.Enabled = true;
                }
                else
                {
                    this.m_buttonSelectAll.Enabled = false;
                    this.m_buttonSelectInvert.Enabled = false;
                }

                if (m_dataGridViewModel.SelectedRows.Count > 0)
                {
                    this.m_buttonRemove.Enabled = true;
                }
                else
                {
                    this.m_buttonRemove.Enabled = false;
                }

                // Adding models needs a selected layer because AddModel is reached only through
                // this button.
                if (this.m_comboBoxLayer3D.SelectedItem != null)
                {
                    this.m_buttonAddModel.Enabled = true;
                }
                else
                {
                    this.m_buttonAddModel.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 事件

        /// <summary>
        /// 回调函数，新建图层
        /// </summary>
        private void m_buttonAddLayer3D_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Filter = Desktop.Properties.RealspaceViewResources.String_SceneSaveKMLFileFilter;
                saveFileDialog.Title = RealspaceViewResources.String_FormAddModel_NewSceneLayer3DDialogTitle;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The entry's data is the chosen path as a string, which AddNewLayer3D uses to
                    // tell new-file entries from existing layers; no file is written until OK. The
                    // display text is the file name without its extension.
                    ComboBoxItem item = new ComboBoxItem(saveFileDialog.FileName, Path.GetFileNameWithoutExtension(saveFileDialog.FileName));
                    this.m_comboBoxLayer3D.Items.Add(item);
                    // Selects the newly appended entry, which is last in the list.
                    this.m_comboBoxLayer3D.SelectedIndex = this.m_comboBoxLayer3D.Items.Count - 1;
                }
                this.SetButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 打开对话框，选择模型
        /// </summary>
        private void m_buttonAddModel_Click(object sender, EventArgs e)
        {
            try
            {
                AddModel();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void AddModel()
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = RealspaceViewResources.String_SceneModelFileFilter;
                dialog.Title = RealspaceViewResources.String_OpenSceneModelDialogTitle;
                // Several files can be chosen at once; each becomes its own grid row.
                dialog.Multiselect = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Every new row starts at the camera's current longitude and latitude, so
                    // models land where the user is looking until the cells are edited.
                    SuperMap.Realspace.Camera camera = this.m_formScene.SceneControl.Scene.Camera;
                    foreach (string path in dialog.FileNames)
                    {
                        // Each row is appended and then filled through the last row index; cell
                        // indexes 0 to 3 are name, longitude, latitude and path, matching the
                        // column order in InitializeComponent.
                        this.m_dataGridViewModel.Rows.Add(1);
                        // For example a file named tower.s3m gives the name tower.
                        this.m_dataGridViewModel.Rows[this.m_dataGridViewModel.Rows.Count - 1].Cells[0].Value = Path.GetFileNameWithoutExtension(path);
                        DataGridViewNumbricTextBoxCell feature3DLon = this.m_dataGridViewModel.Rows[this.m_dataGridViewModel.Rows.Count - 1].Cells[1] as DataGridViewNumbricTextBoxCell;
                        DataGridViewNumbricTextBoxCell feature3DLat = this.m_dataGridViewModel.Rows[this.m_dataGridViewModel.Rows.Count - 1].Cells[2] as DataGridViewNumbricTextBoxCell;
                        feature3DLon.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
                        feature3DLat.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
                        feature3DLon.Value = camera.Longitude;
                        feature3DLat.Value = camera.Latitude;
                        this.m_dataGridViewModel.Rows[this.m_dataGridViewModel.Rows.Count - 1].Cells[3].Value = path;
                    }
                    this.m_modelFiles = dialog.FileNames;
                }
                this.SetButtonEnable();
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
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 向新建的图层中添加模型/从打开的图层中添加模型
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the start of the add-model function; the matching success mark is set only
                // after every step below completes.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SceneAddModel);//记录开始点

                // If no layer results, the next line throws and the catch logs it, leaving the
                // dialog open.
                Layer3D addLayer = this.AddNewLayer3D();
                addLayer.IsEditable = true;

                //向TreeView中添加节点
                Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                // Finds the tree node of the target layer and selects it; feature nodes for KML
                // models are inserted under it.
                Layer3DsTreeNodeBase parentNode = layer3DsTree.FindNode(addLayer);
                layer3DsTree.SelectedNodes = new System.Windows.Forms.TreeNode[] { parentNode };

                Scene scene = this.m_formScene.SceneControl.Scene;
                SuperMap.Realspace.Camera camera = scene.Camera;

                if (addLayer is Layer3DKML)//KML图层
                {
                    Layer3DKML layerKML = addLayer as Layer3DKML;
                    foreach (DataGridViewRow dv in this.m_dataGridViewModel.Rows)
                    {
                        //模型信息
                        SuperMap.Data.GeoModel model = new SuperMap.Data.GeoModel();
                        // Loads the model from the path column; the name column is used both for
                        // the placemark and for the feature name.
                        model.FromFile(dv.Cells[3].Value as string);
                        model.Style3D = new GeoStyle3D();
                        model.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
                        Point3D point = model.Position;
                        // Longitude and latitude come from the edited grid cells; Z keeps the
                        // value read from the loaded model.
                        point.X = System.Convert.ToDouble(dv.Cells[1].Value);
                        point.Y = System.Convert.ToDouble(dv.Cells[2].Value);
                        model.Position = point;
                        SuperMap.Realspace.Feature3D feature3D = new Feature3D();
                        GeoPlacemark placemark = new GeoPlacemark(dv.Cells[0].Value as string, model);
                        feature3D.Geometry = placemark;
                        //相机信息
                        camera.Longitude = point.X;
                        camera.Latitude = point.Y;
                        // Altitude is 100 above the model's bounding box top; for a top of 35 this
                        // gives 135, viewed relative to the ground at a tilt of 70.
                        camera.Altitude = model.BoundingBox.Upper.Z + 100;
                        camera.AltitudeMode = AltitudeMode.RelativeToGround;
                        camera.Tilt = 70;

                        feature3D.Name = dv.Cells[0].Value as string;
                        // Inserting at index 0 places each feature first, so rows A, B, C end up
                        // as features C, B, A; the tree nodes are inserted the same way and keep
                        // the same order.
                        Feature3D insert = layerKML.Features.Insert(0, feature3D);

                        //同时添加到TreeView中   直接使用场景上添加的图层填充节点
                        Layer3DsTreeNodeFeature3D newNode = new Layer3DsTreeNodeFeature3D(insert);
                        // The node wraps the feature returned by Insert, the one held by the
                        // layer, so tree and scene refer to the same object.
                        parentNode.Nodes.Insert(0, newNode);
                    }
                }
                else if (addLayer is Layer3DVectorFile)//矢量化文件图层
                {
                    Layer3DVectorFile layerVectorFile = addLayer as Layer3DVectorFile;

                    List<GeoModel> geoModelList = new List<GeoModel>();
                    foreach (DataGridViewRow dv in this.m_dataGridViewModel.Rows)
                    {
                        //模型信息
                        GeoModel geoModel = new GeoModel();
                        geoModel.FromFile(dv.Cells[3].Value as string);
                        geoModel.Style3D = new GeoStyle3D();
                        geoModel.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
                        Point3D point = geoModel.Position;
                        point.X = System.Convert.ToDouble(dv.Cells[1].Value);
                        point.Y = System.Convert.ToDouble(dv.Cells[2].Value);
                        geoModel.Position = point;
                        geoModel.Name = dv.Cells[0].Value as string;

                        // Replaces the position with one whose Z is 0, keeping the grid's X and Y.
                        geoModel.Position = new Point3D(point.X, point.Y, 0);
                        geoModelList.Add(geoModel);
                    }

                    // All rows are handed to the layer in a single call after the loop.
                    layerVectorFile.AddGeoModels(geoModelList.ToArray());
                }

                // Writes the camera back to the scene; for a vector file layer it keeps the values
                // read at the start of this method.
                scene.Camera = camera;

                this.Close();

                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SceneAddModel);//设置成功点
            }
            catch (Exception ex)
            {
                // On failure the exception is logged against the add-model function and the
                // success mark above is never reached.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneAddModel);
            }
        }

        /// <summary>
        /// Materialises every new-file entry in the list, selected or not, as a scene layer, and
        /// returns the layer for the selected entry. A string entry ending in .kml or .scv
        /// (compared in lower case) is written to disk and added; other extensions leave the layer
        /// null. An existing-layer entry is returned as is when selected. Any exception is logged
        /// and whatever result was set before it is returned, possibly null.
        /// </summary>
        private Layer3D AddNewLayer3D()
        {
            Layer3D result = null;
            try
            {
                foreach (var vItem in this.m_comboBoxLayer3D.Items)
                {
                    if ((vItem as ComboBoxItem).Data is string)
                    {
                        string path = (vItem as ComboBoxItem).Data as string;
                        string type = Path.GetExtension(path).ToLower();

                        SuperMap.Realspace.Layer3D layer3D = null;
                        if (type == ".kml")
                        {
                            // Writes the KML resource bytes to the chosen path, replacing any file
                            // there, before the scene opens it as a KML layer.
                            File.WriteAllBytes(path, Desktop.Properties.RealspaceViewResources.KML);
                            // The layer name comes from GetAvailableLayer3DName, given the scene's
                            // layers and the file name without extension.
                            string uniqueName = _RealspaceToolkit.GetAvailableLayer3DName(this.m_formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(path));
                            layer3D = this.m_formScene.SceneControl.Scene.Layers.Add(path, Layer3DType.KML, true, uniqueName) as Layer3DKML;
                        }
                        else if (type == ".scv")
                        {
                            // The cache name is the combo entry's text, and the bounds rectangle
                            // is all zeros; the builder writes this configuration to the chosen
                            // .scv path.
                            VectorModelCacheBuilder builder = new VectorModelCacheBuilder()
                            {
                                CacheName = vItem.ToString(),
                                Bounds = new Rectangle2D(0, 0, 0, 0)
                            };
                            builder.ToConfigFile(path);

                            // This branch adds the layer to the scene of the application's active
                            // form, not to m_formScene.
                            IFormScene scene = Desktop.Application.ActiveForm as IFormScene;
                            string uniqueName = _RealspaceToolkit.GetAvailableLayer3DName(scene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(path));
                            layer3D = scene.SceneControl.Scene.Layers.Add(path, Layer3DType.VectorFile, true, uniqueName);
                        }

                        // Entries are compared by reference, so only the exact selected entry sets
                        // the result.
                        if (vItem == this.m_comboBoxLayer3D.SelectedItem)
                        {
                            result = layer3D;
                        }
                    }
                    else if (vItem == this.m_comboBoxLayer3D.SelectedItem)
                    {
                        result = (vItem as ComboBoxItem).Data as SuperMap.Realspace.Layer3D;
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid uses full-row selection, so selecting each row selects every model.
                foreach (DataGridViewRow row in this.m_dataGridViewModel.Rows)
                {
                    row.Selected = true;
                }
                this.SetButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonSelectInvert_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewModel.Rows)
                {
                    // Flips each row's selection individually, so selected rows become unselected
                    // and the rest selected.
                    row.Selected = !row.Selected;
                }
                this.SetButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the rows selected in the grid; SetButtonEnable afterwards disables OK
                // and the select buttons when no rows remain.
                foreach (DataGridViewRow row in this.m_dataGridViewModel.SelectedRows)
                {
                    this.m_dataGridViewModel.Rows.Remove(row);
                }
                this.SetButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps the Remove button in step with the grid's selection, since selecting by mouse or
        /// by the buttons both raise this event.
        /// </summary>
        private void m_dataGridViewModel_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        /// <summary>
        /// The handlers for editing start and end are wired in InitializeComponent but do nothing.
        /// </summary>
        private void m_dataGridViewModel_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        private void m_dataGridViewModel_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the component container when it exists, then lets the base form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid has four columns (name, longitude, latitude, read-only
        /// path) in the order the code reads by index, users cannot add rows directly, and OK and
        /// Cancel serve as the form's accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonAddLayer3D = new UIButton();
            this.m_labelLayer3D = new UILabel();
            this.m_buttonAddModel = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_buttonOK = new UIButton();
            this.m_comboBoxLayer3D = new UIComboBox();
            this.m_dataGridViewModel = new DataGridView();
            this.m_ColumnName = new DataGridViewTextBoxColumn();
            this.m_ColumnLongitude = new DataGridViewNumbricTextBoxColumn();
            this.m_ColumnLatitude = new DataGridViewNumbricTextBoxColumn();
            this.m_ColumnPath = new DataGridViewTextBoxColumn();
            this.m_buttonSelectAll = new UIButton();
            this.m_buttonSelectInvert = new UIButton();
            this.m_buttonRemove = new UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewModel)).BeginInit();
            this.SuspendLayout();
            //
            // m_buttonAddLayer3D
            //
            this.m_buttonAddLayer3D.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonAddLayer3D.Location = new System.Drawing.Point(441, 4);
            this.m_buttonAddLayer3D.Name = "m_buttonAddLayer3D";
            this.m_buttonAddLayer3D.Size = new System.Drawing.Size(93, 23);
            this.m_buttonAddLayer3D.TabIndex = 2;
            this.m_buttonAddLayer3D.Text = "AddLayer3D";
            this.m_buttonAddLayer3D.UseVisualStyleBackColor = true;
            this.m_buttonAddLayer3D.Click += new EventHandler(this.m_buttonAddLayer3D_Click);
            //
            // m_labelLayer3D
            //
            this.m_labelLayer3D.AutoSize = true;
            this.m_labelLayer3D.Location = new System.Drawing.Point(12, 9);
            this.m_labelLayer3D.Name = "m_labelLayer3D";
            this.m_labelLayer3D.Size = new System.Drawing.Size(77, 12);
            this.m_labelLayer3D.TabIndex = 0;
            this.m_labelLayer3D.Text = "labelLayer3D";
            //
            // m_buttonAddModel
            //
            this.m_buttonAddModel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonAddModel.Location = new System.Drawing.Point(441, 38);
            this.m_buttonAddModel.Name = "m_buttonAddModel";
            this.m_buttonAddModel.Size = new System.Drawing.Size(93, 23);
            this.m_buttonAddModel.TabIndex = 4;
            this.m_buttonAddModel.Text = "AddModel";
            this.m_buttonAddModel.UseVisualStyleBackColor = true;
            this.m_buttonAddModel.Click += new EventHandler(this.m_buttonAddModel_Click);
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(441, 236);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(93, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(441, 207);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(93, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            //
            // m_comboBoxLayer3D
            //
            this.m_comboBoxLayer3D.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxLayer3D.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxLayer3D.FormattingEnabled = true;
            this.m_comboBoxLayer3D.Location = new System.Drawing.Point(135, 6);
            this.m_comboBoxLayer3D.Name = "m_comboBoxLayer3D";
            this.m_comboBoxLayer3D.Size = new System.Drawing.Size(300, 20);
            this.m_comboBoxLayer3D.TabIndex = 1;
            //
            // m_dataGridViewModel
            //
            this.m_dataGridViewModel.AllowUserToAddRows = false;
            this.m_dataGridViewModel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_dataGridViewModel.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewModel.BorderStyle = BorderStyle.Fixed3D;
            this.m_dataGridViewModel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewModel.Columns.AddRange(new DataGridViewColumn[] {
                this.m_ColumnName,
                this.m_ColumnLongitude,
                this.m_ColumnLatitude,
                this.m_ColumnPath});
            this.m_dataGridViewModel.Location = new System.Drawing.Point(12, 38);
            this.m_dataGridViewModel.Name = "m_dataGridViewModel";
            this.m_dataGridViewModel.RowHeadersVisible = false;
            this.m_dataGridViewModel.RowTemplate.Height = 23;
            this.m_dataGridViewModel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewModel.Size = new System.Drawing.Size(423, 220);
            this.m_dataGridViewModel.TabIndex = 3;
            this.m_dataGridViewModel.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.m_dataGridViewModel_CellBeginEdit);
            this.m_dataGridViewModel.CellEndEdit += new DataGridViewCellEventHandler(this.m_dataGridViewModel_CellEndEdit);
            this.m_dataGridViewModel.SelectionChanged += new EventHandler(this.m_dataGridViewModel_SelectionChanged);
            //
            // m_ColumnName
            //
            this.m_ColumnName.HeaderText = "ColumnName";
            this.m_ColumnName.MinimumWidth = 60;
            this.m_ColumnName.Name = "m_ColumnName";
            this.m_ColumnName.Width = 90;
            //
            // m_ColumnLongitude
            //
            this.m_ColumnLongitude.HeaderText = "ColumnLongitude";
            this.m_ColumnLongitude.MinimumWidth = 60;
            this.m_ColumnLongitude.Name = "m_ColumnLongitude";
            this.m_ColumnLongitude.Width = 110;
            //
            // m_ColumnLatitude
            //
            this.m_ColumnLatitude.HeaderText = "ColumnLatitude";
            this.m_ColumnLatitude.MinimumWidth = 60;
            this.m_ColumnLatitude.Name = "m_ColumnLatitude";
            this.m_ColumnLatitude.Width = 110;
            //
            // m_ColumnPath
            //
            this.m_ColumnPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnPath.HeaderText = "ColumnPath";
            this.m_ColumnPath.MinimumWidth = 60;
            this.m_ColumnPath.Name = "m_ColumnPath";
            this.m_ColumnPath.ReadOnly = true;
            //
            // m_buttonSelectAll
            //
            this.m_buttonSelectAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonSelectAll.Location = new System.Drawing.Point(441, 68);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(93, 23);
            this.m_buttonSelectAll.TabIndex = 5;
            this.m_buttonSelectAll.Text = "SelectAll";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new EventHandler(this.m_buttonSelectAll_Click);
            //
            // m_buttonSelectInvert
            //
            this.m_buttonSelectInvert.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonSelectInvert.Location = new System.Drawing.Point(441, 97);
            this.m_buttonSelectInvert.Name = "m_buttonSelectInvert";
            this.m_buttonSelectInvert.Size = new System.Drawing.Size(93, 23);
            this.m_buttonSelectInvert.TabIndex = 6;
            this.m_buttonSelectInvert.Text = "SelectInvert";
            this.m_buttonSelectInvert.UseVisualStyleBackColor = true;
            this.m_buttonSelectInvert.Click += new EventHandler(this.m_buttonSelectInvert_Click);
            //
            // m_buttonRemove
            //
            this.m_buttonRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonRemove.Location = new System.Drawing.Point(441, 126);
            this.m_buttonRemove.Name = "m_buttonRemove";
            this.m_buttonRemove.Size = new System.Drawing.Size(93, 23);
            this.m_buttonRemove.TabIndex = 7;
            this.m_buttonRemove.Text = "Remove";
            this.m_buttonRemove.UseVisualStyleBackColor = true;
            this.m_buttonRemove.Click += new EventHandler(this.m_buttonRemove_Click);
            //
            // _FormAddModel
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(541, 271);
            this.Controls.Add(this.m_dataGridViewModel);
            this.Controls.Add(this.m_comboBoxLayer3D);
            this.Controls.Add(this.m_labelLayer3D);
            this.Controls.Add(this.m_buttonRemove);
            this.Controls.Add(this.m_buttonSelectInvert);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonAddModel);
            this.Controls.Add(this.m_buttonAddLayer3D);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(547, 299);
            this.Name = "_FormAddModel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormAddModel";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewModel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
