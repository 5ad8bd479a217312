// Stand-in for the engine's SuperMap.UI.LayersControl: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>
    /// The layers control: the layers tree of a map or of a scene, whichever it was last given (a map set to null keeps the tree shown), under a node finder bar.
    /// </summary>
    public class LayersControl : UserControl
    {
        private LayersTree m_layersTree = new LayersTree();
        private Layer3DsTree m_layer3DsTree = new Layer3DsTree();
        private ToolStrip m_layersTreeNodeFinderBar = new ToolStrip();

        public LayersControl()
        {
            m_layersTree.Dock = DockStyle.Fill;
            m_layer3DsTree.Dock = DockStyle.Fill;
            m_layer3DsTree.Visible = false;
            this.Controls.Add(m_layersTree);
            this.Controls.Add(m_layer3DsTree);
            this.Controls.Add(m_layersTreeNodeFinderBar);
        }

        public LayersTree LayersTree
        {
            get { return m_layersTree; }
        }

        public Layer3DsTree Layer3DsTree
        {
            get { return m_layer3DsTree; }
        }

        public ToolStrip LayersTreeNodeFinderBar
        {
            get { return m_layersTreeNodeFinderBar; }
        }

        public Map Map
        {
            get { return m_layersTree.Map; }
            set
            {
                m_layersTree.Map = value;
                if (value != null)
                {
                    m_layersTree.Visible = true;
                    m_layer3DsTree.Visible = false;
                }
            }
        }

        public Scene Scene
        {
            get { return m_layer3DsTree.Scene; }
            set
            {
                m_layer3DsTree.Scene = value;
                m_layer3DsTree.Visible = true;
                m_layersTree.Visible = false;
            }
        }

        /// <summary>
        /// Lets go of a map that is closing.
        /// </summary>
        public void Remove(Map map)
        {
            if (map != null && m_layersTree.Map == map)
            {
                m_layersTree.Map = null;
            }
        }

        /// <summary>
        /// Lets go of a scene that is closing.
        /// </summary>
        public void Remove(Scene scene)
        {
            if (scene != null && m_layer3DsTree.Scene == scene)
            {
                m_layer3DsTree.Scene = null;
            }
        }
    }
}
