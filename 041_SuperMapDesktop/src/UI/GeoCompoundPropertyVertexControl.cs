/*
 * Displays a compound geometry as a read-only summary (type, part count, total vertex count), a
 * drop-down tree of its parts, and an editor for one chosen part inside the group box.
 * OnDataChanged calls FillInfo, which reads Geometry, rebuilds the tree (nested compounds become
 * child nodes), selects the first node and shows the first part's editor. When the user picks a
 * node, AfterSelect replaces the editor and closes the drop-down. Edits made in a part editor
 * return through control_GeometryPropertyChanged, which swaps the part inside its owning compound
 * at the selected node's index and re-raises the event. m_currentGeoCompound is shared by all of
 * these, and its disposal depends on AutoDisposeGeometry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// <para>${UI_GeoCompoundPropertyVertexControl.Title}</para>
    /// <para>${UI_GeoCompoundPropertyVertexControl.Description}</para>
    /// </summary>
    public partial class GeoCompoundPropertyVertexControl : GeometryPropertyControlBase
    {
        /// <summary>
        /// The part tree is not created in InitializeComponent, so it is built here at the button's
        /// width. It is then wrapped in a ToolStripControlHost inside a ToolStripDropDown, so it
        /// pops up as a list under the select button rather than sitting on the control.
        /// </summary>
        public GeoCompoundPropertyVertexControl()
        {
            // Any exception during construction is swallowed, which can leave later handlers
            // unwired.
            try
            {
                InitializeComponent();
                if (m_treeViewGeometryPart == null)
                {
                    this.m_treeViewGeometryPart = new System.Windows.Forms.TreeView();
                    this.m_treeViewGeometryPart.Size = new System.Drawing.Size(m_buttonSelectCurrentPart.Width, 600);
                    this.m_treeViewGeometryPart.BorderStyle = BorderStyle.None;
                }
                // Keeps the current part's node highlighted even when the tree lacks focus, so
                // reopening the drop-down shows which part is being edited.
                m_treeViewGeometryPart.HideSelection = false;
                m_treeViewHost = new ToolStripControlHost(this.m_treeViewGeometryPart);                

                m_treeViewGeometryPart.Dock = DockStyle.Fill;                
                m_treeViewHost.Dock = DockStyle.Fill;

                m_dropDown = new ToolStripDropDown();
                m_dropDown.Items.Add(m_treeViewHost);
                
                this.Load += new EventHandler(GeoCompoundPropertyVertexControl_Load);
                this.SizeChanged += new EventHandler(GeoCompoundPropertyVertexControl_SizeChanged);
                m_treeViewGeometryPart.AfterSelect += new TreeViewEventHandler(m_treeViewGeometryPart_AfterSelect);
                m_buttonSelectCurrentPart.Click += new EventHandler(ButtonSelectCurrentPart_Click);
                this.Disposed += new EventHandler(GeoCompoundPropertyVertexControl_Disposed);
            }
            catch
            {
            }
        }        

        private void GeoCompoundPropertyVertexControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
				// Centres the label horizontally on the group box's top edge. For example, a box
				// at X=17 that is 468 wide and a label 95 wide gives 17 + 234 - 47 = 204 (integer
				// division), with Y equal to the box's Y.
				m_labelCurrentPart.Location = new System.Drawing.Point(m_groupBoxCurrentPart.Location.X + m_groupBoxCurrentPart.Width / 2 - m_labelCurrentPart.Width / 2, m_groupBoxCurrentPart.Location.Y);
			}
            catch(Exception exception)
            {
                // Layout failures are reported to the application output with their stack trace
                // instead of being thrown.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void GeoCompoundPropertyVertexControl_Load(object sender, EventArgs e)
        {
            ProcessUIString();
        }

        private void GeoCompoundPropertyVertexControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                // The compound is disposed only when this control owns it. Part editors are
                // created with AutoDisposeGeometry false, so parts still held by the compound are
                // not disposed separately by them.
                if (this.AutoDisposeGeometry)
                {
                    this.m_currentGeoCompound.Dispose();
                }
            }
            catch
            {
            }
        }

        private void m_treeViewGeometryPart_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only user-driven selections act here. Setting SelectedNode in code (as FillInfo
            // does) reports TreeViewAction.Unknown, so FillInfo shows the first part itself.
            // Expand and collapse are ignored as well.
            if (e.Action != TreeViewAction.Expand && e.Action != TreeViewAction.Collapse && e.Action != TreeViewAction.Unknown)
            {
                // The editor is cleared even when the node carries no geometry; in that case the
                // drop-down stays open.
                m_groupBoxCurrentPart.Controls.Clear();
                if (e.Node.Tag != null && e.Node.Tag is Geometry)
                {
                    AddNewGeoInfoControlToPanel(e.Node.Tag as Geometry);
                    m_dropDown.Close();
                }
            }
        }

        private void ButtonSelectCurrentPart_Click(object sender, EventArgs e)
        {
            try
            {
                m_treeViewGeometryPart.BackColor = System.Drawing.SystemColors.Window;
                m_treeViewGeometryPart.Font = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.Font;
                // The drop-down height is the space below the button, capped at 300. For example,
                // a height of 491 and a button bottom of 65 give 426, which is capped to 300; a
                // height of 200 gives 135.
                int height = this.Height - m_buttonSelectCurrentPart.Bottom;
                int treeViewHeight = Math.Min(height, 300);
                m_treeViewHost.Size = new Size(m_buttonSelectCurrentPart.Width, treeViewHeight);
                // The coordinates are relative to this control, so the list opens flush under the
                // button's left edge.
                m_dropDown.Show(this, m_buttonSelectCurrentPart.Left, m_buttonSelectCurrentPart.Bottom);
            }
            catch
            {
            }
        }
        
        private void m_treeViewGeometryPart_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Closes the list only when a collapsed leaf is clicked; nodes with children keep
                // it open so they can be expanded.
                if (!e.Node.IsExpanded && e.Node.Nodes.Count <= 0)
                {
                    m_dropDown.Close();
                }
            }
            catch(Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_dropDown_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The handler unsubscribes itself before closing, so it reacts to a single click.
                this.m_dropDown.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.m_dropDown_MouseClick);
                m_dropDown.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies an edit from a part editor to the compound. A root node's owner is
        /// m_currentGeoCompound; a nested node's owner is its parent node's tag. If the event
        /// carries a non-empty Message, only that message is output and no part is changed.
        /// </summary>
        private void control_GeometryPropertyChanged(object sender, GeometryPropertyEventArgs e)
        {
            try
            {
                if (m_treeViewGeometryPart.SelectedNode != null)
                {
                    if(e.Geometry != null && string.IsNullOrEmpty(e.Message))
                    {
                        GeoCompound geoCom = this.m_currentGeoCompound;
                        if (m_treeViewGeometryPart.SelectedNode.Parent != null)
                        {
                            TreeNode m_parent = m_treeViewGeometryPart.SelectedNode.Parent;
                            geoCom = m_parent.Tag as GeoCompound; 
                        }
                        // Removing and then inserting at the same index replaces the part while
                        // keeping part order, which matches node order in the tree.
                        geoCom.RemovePart(m_treeViewGeometryPart.SelectedNode.Index);
                        // The replacement is read from the sending editor's Geometry; e.Geometry
                        // is only checked for null.
                        Geometry g = (sender as GeometryPropertyControlBase).Geometry;
                        geoCom.InsertPart(m_treeViewGeometryPart.SelectedNode.Index, g);
                        // The node's tag is updated so that reselecting this node shows the edited
                        // geometry, not the removed one.
                        m_treeViewGeometryPart.SelectedNode.Tag = g;
                        RaiseGeometryPropertyChangedEvent(e);
                    }
                    else if(!string.IsNullOrEmpty(e.Message))
                    {
                        Application.ActiveApplication.Output.Output(e.Message);
                    }
                }
            }
            catch
            {
            }
        }

        private void ProcessUIString()
        {
            this.m_labelCurrentPart.Text = ControlsResources.String_Label_CurrentPartInfo;
            m_labelGeometryType.Text = ControlsResources.String_Label_GeometryType;
            m_labelPartCount.Text = ControlsResources.String_Label_PartCount_S;
            m_labelTotalNodeCount.Text = ControlsResources.String_Label_TotalNodeCount_T;
            this.m_buttonSelectCurrentPart.Text = SuperMap.Desktop.Properties.CoreResources.String_Button_SelectCurrentPart_C;
        }

        /// <summary>
        /// Returns null instead of throwing when reading Geometry fails.
        /// </summary>
        private Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                geometry = this.Geometry;
            }
            catch
            {
            }

            return geometry;
        }

        /// <summary>
        /// Builds one node per part, in part order, so a node's Index equals its part index in the
        /// owning compound. Node text uses the resource format with a 1-based number: part 0 shows
        /// "1". The tag holds the part geometry.
        /// </summary>
        private void FillTreeViewGeometryPart(GeoCompound geoCompound, TreeNodeCollection nodes)
        {
            try
            {
                for (int i = 0; i < geoCompound.PartCount; i++)
                {
                    TreeNode node = new TreeNode();
                    string name = string.Format(ControlsResources.String_TreeView_GeometryPart, (i + 1).ToString());
                    node.Text = name;
                    node.Tag = geoCompound[i];

                    if (geoCompound[i] is GeoCompound)
                    {
                        GeoCompound tempGeoCompound = geoCompound[i] as GeoCompound;
                        // A nested compound is filled recursively into this node's children before
                        // the node is added, which gives the tree the same depth as the compound.
                        FillTreeViewGeometryPart(tempGeoCompound, node.Nodes);
                    }

                    nodes.Add(node);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chooses the editor by part type. Simple vertex geometries (2D and 3D) get
        /// GeometryPropertyVertexInfoControl; parametric shapes such as circles, arcs and curves
        /// get GeometryPropertyOtherVertexInfoControl; nested compounds get
        /// GeoCompoundPropertyControl. Any other type leaves the group box empty.
        /// AutoDisposeGeometry is set false on each editor because the part remains owned by the
        /// compound.
        /// </summary>
        private void AddNewGeoInfoControlToPanel(Geometry geometry)
        {
            try
            {
                m_groupBoxCurrentPart.Controls.Clear();
                if (geometry is GeoPoint || geometry is GeoLine || geometry is GeoRegion || geometry is GeoLineM || geometry is GeoText || geometry is GeoLine3D || geometry is GeoRegion3D || geometry is GeoText3D || geometry is GeoPoint3D)
                {
                    GeometryPropertyVertexInfoControl geometryPropertyControl = new GeometryPropertyVertexInfoControl();
                    geometryPropertyControl.GeometryPropertyChanged += new GeometryPropertyControlBase.GeometryPropertyChangedEventHandler(control_GeometryPropertyChanged);
                    geometryPropertyControl.IsEditable = this.IsEditable;
                    geometryPropertyControl.Geometry = geometry;
                    geometryPropertyControl.AutoDisposeGeometry = false;

                    m_groupBoxCurrentPart.Controls.Add(geometryPropertyControl);
                    geometryPropertyControl.Dock = DockStyle.Fill;
                }
                else if (geometry is GeoCircle || geometry is GeoEllipse || geometry is GeoRectangle || geometry is GeoRoundRectangle || geometry is GeoArc || geometry is GeoEllipticArc
                    || geometry is GeoCardinal || geometry is GeoCurve || geometry is GeoBSpline || geometry is GeoPie)
                {
                    GeometryPropertyOtherVertexInfoControl control = new GeometryPropertyOtherVertexInfoControl();
                    control.IsEditable = this.IsEditable;
                    control.Geometry = geometry;
                    control.AutoDisposeGeometry = false;

                    m_groupBoxCurrentPart.Controls.Add(control);
                    control.GeometryPropertyChanged += new GeometryPropertyControlBase.GeometryPropertyChangedEventHandler(control_GeometryPropertyChanged);
                    control.Dock = DockStyle.Fill;
                }
                else if(geometry is GeoCompound)
                {
                    // This editor receives neither IsEditable nor a GeometryPropertyChanged
                    // subscription, so changes made inside it do not pass through
                    // control_GeometryPropertyChanged.
                    GeoCompoundPropertyControl control = new GeoCompoundPropertyControl();
                    control.GeoCompound = geometry as GeoCompound;
                    control.AutoDisposeGeometry = false;

                    m_groupBoxCurrentPart.Controls.Add(control);
                    control.Dock = DockStyle.Fill;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing when Geometry is not a GeoCompound. Otherwise it fills the summary boxes,
        /// rebuilds the tree from scratch, and shows part 0. A compound with no parts makes
        /// Nodes[0] throw, and the catch then ends filling.
        /// </summary>
        private void FillInfo()
        {
            try
            {
                this.m_currentGeoCompound = this.GetGeometry() as GeoCompound;
                if (this.m_currentGeoCompound != null)
                {
                    this.m_textBoxGeometryType.Text = SuperMap.Desktop.CommonToolkit.GeometryTypeWrap.GetGeometryTypeName(GeometryType.GeoCompound);
                    this.m_textBoxPartCount.Text = this.m_currentGeoCompound.PartCount.ToString();
                    this.m_textBoxTotalNodeCount.Text = ComputeTotalNodeCount(this.m_currentGeoCompound).ToString();

                    m_treeViewGeometryPart.Nodes.Clear();
                    TreeNodeCollection nodes = m_treeViewGeometryPart.Nodes;
                    FillTreeViewGeometryPart(this.m_currentGeoCompound, nodes);
                    m_treeViewGeometryPart.SelectedNode = m_treeViewGeometryPart.Nodes[0];

                    AddNewGeoInfoControlToPanel(this.m_currentGeoCompound[0]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts vertices recursively. Points and 3D points count 1 each. Lines, regions, LineM,
        /// 3D lines and 3D regions add the point count of every sub-part. Other types, such as text
        /// or circles, add nothing. For example, a compound holding a point and a region with rings
        /// of 5 and 4 points gives 1 + 5 + 4 = 10. On an exception, the count reached so far is
        /// returned.
        /// </summary>
        internal static int ComputeTotalNodeCount(GeoCompound geoCompound)
        {
            int nodeCount = 0;

            try
            {
                for (int i = 0; i < geoCompound.PartCount; i++)
                {
                    if (geoCompound[i].Type == GeometryType.GeoCompound)
                    {
                        nodeCount = nodeCount + ComputeTotalNodeCount(geoCompound[i] as GeoCompound);
                    }
                    else if (geoCompound[i].Type == GeometryType.GeoPoint)
                    {
                        nodeCount++;
                    }
                    else if (geoCompound[i].Type == GeometryType.GeoRegion)
                    {
                        GeoRegion geoRegion = geoCompound[i] as GeoRegion;
                        for (int j = 0; j < geoRegion.PartCount; j++)
                        {
                            nodeCount += geoRegion[j].Count;
                        }
                    }
                    else if (geoCompound[i].Type == GeometryType.GeoLine)
                    {
                        GeoLine geoLine = geoCompound[i] as GeoLine;
                        for (int j = 0; j < geoLine.PartCount; j++)
                        {
                            nodeCount += geoLine[j].Count;
                        }
                    }
                    else if (geoCompound[i].Type == GeometryType.GeoLineM)
                    {
                        GeoLineM geoLineM = geoCompound[i] as GeoLineM;
                        for (int j = 0; j < geoLineM.PartCount; j++)
                        {
                            nodeCount += geoLineM[j].Count;
                        }
                    }
                    else if (geoCompound[i].Type == GeometryType.GeoPoint3D)
                    {
                        nodeCount++;
                    }
                    else if (geoCompound[i].Type == GeometryType.GeoLine3D)
                    {
                        GeoLine3D geoLine3D = geoCompound[i] as GeoLine3D;
                        for (int j = 0; j < geoLine3D.PartCount; j++)
                        {
                            nodeCount += geoLine3D[j].Count;
                        }
                    }
                    else if (geoCompound[i].Type == GeometryType.GeoRegion3D)
                    {
                        GeoRegion3D geoRegion3D = geoCompound[i] as GeoRegion3D;
                        for (int j = 0; j < geoRegion3D.PartCount; j++)
                        {
                            nodeCount += geoRegion3D[j].Count;
                        }
                    }
                }
            }
            catch
            {
            }

            return nodeCount;
        }

        /// <summary>
        /// When AutoDisposeGeometry is set, the previous compound is disposed before the panel is refilled from the new Geometry, so
        /// the old part controls and tree tags must not be used after this.
        /// </summary>
        protected override void OnDataChanged()
        {
            try
            {
                if (this.m_currentGeoCompound != null && this.AutoDisposeGeometry)
                {
                    this.m_currentGeoCompound.Dispose();
                }

                this.FillInfo();
            }
            catch
            {
            }
        }
    }
}
