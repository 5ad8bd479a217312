using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层管理器：a dialog showing the layers of a map window's map in a layers tree.
    /// </summary>
    internal class _FormLayersManager : UIForm
    {
        private readonly LayersTree m_layersTree = new LayersTree();

        public _FormLayersManager(FormMap formMap)
        {
            Text = formMap.Text;
            Size = new Size(320, 480);
            StartPosition = FormStartPosition.CenterParent;
            m_layersTree.Dock = DockStyle.Fill;
            m_layersTree.Map = formMap.MapControl.Map;
            Controls.Add(m_layersTree);
        }

        internal LayersTree LayersTree
        {
            get { return m_layersTree; }
        }
    }
}
