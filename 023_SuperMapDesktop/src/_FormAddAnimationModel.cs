/*
 * Lets the user pick a KML layer from the current scene, or name a new KML or KMZ file to become
 * one, and choose a model file. On OK it exposes the chosen layer as TargetLayer and the file as
 * ModelPath. Assigning FormScene fills the layer combo from the scene's KML layers and preselects
 * one, so it has to happen before the dialog is shown. The "New..." button only queues a file path
 * as a combo item; the file is written and added to the scene later, in AddNewLayer3D, when OK is
 * pressed. SetButtonEnable runs after each change to keep OK enabled only while a layer entry and
 * an existing model file are available.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using System.IO;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop
{
    internal partial class _FormAddAnimationModel : UIForm
    {
        public _FormAddAnimationModel()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Scene whose layers fill the combo and which receives any new KML layer; assigned only
        /// through FormScene.
        /// </summary>
        private IFormScene m_formScene;

        public IFormScene FormScene
        {
            get
            {
                return this.m_formScene;
            }
            set
            {
                this.m_formScene = value;
                // Clearing first means assigning the property again rebuilds the list instead of
                // appending duplicates.
                this.m_comboBoxLayer3D.Items.Clear();
                foreach (Layer3D layer3D in this.m_formScene.SceneControl.Scene.Layers)
                {
                    if (layer3D.Type == Layer3DType.KML)
                    {
                        // Existing layers are stored as the item's Data. Items queued by the New
                        // button carry a string path instead, and AddNewLayer3D tells the two
                        // kinds apart by that type.
                        ComboBoxItem item = new ComboBoxItem(layer3D as Layer3DKML, layer3D.Caption);
                        this.m_comboBoxLayer3D.Items.Add(item);
                    }
                }
                if (m_formScene.ActiveLayer3Ds.Length > 0)
                {
                    if (m_formScene.ActiveLayer3Ds[0] is Layer3DKML || m_formScene.ActiveLayer3Ds[0] is Layer3DModel)
                    {
                        // The first active layer is matched by caption against the listed entries.
                        // A Layer3DModel also passes the test, although only KML layers are
                        // listed.
                        this.m_comboBoxLayer3D.Text = m_formScene.ActiveLayer3Ds[0].Caption;
                    }
                    else if (this.m_comboBoxLayer3D.Items.Count > 0)
                    {
                        this.m_comboBoxLayer3D.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (this.m_comboBoxLayer3D.Items.Count > 0)
                    {
                        this.m_comboBoxLayer3D.SelectedIndex = 0;
                    }
                }
                // Refreshes OK because the item count may have changed.
                SetButtonEnable();
            }
        }

        /// <summary>
        /// Set only by the OK handler, and null until a layer has been resolved.
        /// </summary>
        public Layer3DKML TargetLayer { get; private set; }

        /// <summary>
        /// Updated only while the text box names an existing file, so a later invalid edit leaves
        /// the last valid path here.
        /// </summary>
        public string ModelPath { get; private set; }

        private void InitializeResources()
        {
            try
            {
                this.Text = RealspaceViewResources.String_FormAddAnimationModel_Title;
                this.m_labelKMLLayer.Text = RealspaceViewResources.String_Label_KMLLayer;
                this.m_buttonAddLayer3D.Text = RealspaceViewResources.String_FormAddModel_buttonAddLayer3D;
                this.m_labelModel.Text = RealspaceViewResources.String_Label_SelectModel;
                this.m_textBoxWithButtonModel.Filter = RealspaceViewResources.String_SceneModelFileFilter;
                this.m_textBoxWithButtonModel.Title = RealspaceViewResources.String_OpenSceneModelDialogTitle;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void SetButtonEnable()
        {
            try
            {
                // For example, with two listed layers and an existing model file, OK is enabled.
                // An empty or missing path makes File.Exists false, which disables it.
                if (m_comboBoxLayer3D.Items.Count > 0 && File.Exists(m_textBoxWithButtonModel.Text))
                {
                    m_buttonOK.Enabled = true;
                }
                else
                {
                    m_buttonOK.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Returns the layer for the selected combo item, creating pending layers on the way. It
        /// returns null if nothing is selected, if the selected path has an extension other than
        /// .kml or .kmz, or if an exception stops the loop.
        /// </summary>
        private Layer3DKML AddNewLayer3D()
        {
            Layer3DKML desLayer = null;
            try
            {
                string kmlPath;
                Layer3DKML kmlLayer;
                string kmlName;
                string kmzName;
                // Every item is visited, not only the selected one. Each queued path is therefore
                // written and added to the scene, even when a different entry is chosen.
                foreach (object item in m_comboBoxLayer3D.Items)
                {
                    if ((item as ComboBoxItem).Data is string)
                    {
                        kmlPath = (item as ComboBoxItem).Data as string;
                        kmlLayer = null;
                        if (Path.GetExtension(kmlPath).ToLower() == ".kml")
                        {
                            // Overwrites the chosen path with the embedded KML template, so the
                            // new layer starts from that content.
                            File.WriteAllBytes(kmlPath, RealspaceViewResources.KML);
                            // GetAvailableLayer3DName derives a layer name from the file name that
                            // does not clash with existing scene layers.
                            kmlName = _RealspaceToolkit.GetAvailableLayer3DName(m_formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(kmlPath));
                            kmlLayer = m_formScene.SceneControl.Scene.Layers.Add(kmlPath, Layer3DType.KML, true, kmlName) as Layer3DKML;
                        }
                        else if (Path.GetExtension(kmlPath).ToLower() == ".kmz")
                        {
                            File.WriteAllBytes(kmlPath, RealspaceViewResources.KMZ);
                            kmzName = _RealspaceToolkit.GetAvailableLayer3DName(m_formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(kmlPath));
                            kmlLayer = m_formScene.SceneControl.Scene.Layers.Add(kmlPath, Layer3DType.KML, true, kmzName) as Layer3DKML;
                        }
                        // Reference comparison ties the freshly created layer back to the entry
                        // the user picked.
                        if (item == m_comboBoxLayer3D.SelectedItem)
                        {
                            desLayer = kmlLayer;
                        }
                    }
                    else if (item == m_comboBoxLayer3D.SelectedItem)
                    {
                        desLayer = (item as ComboBoxItem).Data as Layer3DKML;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return desLayer;
        }

        private void m_buttonAddLayer3D_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                // Two filters joined by "|" give the save dialog separate KML and KMZ choices, and
                // the chosen extension later decides which template is written.
                dialog.Filter = RealspaceViewResources.String_SceneKMLFileFilter + "|" + RealspaceViewResources.String_SceneKMZFileFilter;
                dialog.Title = RealspaceViewResources.String_FormAddModel_NewSceneLayer3DDialogTitle;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Data holds the full path and the caption is the bare file name. For example,
                    // "D:\tracks\route.kmz" is shown as "route".
                    ComboBoxItem item = new ComboBoxItem(dialog.FileName, Path.GetFileNameWithoutExtension(dialog.FileName));
                    this.m_comboBoxLayer3D.Items.Add(item);
                    // Selecting the new entry makes it the layer AddNewLayer3D returns.
                    this.m_comboBoxLayer3D.SelectedIndex = this.m_comboBoxLayer3D.Items.Count - 1;
                }
                SetButtonEnable();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxWithButtonModel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(m_textBoxWithButtonModel.Text))
                {
                    // Clearing removes any error icon left by an earlier bad path.
                    m_errorProvider.Clear();
                    ModelPath = m_textBoxWithButtonModel.Text;
                }
                else
                {
                    // The icon sits on the left so it does not cover the browse button on the
                    // right.
                    m_errorProvider.SetIconAlignment(m_textBoxWithButtonModel, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_textBoxWithButtonModel, RealspaceViewResources.String_Path_NotExisted);
                }
                SetButtonEnable();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending files from the combo are written and added to the scene only at this
                // point.
                TargetLayer = AddNewLayer3D();
                if (TargetLayer == null)
                {
                    // The return still passes through finally, but with TargetLayer null the
                    // dialog result stays unset and the form stays open.
                    return;
                }
                TargetLayer.IsEditable = true;
                // Selecting the layer's node in the layer tree highlights the target layer there.
                SuperMap.UI.Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase tag = tree.FindNode(TargetLayer);
                tree.SelectedNodes = new TreeNode[] { tag };
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // This runs in finally, so the dialog closes with OK once the target layer is
                // resolved, even when a later step throws.
                if (TargetLayer != null)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button a Cancel dialog result, so callers see Cancel and
            // TargetLayer stays unset.
            this.Close();
        }
    }
}
