/*
 * A scrollable, bordered container that builds one dataset node per dataset, fills each node with
 * layer nodes from a dataset-to-layers dictionary, and stacks the nodes from top to bottom in the
 * order they are added. It also holds a scale-to-caption dictionary and two icon lists stored in
 * static fields. Set Map before adding datasets, because each node receives the map that is
 * current at the time it is added.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    // 该类是一个控件，包含数据集节点，并存储比例尺刻度及相对应的文本。
    public class _MapGradingTree : UserControl
    {
        /// <summary>
        /// Static, so each constructor call replaces these lists for all instances. Images are
        /// added under the key names used below.
        /// </summary>
        public static ImageList IsExpandIcons;
        public static ImageList VisiableIcons;
        //下面是两个私有的成员数据，一个dictionary，一个map。
        private Dictionary<double, string> m_scales;
        private Map m_map;
        private List<_MapGradingDatasetNode> m_datasetNodes; //数据集节点
        private Dictionary<Dataset, List<Layer>> m_datasetAndLayers;    //数据集和其对应的图层数组的键值对

        public Dictionary<double, string> Scales
        {
            get
            {
                return m_scales;
            }
            // Copies the entries into the existing dictionary rather than keeping the caller's
            // object, so later changes to the source do not reach this control. A null value
            // throws.
            set
            {
                m_scales.Clear();
                foreach (KeyValuePair<double, string> scaleCaption in value)
                {
                    m_scales.Add(scaleCaption.Key, scaleCaption.Value);
                }
            }
        }

        public Map Map
        {
            set
            {
                m_map = value;
            }
        }

        /// <summary>
        /// Returns a new array on each call, so callers cannot change the internal list through it.
        /// </summary>
        public _MapGradingDatasetNode[] DatasetNodes
        {
            get
            {
                return m_datasetNodes.ToArray();
            }
        }

        // 增加集合属性，为了使用更加方便
        public Dictionary<Dataset, List<Layer>> DatasetAndLayers
        {
            // Affects only later AddChildDataset calls; nodes already added keep their layers.
            set
            {
                this.m_datasetAndLayers = value;
            }
        }

        //构造函数，初始化成员
        public _MapGradingTree(Dictionary<Dataset, List<Layer>> datasetAndLayers)
        {
            InitializeComponent();
            //构造函数中加入数据集和图层数组，传参过来
            this.m_datasetAndLayers = datasetAndLayers;
            //生成一个新的Dictionary对象的实例，赋值给m_scales
            m_scales = new Dictionary<double, string>();
            //为图标赋值
            IsExpandIcons = new ImageList();
            IsExpandIcons.Images.Add("CollapsingIcon", MapViewResources.Image_CollapsingIcon);
            IsExpandIcons.Images.Add("ExpanIcon", MapViewResources.Image_ExpanIcon);

            VisiableIcons = new ImageList();
            VisiableIcons.Images.Add("Visible", MapViewResources.Image_Visible);
            VisiableIcons.Images.Add("UnVisible", MapViewResources.Image_Unvisible);

            //生成一个新的List类型数据的对象
            m_datasetNodes = new List<_MapGradingDatasetNode>();
        }


        // 添加数据集节点及其对应的图层节点
        public void AddChildDataset(Dataset dataset)
        {
            //创建数据集节点
            _MapGradingDatasetNode tempNode = new _MapGradingDatasetNode(dataset);
            // The dataset must be a key of m_datasetAndLayers; otherwise the indexer throws
            // KeyNotFoundException before any node is added.
            foreach (Layer layer in m_datasetAndLayers[dataset])
            {
                //一个数据集对应多个图层，为数据集节点添加图层节点
                tempNode.AddChildLayer(this, layer);
            }
            //节点停靠在顶部
            tempNode.Dock = System.Windows.Forms.DockStyle.Top;
            //为节点设置地图
            tempNode.Map = m_map;
            m_datasetNodes.Add(tempNode);

            this.Controls.Add(tempNode);
            // Top-docked controls are laid out from the back of the z-order. Bringing each new
            // node to the front docks it last, below the earlier nodes.
            tempNode.BringToFront();
        }

        //重载OnPaint，绘制边框
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            Pen localPen = new Pen(Color.Black);
            Rectangle rect = this.Bounds;
            g.DrawRectangle(localPen, rect);
        }

        #region Dispose

        //Dispose()
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        //容器部分
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // _MapGradingTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_MapGradingTree";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(443, 126);
            this.ResumeLayout(false);
        }
        #endregion
    }

    // 此结构用于存储比例尺刻度和对应的文本
    public struct ScaleCaption
    {
        private double m_scale;
        private string m_caption;

        /// <summary>
        /// Plain value pair of a scale and its caption; as a struct, each copy is independent of
        /// the others.
        /// </summary>
        public ScaleCaption(double scale, string caption)
        {
            m_scale = scale;
            m_caption = caption;
        }

        public double Scale
        {
            get
            {
                return m_scale;
            }
            set
            {
                m_scale = value;
            }
        }

        public string Caption
        {
            get
            {
                return m_caption;
            }
            set
            {
                m_caption = value;
            }
        }
    }
}
