/*
 * Tree item control for one dataset in the map grading tree. It shows a header with an expand icon
 * and the dataset name in bold above a panel that holds one layer node per added layer. Expanding
 * or collapsing changes the icon and shows or hides the child layer nodes. The map assigned
 * through Map is passed to layer nodes at the time they are added, so it has to be set before
 * AddChildLayer is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.Data;


namespace SuperMap.Desktop
{
    public class _MapGradingDatasetNode : UserControl
    {
        /// <summary>
        /// Write-only. Changing it later does not update layer nodes that were already added.
        /// </summary>
        public Map Map
        {
            set { m_map = value; }
        }

        /// <summary>
        /// The setter applies the new state at once to the child visibility and to the icon.
        /// </summary>
        public bool IsExpand
        {
            get { return m_isExpand; }
            set 
            { 
                m_isExpand = value;
                SetLayerNodeVisible();
                SetIsExpandIcon();
            }

        }
        /// <summary>
        /// Setting it refreshes the header label, which shows the dataset name.
        /// </summary>
        public int VisibleChildCount
        {
            get { return m_visibleChildCount; }
            set
            {
                m_visibleChildCount = value;
                RefreshTreeItem(m_visibleChildCount);
            }
        }

        /// <summary>
        /// ToArray returns a new array, so changes to that array do not touch the internal list.
        /// </summary>
        public _MapGradingLayerNode[] LayerNodes
        {
            get { return m_layerNodes.ToArray(); }

        }

        private Map m_map;
        private bool m_isExpand = false;
        private int m_visibleChildCount = 0;

        private Dataset m_dataset;
        private List<_MapGradingLayerNode> m_layerNodes;
        private IContainer components = null;
        private Label m_labelDatasetName;
        private PictureBox m_pictureBoxExpandIcon;
        private Panel m_panelLayerNodes;
        private Panel panel1;

        /// <summary>
        /// The node starts out expanded. The count and the bold font are applied in Load, once the
        /// control is loaded.
        /// </summary>
        public _MapGradingDatasetNode(Dataset dataset)
        {
            InitializeComponent();
            this.AutoSize = true;
            m_dataset = dataset;
            m_layerNodes = new List<_MapGradingLayerNode>();
            InitializeDatasetNode();
            this.Load += new EventHandler(_MapGradingDatasetNode_Load);
        }

        private void _MapGradingDatasetNode_Load(object sender, EventArgs e)
        {
            this.VisibleChildCount = this.m_layerNodes.Count;
            m_labelDatasetName.Font = new System.Drawing.Font(m_labelDatasetName.Font, FontStyle.Bold);
        }

        private void InitializeDatasetNode()
        {
            m_isExpand = true;
            SetIsExpandIcon();
        }

        /// <summary>
        /// Layer nodes appear top to bottom in the order they were added. Each is docked to the top
        /// and moved to the front of the z-order, and with WinForms docking that places it below
        /// the nodes docked before it.
        /// </summary>
        public void AddChildLayer(_MapGradingTree tree, Layer layer)
        {
            try
            {
                _MapGradingLayerNode layerNode = new _MapGradingLayerNode(tree, layer);
                if (this.m_layerNodes == null)
                {
                    m_layerNodes = new List<_MapGradingLayerNode>();
                }
                m_layerNodes.Add(layerNode);
                layerNode.Dock = DockStyle.Top;
                layerNode.Map = m_map;
                this.m_panelLayerNodes.Controls.Add(layerNode);
                layerNode.BringToFront();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
           
        }

        /// <summary>
        /// Only the dataset name is written to the label. The count argument does not change the
        /// text.
        /// </summary>
        private void RefreshTreeItem(int childCount)
        {
            try
            {
                this.m_labelDatasetName.Text = m_dataset.Name;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// Toggles the field directly and repeats the work of the IsExpand setter.
        /// </summary>
        private void m_pictureBoxExpandIcon_Click(object sender, EventArgs e)
        {
            this.m_isExpand = !m_isExpand;
            SetLayerNodeVisible();
            SetIsExpandIcon();
        }

        public void SetIsExpandIcon()
        {
            if (m_isExpand)
            {
                // Icons are shared from the grading tree's image list under the keys "ExpanIcon"
                // and "CollapsingIcon".
                this.m_pictureBoxExpandIcon.Image = _MapGradingTree.IsExpandIcons.Images["ExpanIcon"];
            }
            else
            {
                this.m_pictureBoxExpandIcon.Image = _MapGradingTree.IsExpandIcons.Images["CollapsingIcon"];
            }
        }

        public void SetLayerNodeVisible()
        {
            
            foreach (_MapGradingLayerNode node in m_layerNodes)
            {
                // A node is shown only when its own IsVisible flag is set and this dataset node is
                // expanded, so collapsing hides every child but keeps each child's flag.
                node.Visible = node.IsVisible && this.IsExpand;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.m_labelDatasetName = new System.Windows.Forms.Label();
            this.m_pictureBoxExpandIcon = new System.Windows.Forms.PictureBox();
            this.m_panelLayerNodes = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxExpandIcon)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelDatasetName
            // 
            this.m_labelDatasetName.AutoSize = true;
            this.m_labelDatasetName.Location = new System.Drawing.Point(19, 3);
            this.m_labelDatasetName.Name = "m_labelDatasetName";
            this.m_labelDatasetName.Size = new System.Drawing.Size(113, 12);
            this.m_labelDatasetName.TabIndex = 0;
            this.m_labelDatasetName.Text = "m_labelDatasetName";
            // 
            // m_pictureBoxExpandIcon
            // 
            this.m_pictureBoxExpandIcon.Location = new System.Drawing.Point(1, 1);
            this.m_pictureBoxExpandIcon.Name = "m_pictureBoxExpandIcon";
            this.m_pictureBoxExpandIcon.Size = new System.Drawing.Size(16, 16);
            this.m_pictureBoxExpandIcon.TabIndex = 1;
            this.m_pictureBoxExpandIcon.TabStop = false;
            this.m_pictureBoxExpandIcon.Click += new System.EventHandler(this.m_pictureBoxExpandIcon_Click);
            // 
            // m_panelLayerNodes
            // 
            this.m_panelLayerNodes.AutoSize = true;
            this.m_panelLayerNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelLayerNodes.Location = new System.Drawing.Point(0, 19);
            this.m_panelLayerNodes.Name = "m_panelLayerNodes";
            this.m_panelLayerNodes.Size = new System.Drawing.Size(518, 63);
            this.m_panelLayerNodes.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_labelDatasetName);
            this.panel1.Controls.Add(this.m_pictureBoxExpandIcon);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(518, 19);
            this.panel1.TabIndex = 3;
            // 
            // _MapGradingDatasetNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.m_panelLayerNodes);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_MapGradingDatasetNode";
            this.Size = new System.Drawing.Size(518, 82);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxExpandIcon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
