/*
 * Builds node animations for a set of named 3D track lines in the active scene. The dialog lists
 * the scene's KML layers, can write a new KML or KMZ file from an embedded template and add it as
 * a layer, and offers three preset models plus a custom model file picked through the model list.
 * On OK each track becomes a placemark feature holding a model placed at the track's start and
 * inserted at the top of the chosen layer. The model's node animation is given the track and a
 * length derived from the track's measured length, and the layer's tree node is then refreshed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.IO;
using SuperMap.Realspace;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    public class _FormCreateNodeAnimation : UIForm
    {
        /// <summary>
        /// Index to return to when the custom model file dialog is cancelled; the selection handler
        /// updates it on every other selection.
        /// </summary>
        private int m_preSelectedIndex;
        /// <summary>
        /// Track name to 3D line; each entry becomes one placemark feature named after its key.
        /// </summary>
        private Dictionary<string, GeoLine3D> m_tracks;

        private System.ComponentModel.IContainer components;
        private UILabel m_labelKMLLayer;
        private UIButton m_buttonNewKML;
        private UILabel m_labelModel;
        private UIComboBox m_comboBoxModel;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIComboBox m_comboBoxKMLLayer;

        /// <summary>
        /// Controls are created before texts and lists are filled; filling the model list selects
        /// index 0, which already runs the selection handler and sets m_preSelectedIndex to 0. The
        /// tracks are read only when OK is clicked.
        /// </summary>
        public _FormCreateNodeAnimation(Dictionary<string, GeoLine3D> tracks)
        {
            InitializeComponent();
            this.InitializeResources();

            this.InitializeKMLLayer();
            this.InitializeModelComboBox();

            this.m_tracks = tracks;
        }

        /// <summary>
        /// Captions come from resource strings, except the New button's fixed text.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_Title_CreateNodeAnimation;
                this.m_labelKMLLayer.Text = NetworkAnalystResources.String_Label_KMLLayer;
                this.m_labelModel.Text = NetworkAnalystResources.String_Label_GeoModel;
                this.m_buttonNewKML.Text = "新建...";
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
        }

		/// <summary>
		/// The presets sit at indexes 0 to 2 and the custom entry, whose Data is null, stays last;
		/// the selection and OK handlers rely on these positions.
		/// </summary>
		private void InitializeModelComboBox()
        {
            try
            {
                this.m_comboBoxModel.Items.Clear();
                this.m_comboBoxModel.Items.Add(new ComboBoxItem { Data = NodeModelType.Male, Name = "男士" });
                this.m_comboBoxModel.Items.Add(new ComboBoxItem { Data = NodeModelType.Female, Name = "女士" });
                this.m_comboBoxModel.Items.Add(new ComboBoxItem { Data = NodeModelType.Car, Name = "汽车" });
                this.m_comboBoxModel.Items.Add(new ComboBoxItem { Data = null, Name = "自定义..." });

                this.m_comboBoxModel.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
        }

        /// <summary>
        /// Only KML layers of the active scene form are listed, each item carrying the layer as its
        /// data; if the active form is not a scene or has no KML layer, the list stays empty and
        /// nothing is selected.
        /// </summary>
        private void InitializeKMLLayer()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;

                this.m_comboBoxKMLLayer.Items.Clear();
                if (formScene != null)
                {
                    foreach (SuperMap.Realspace.Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                    {
                        if (layer3D.Type == Layer3DType.KML)
                        {
                            this.m_comboBoxKMLLayer.Items.Add(new ComboBoxItem { Data = layer3D as SuperMap.Realspace.Layer3DKML, Name = layer3D.Caption });
                        }
                    }
                }
                if (this.m_comboBoxKMLLayer.Items != null && this.m_comboBoxKMLLayer.Items.Count > 0)
                {
                    this.m_comboBoxKMLLayer.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
        }

        /// <summary>
        /// Maps a preset model to its resource path; Custom or any other value gives an empty
        /// string.
        /// </summary>
        private string GetModelPath(NodeModelType modelType)
        {
            string modelPath = string.Empty;
            try
            {
                switch (modelType)
                {
                    case NodeModelType.Male:
                        modelPath = CoreResources.String_NodeAnimation_Model_Male;
                        break;
                    case NodeModelType.Female:
                        modelPath = CoreResources.String_NodeAnimation_Model_Female;
                        break;
                    case NodeModelType.Car:
                        modelPath = CoreResources.String_NodeAnimation_Model_Car;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
            return modelPath;
        }

        #region 获取可用的Layer3D名称，如果名称存在，则在名称后加"_+数字"
        /// <summary>
        /// Adds or raises a number after an underscore until the scene has no layer of that name.
        /// Example: with "Track" taken, no underscore is found, parsing fails and number stays 0,
        /// giving "Track_1"; if that is taken too, the "1" parses and the next name is "Track_2".
        /// The suffix is always added to the original name, so a taken "Road_5" becomes "Road_5_6".
        /// </summary>
        public static string GetAvailableLayer3DName(Layer3Ds layer3D, string strName)
        {
            string strLayer3DName = strName;
            try
            {
                while (layer3D.IndexOf(strLayer3DName) >= 0)
                {
                    string strNumber = strLayer3DName.Substring(strLayer3DName.LastIndexOf("_") + 1);
                    int number = 0;
                    try
                    {
                        number = int.Parse(strNumber);
                        strLayer3DName = strName.Substring(0, strName.LastIndexOf("_"));
                    }
                    catch (Exception)
                    { }
                    strLayer3DName = strName + "_" + (number + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
            return strLayer3DName;
        }

        #endregion

        #region GetTrackLength
        /// <summary>
        /// 计算行走距离
        /// </summary>
        /// <param name="geoLine3D"></param>
        /// <returns></returns>
        private double GetTrackLength(SuperMap.Data.GeoLine3D geoLine3D)
        {
            // In a globe scene the length is measured in a longitude-latitude system so it comes
            // out in meters; in other scenes, or when the active form is not a scene, the line's
            // own Length is returned.
            IFormScene formScene = Application.ActiveForm as IFormScene;
            double length = geoLine3D.Length;
            try
            {
                //米      
                if (formScene.SceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)
                {
                    PrjCoordSys coordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
                    length = Geometrist.ComputeLength(geoLine3D, coordSys);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }

            return length;
        }        
        #endregion
        
        private void m_buttonNewKML_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter= "KML 文件 (*.kml)|*.kml|KMZ 文件 (*.kmz)|*.kmz";
                saveFileDialog.Title = "新建 KML";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The template bytes are written to the chosen file, a new one or one the dialog's
                    // overwrite prompt let the user replace, and the layer is then added from that path.
                    if (Path.GetExtension(saveFileDialog.FileName) == ".kmz")
                    {
                        // Only an extension of exactly ".kmz" gets the KMZ template; every other
                        // name gets the KML template.
                        File.WriteAllBytes(saveFileDialog.FileName,NetworkAnalystResources.KMZ);
                    }
                    else
                    {
                        File.WriteAllBytes(saveFileDialog.FileName, NetworkAnalystResources.KML);
                    }
                   
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    // The layer is named after the file without its extension, made unique among
                    // the scene's layers, and made editable so features can be inserted into it.
                    string layerName = GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(saveFileDialog.FileName));
                    Layer3D layer = formScene.SceneControl.Scene.Layers.Add(saveFileDialog.FileName, Layer3DType.KML, true, layerName);
                    layer.IsEditable = true;
                    ComboBoxItem item = new ComboBoxItem { Data = layer, Name = layer.Caption };

                    //新kml图图层
                    this.m_comboBoxKMLLayer.Items.Add(item);
                    // Selecting the new item makes OK write into the new layer.
                    this.m_comboBoxKMLLayer.SelectedItem = item;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;

                // The chosen layer is made editable before features are inserted into it.
                Layer3DKML kmlLayer = (this.m_comboBoxKMLLayer.SelectedItem as ComboBoxItem).Data as Layer3DKML;
                if (!kmlLayer.IsEditable)
                {
                    kmlLayer.IsEditable = true;
                }

                NodeModelType modeltype = NodeModelType.Custom;
                string modelPath = string.Empty;

                // Once a custom file is picked the list holds five items, with the file item just
                // before the trailing custom entry; its Name is the model path and the type stays
                // Custom. Any other selection casts the item's Data to a preset type and looks up
                // its path.
                if (this.m_comboBoxModel.Items.Count > 4 && this.m_comboBoxModel.SelectedIndex == this.m_comboBoxModel.Items.Count - 2)
                {
                    modelPath = (this.m_comboBoxModel.SelectedItem as ComboBoxItem).Name;
                }
                else
                {
                    modeltype = (NodeModelType)((this.m_comboBoxModel.SelectedItem as ComboBoxItem).Data);
                    modelPath = this.GetModelPath(modeltype);
                }

                List<Feature3D> lstFeatures = new List<Feature3D>();
                if (this.m_tracks != null && this.m_tracks.Count > 0)
                {
                    foreach (string trackName in this.m_tracks.Keys)
                    {
                        GeoLine3D track = this.m_tracks[trackName];
                        // The start point is the first vertex of the track's first part; the model
                        // is loaded from the chosen path, turned 180 degrees about Z for the two
                        // person models, and placed there.
                        Point3D startPnt = track[0][0];

                        GeoModel geoModel = new GeoModel();
                        geoModel.FromFile(modelPath);
                        if (modeltype == NodeModelType.Male || modeltype == NodeModelType.Female)
                        {
                            geoModel.RotationZ = 180;
                        }
                        geoModel.Position = new Point3D(startPnt.X, startPnt.Y, startPnt.Z);

                        Feature3D feature = new Feature3D();
                        // The placemark takes the track name, and the feature's camera is set over
                        // the start point at 100 above the top of the model's bounding box.
                        GeoPlacemark geoPla = new GeoPlacemark(trackName, geoModel);
                        feature.Geometry = geoPla;

                        Camera camera = formScene.SceneControl.Scene.Camera;
                        camera.Longitude = startPnt.X;
                        camera.Latitude = startPnt.Y;
                        camera.Altitude = geoModel.BoundingBox.Upper.Z + 100;
                        feature.Name = geoPla.Name;
                        feature.Camera = camera;

                        // Each feature goes in at index 0, so the layer lists the last track first
                        // and the model read back below from index 0 belongs to this feature.
                        kmlLayer.Features.Insert(0, feature);

                        lstFeatures.Add(feature);

                        GeoModel feaModel = (kmlLayer.Features[0] as Feature3D).Geometry as GeoPlacemark != null && ((kmlLayer.Features[0] as Feature3D).Geometry as GeoPlacemark).Geometry as GeoModel != null ? (((kmlLayer.Features[0] as Feature3D).Geometry as GeoPlacemark).Geometry as GeoModel) : null;

                        // The animation is switched off, given the track, and given the track's
                        // length divided by 1.7 as its length, so a track measuring 170 gives 170
                        // / 1.7 = 100.
                        feaModel.NodeAnimation.IsEnabled = false;
                        feaModel.NodeAnimation.SetTrack(track);
                        feaModel.NodeAnimation.Length = this.GetTrackLength(track) / 1.7;
                    }
                }

                // The tree's second top-level node is searched for the child whose data equals the
                // chosen layer, and that node is refreshed.
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase layer3DsTreeNode = null;
                foreach (TreeNode node in layer3DsTree.Nodes[1].Nodes)
                {
                    if (((node as Layer3DsTreeNodeBase).GetData()).Equals(kmlLayer))
                    {
                        layer3DsTreeNode = node as Layer3DsTreeNodeBase;
                        break;
                    }
                }
                layer3DsTree.RefreshNode(layer3DsTreeNode);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
            finally
            {
                // Setting DialogResult closes the modal dialog with OK, and being in finally it
                // does so even when a step above threw.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Choosing the last, custom entry opens a file dialog. On OK an earlier picked file item,
        /// which sits between the presets and the custom entry, is removed, and the new file item
        /// is inserted before the custom entry and selected. On cancel the previous index is
        /// restored.
        /// </summary>
        private void m_comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string modelPath = string.Empty;
                //选择的是自定义模型
                if (this.m_comboBoxModel.SelectedIndex == this.m_comboBoxModel.Items.Count - 1)
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.CheckFileExists = true;
                    dlg.Multiselect = false;
                    dlg.Title = "打开三维模型文件";
                    dlg.Filter = "模型文件 (*.sgm;*.3ds,*mesh)|*.sgm;*.3ds;*mesh";

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        
                        if (this.m_comboBoxModel.Items.Count > 4)
                        {
                            // Example: with five items the loop removes only index 3, the earlier
                            // file, leaving the three presets and the custom entry.
                            for (int i = this.m_comboBoxModel.Items.Count - 2; i > 2; i--)
                            {
                                this.m_comboBoxModel.Items.RemoveAt(i);
                            }

                        }
                        
                        ComboBoxItem item = new ComboBoxItem { Data = NodeModelType.Custom, Name = dlg.FileName };
                        this.m_comboBoxModel.Items.Insert(this.m_comboBoxModel.Items.Count - 1, item);
                        // Selecting the new item raises this handler again; as it is not the last
                        // item, that nested call stores its index in m_preSelectedIndex.
                        this.m_comboBoxModel.SelectedItem = item;
                        modelPath = (this.m_comboBoxModel.SelectedItem as ComboBoxItem).Name;
                        this.m_preSelectedIndex = this.m_comboBoxModel.SelectedIndex;
                    }
                    else
                    {
                        // Restoring the previous index raises this handler again, which takes the
                        // else branch because that index is never the custom entry.
                        this.m_comboBoxModel.SelectedIndex = this.m_preSelectedIndex;
                    }
                }
                else
                {
                    this.m_preSelectedIndex = this.m_comboBoxModel.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Candidate);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed along with the form only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the New, OK and model-selection handlers; the English
        /// captions set here are replaced by InitializeResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelKMLLayer = new UILabel();
            this.m_buttonNewKML = new UIButton();
            this.m_labelModel = new UILabel();
            this.m_comboBoxModel = new UIComboBox();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_comboBoxKMLLayer = new UIComboBox();
            this.SuspendLayout();
            // 
            // m_labelKMLLayer
            // 
            this.m_labelKMLLayer.AutoSize = true;
            this.m_labelKMLLayer.Location = new System.Drawing.Point(12, 15);
            this.m_labelKMLLayer.Name = "m_labelKMLLayer";
            this.m_labelKMLLayer.Size = new System.Drawing.Size(89, 12);
            this.m_labelKMLLayer.TabIndex = 0;
            this.m_labelKMLLayer.Text = "KML(KMZ)Layer:";
            // 
            // m_buttonNewKML
            // 
            this.m_buttonNewKML.Location = new System.Drawing.Point(259, 12);
            this.m_buttonNewKML.Name = "m_buttonNewKML";
            this.m_buttonNewKML.Size = new System.Drawing.Size(70, 23);
            this.m_buttonNewKML.TabIndex = 2;
            this.m_buttonNewKML.Text = "New...";
            this.m_buttonNewKML.UseVisualStyleBackColor = true;
            this.m_buttonNewKML.Click += new System.EventHandler(this.m_buttonNewKML_Click);
            // 
            // m_labelModel
            // 
            this.m_labelModel.AutoSize = true;
            this.m_labelModel.Location = new System.Drawing.Point(12, 42);
            this.m_labelModel.Name = "m_labelModel";
            this.m_labelModel.Size = new System.Drawing.Size(41, 12);
            this.m_labelModel.TabIndex = 3;
            this.m_labelModel.Text = "Model:";
            // 
            // m_comboBoxModel
            // 
            this.m_comboBoxModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxModel.FormattingEnabled = true;
            this.m_comboBoxModel.Location = new System.Drawing.Point(107, 39);
            this.m_comboBoxModel.Name = "m_comboBoxModel";
            this.m_comboBoxModel.Size = new System.Drawing.Size(222, 20);
            this.m_comboBoxModel.TabIndex = 4;
            this.m_comboBoxModel.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxModel_SelectedIndexChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(173, 65);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(254, 65);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxKMLLayer
            // 
            this.m_comboBoxKMLLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxKMLLayer.FormattingEnabled = true;
            this.m_comboBoxKMLLayer.Location = new System.Drawing.Point(107, 12);
            this.m_comboBoxKMLLayer.Name = "m_comboBoxKMLLayer";
            this.m_comboBoxKMLLayer.Size = new System.Drawing.Size(146, 20);
            this.m_comboBoxKMLLayer.TabIndex = 1;
            // 
            // _FormCreateNodeAnimation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 94);
            this.Controls.Add(this.m_comboBoxKMLLayer);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxModel);
            this.Controls.Add(this.m_labelModel);
            this.Controls.Add(this.m_buttonNewKML);
            this.Controls.Add(this.m_labelKMLLayer);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCreateNodeAnimation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormCreateNodeAnimation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
