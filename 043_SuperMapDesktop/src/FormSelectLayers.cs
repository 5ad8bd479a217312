using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 从场景图层选择（no file held it; written from SkylineAnalystControl, which imports the 3D regions of the layers
    /// chosen here as limit bodies）: lists the scene's layers over 3D region datasets, Layers holds the checked ones.
    /// </summary>
    internal class FormSelectLayers : UIForm
    {
        private CheckedListBox m_listLayers;
        private List<Layer3DDataset> m_candidates = new List<Layer3DDataset>();
        private List<Layer3DDataset> m_layers = new List<Layer3DDataset>();

        public FormSelectLayers(Scene scene)
        {
            m_listLayers = new CheckedListBox { Left = 12, Top = 12, Width = 260, Height = 200, CheckOnClick = true };
            Button buttonOK = new Button { Text = Resources.String_Button_OK, Left = 116, Top = 222 };
            Button buttonCancel = new Button { Text = Resources.String_Button_Cancel, DialogResult = DialogResult.Cancel, Left = 197, Top = 222 };
            buttonOK.Click += new EventHandler(m_buttonOK_Click);
            Controls.AddRange(new Control[] { m_listLayers, buttonOK, buttonCancel });
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(284, 256);
            Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_SelectLayer;

            if (scene != null)
            {
                for (int i = 0; i < scene.Layers.Count; i++)
                {
                    Layer3DDataset layer = scene.Layers[i] as Layer3DDataset;
                    DatasetVector dataset = layer == null ? null : layer.Dataset as DatasetVector;
                    if (dataset != null && dataset.Type == DatasetType.Region3D)
                    {
                        m_candidates.Add(layer);
                        m_listLayers.Items.Add(layer.Caption);
                    }
                }
            }
        }

        /// <summary>
        /// 选中的图层
        /// </summary>
        public List<Layer3DDataset> Layers
        {
            get { return m_layers; }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            m_layers.Clear();
            foreach (int index in m_listLayers.CheckedIndices)
            {
                m_layers.Add(m_candidates[index]);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
