/*
 * Shows a tree of customization nodes and lets the user rearrange them with keyboard copy, cut,
 * paste and delete, or by dragging with the mouse. LoadWorkEnvironment rebuilds the tree from a
 * root node. Keyboard commands share the m_clipData clipboard with PasteToNode. A drag packs the
 * dragged node into a new _DropData. DragOver picks a drop spot and draws feedback, and DragDrop
 * repeats that choice and moves the node. The drawn feedback lives in m_dragRect and m_targetNode
 * until DragDrop or DragLeave clears it. NodeCreated and NodeRemoving fire around the changes made
 * here, and errors are written to the application output as Fatal rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _CustomizeTreeControl : UIUserControl
    {
        /// <summary>
        /// Keys into ImageList for the clipboard and delete action icons; they sit beside the keys
        /// built from CustomizeNodeType names.
        /// </summary>
        internal const string m_imageCopy = "Image_Copy";
        internal const string m_imageCut = "Image_Cut";
        internal const string m_imagePaste = "Image_Paste";
        internal const string m_imageDelete = "Image_Delete";

        /// <summary>
        /// Backing delegate for NodeCreated; it is null while no handler is attached, so every
        /// raise site checks it first.
        /// </summary>
        private EventHandler<NodeEventArgs> m_nodeCreated = null;
        private EventHandler<NodeEventArgs> m_nodeRemoving = null;
        private EventHandler<TreeViewEventArgs> m_afterSelect = null;

        /// <summary>
        /// Node now painted with highlight colors as a drop target; DrawDropNode sets it and
        /// ClearDropNodeHighlight repaints it.
        /// </summary>
        private TreeNode m_targetNode = null;
        /// <summary>
        /// Clipboard for keyboard copy and cut; it is created in the constructor and emptied after
        /// every paste attempt.
        /// </summary>
        private _ClipData m_clipData = null;
        private _DropData m_dropData = null;
        private _CustomizeRootNode m_pluginsRootNode = null;

        /// <summary>
        /// Band last drawn as the drop line, 8 pixels tall around the line; Rectangle.Empty means
        /// no line is on screen.
        /// </summary>
        private Rectangle m_dragRect = Rectangle.Empty;

        #region 事件
        internal event EventHandler<NodeEventArgs> NodeCreated
        {
            // Adds the handler without a lock. Delegate.Combine builds a new delegate, and
            // CompareExchange stores it only if the field still holds the value read. The loop
            // retries when another thread changed the field in between.
            add
            {
                EventHandler<NodeEventArgs> preHandler;
                EventHandler<NodeEventArgs> currentHandler = m_nodeCreated;
                do
                {
                    preHandler = currentHandler;
                    EventHandler<NodeEventArgs> newHandler = (EventHandler<NodeEventArgs>)Delegate.Combine(preHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<NodeEventArgs>>(
                        ref m_nodeCreated,
                        newHandler,
                        preHandler);
                } while (currentHandler != preHandler);
            }
            // Mirror of add: Delegate.Remove builds the reduced list, and the compare-and-swap
            // loop retries until no other writer slipped in.
            remove
            {
                EventHandler<NodeEventArgs> preHandler;
                EventHandler<NodeEventArgs> currentHandler = m_nodeCreated;
                do
                {
                    preHandler = currentHandler;
                    EventHandler<NodeEventArgs> newHandler = (EventHandler<NodeEventArgs>)Delegate.Remove(preHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<NodeEventArgs>>(
                        ref m_nodeCreated,
                        newHandler,
                        preHandler);
                } while (currentHandler != preHandler);
            }
        }

        /// <summary>
        /// Raised before a node leaves the tree, by RemoveNode or by a drop, so handlers still see
        /// the node in its old place.
        /// </summary>
        internal event EventHandler<NodeEventArgs> NodeRemoving
        {
            // Same compare-and-swap loop as NodeCreated, here on m_nodeRemoving.
            add
            {
                EventHandler<NodeEventArgs> preHandler;
                EventHandler<NodeEventArgs> currentHandler = m_nodeRemoving;
                do
                {
                    preHandler = currentHandler;
                    EventHandler<NodeEventArgs> newHandler = (EventHandler<NodeEventArgs>)Delegate.Combine(preHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<NodeEventArgs>>(
                        ref m_nodeRemoving,
                        newHandler,
                        preHandler);
                } while (currentHandler != preHandler);
            }
            remove
            {
                EventHandler<NodeEventArgs> preHandler;
                EventHandler<NodeEventArgs> currentHandler = m_nodeRemoving;
                do
                {
                    preHandler = currentHandler;
                    EventHandler<NodeEventArgs> newHandler = (EventHandler<NodeEventArgs>)Delegate.Remove(preHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<NodeEventArgs>>(
                        ref m_nodeRemoving,
                        newHandler,
                        preHandler);
                } while (currentHandler != preHandler);
            }
        }

        /// <summary>
        /// Forwards the inner tree view's AfterSelect to outside listeners; m_treeView_AfterSelect
        /// raises it.
        /// </summary>
        internal event EventHandler<TreeViewEventArgs> AfterSelect
        {
            // Same compare-and-swap loop, here on m_afterSelect.
            add
            {
                EventHandler<TreeViewEventArgs> preHandler;
                EventHandler<TreeViewEventArgs> currentHandler = m_afterSelect;
                do
                {
                    preHandler = currentHandler;
                    EventHandler<TreeViewEventArgs> newHandler = (EventHandler<TreeViewEventArgs>)Delegate.Combine(preHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<TreeViewEventArgs>>(
                        ref m_afterSelect,
                        newHandler,
                        preHandler);
                } while (currentHandler != preHandler);
            }
            remove
            {
                EventHandler<TreeViewEventArgs> preHandler;
                EventHandler<TreeViewEventArgs> currentHandler = m_afterSelect;
                do
                {
                    preHandler = currentHandler;
                    EventHandler<TreeViewEventArgs> newHandler = (EventHandler<TreeViewEventArgs>)Delegate.Remove(preHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<TreeViewEventArgs>>(
                      ref m_afterSelect,
                      newHandler,
                      preHandler);
                } while (currentHandler != preHandler);
            }
        }
        #endregion

        #region 属性

        internal _ClipData ClipData
        {
            get
            {
                return m_clipData;
            }
        }

        internal _DropData DropData
        {
            get
            {
                return m_dropData;
            }
        }

        public _CustomizeRootNode PluginsRootNode
        {
            get
            {
                return m_pluginsRootNode;
            }
        }

        private ImageList m_imageList = null;
        /// <summary>
        /// Built on first read, and the constructor reads it. The first image is added with no key,
        /// so it gets index 0. The others are keyed by CustomizeNodeType names, and several types
        /// share one bitmap; ButtonStatusbar and ContextMenuButton, for example, reuse the Button
        /// picture.
        /// </summary>
        private ImageList ImageList
        {
            get
            {
                if (m_imageList == null)
                {
                    m_imageList = new ImageList();
                    m_imageList.Images.Add(CustomizeResources.Image_Type_Unkown);
                    m_imageList.Images.Add(CustomizeNodeType.Ribbon.ToString(), CustomizeResources.Image_Type_Ribbon);
                    m_imageList.Images.Add(CustomizeNodeType.RibbonContextualTab.ToString(), CustomizeResources.Image_Type_ContextualTab);
                    m_imageList.Images.Add(CustomizeNodeType.RibbonTab.ToString(), CustomizeResources.Image_Type_Tab);
                    m_imageList.Images.Add(CustomizeNodeType.RibbonGroup.ToString(), CustomizeResources.Image_Type_RibbonGroup);
                    m_imageList.Images.Add(CustomizeNodeType.Box.ToString(), CustomizeResources.Image_Type_Box);
                    m_imageList.Images.Add(CustomizeNodeType.Button.ToString(), CustomizeResources.Image_Type_Button);
                    m_imageList.Images.Add(CustomizeNodeType.ButtonDropDown.ToString(), CustomizeResources.Image_Type_ButtonDropDown);
                    m_imageList.Images.Add(CustomizeNodeType.CheckBox.ToString(), CustomizeResources.Image_Type_CheckBox);
                    m_imageList.Images.Add(CustomizeNodeType.ColorButton.ToString(), CustomizeResources.Image_Type_ColorButton);
                    m_imageList.Images.Add(CustomizeNodeType.ComboBox.ToString(), CustomizeResources.Image_Type_ComboBox);
                    m_imageList.Images.Add(CustomizeNodeType.TextBox.ToString(), CustomizeResources.Image_Type_EditBox);
                    m_imageList.Images.Add(CustomizeNodeType.Label.ToString(), CustomizeResources.Image_Type_Label);
                    m_imageList.Images.Add(CustomizeNodeType.Gallery.ToString(), CustomizeResources.Image_Type_Gallery);
                    m_imageList.Images.Add(CustomizeNodeType.StartMenus.ToString(), CustomizeResources.Image_Type_StartMenu);
                    m_imageList.Images.Add(CustomizeNodeType.BackstageButtonDropDown.ToString(), CustomizeResources.Image_Type_BackstageButtonDropDown);
                    m_imageList.Images.Add(CustomizeNodeType.BackstageTab.ToString(), CustomizeResources.Image_Type_BackstageTab);
                    m_imageList.Images.Add(CustomizeNodeType.DialogBoxLauncher.ToString(), CustomizeResources.Image_Type_DialogBoxLauncher);
                    m_imageList.Images.Add(CustomizeNodeType.GalleryItemGroup.ToString(), CustomizeResources.Image_Type_GalleryGroup);
                    m_imageList.Images.Add(CustomizeNodeType.GalleryItem.ToString(), CustomizeResources.Image_Type_Galleryltem);
                    m_imageList.Images.Add(CustomizeNodeType.IntegerUpDown.ToString(), CustomizeResources.Image_Type_IntegerUpDown);
                    m_imageList.Images.Add(CustomizeNodeType.Separator.ToString(), CustomizeResources.Image_Type_Separator);
                    m_imageList.Images.Add(CustomizeNodeType.ComboBoxItem.ToString(), CustomizeResources.Image_Type_ComboxItem);
                    //状态栏
                    m_imageList.Images.Add(CustomizeNodeType.Statusbars.ToString(), CustomizeResources.Image_Type_StausBars);
                    m_imageList.Images.Add(CustomizeNodeType.Statusbar.ToString(), CustomizeResources.Image_Type_StausBar);
                    m_imageList.Images.Add(CustomizeNodeType.ButtonStatusbar.ToString(), CustomizeResources.Image_Type_Button);
                    m_imageList.Images.Add(CustomizeNodeType.LabelStatusbar.ToString(), CustomizeResources.Image_Type_Label);
                    m_imageList.Images.Add(CustomizeNodeType.ComboBoxStatusbar.ToString(), CustomizeResources.Image_Type_ComboBox);
                    m_imageList.Images.Add(CustomizeNodeType.TextBoxStatusbar.ToString(), CustomizeResources.Image_Type_EditBox);
                    m_imageList.Images.Add(CustomizeNodeType.IntegerUpDownStatusbar.ToString(), CustomizeResources.Image_Type_IntegerUpDown);
                    m_imageList.Images.Add(CustomizeNodeType.SeparatorStatusbar.ToString(), CustomizeResources.Image_Type_Separator);
                    //停靠栏
                    m_imageList.Images.Add(CustomizeNodeType.DockBars.ToString(), CustomizeResources.Image_Type_DockBars);
                    m_imageList.Images.Add(CustomizeNodeType.DockGroup.ToString(), CustomizeResources.Image_Type_DockBarGroup);
                    m_imageList.Images.Add(CustomizeNodeType.DockBar.ToString(), CustomizeResources.Image_Type_DockBar);

                    //右键菜单
                    m_imageList.Images.Add(CustomizeNodeType.ContextMenus.ToString(), CustomizeResources.Image_Type_ContextMenus);
                    m_imageList.Images.Add(CustomizeNodeType.ContextMenu.ToString(), CustomizeResources.Image_Type_ContextMenu);
                    m_imageList.Images.Add(CustomizeNodeType.RootNode.ToString(), CustomizeResources.Image_Type_RootImage);
                    m_imageList.Images.Add(CustomizeNodeType.PluginInfo.ToString(), CustomizeResources.Image_Type_Plugin);
                    m_imageList.Images.Add(CustomizeNodeType.ContextMenuButton.ToString(), CustomizeResources.Image_Type_Button);
                    m_imageList.Images.Add(CustomizeNodeType.ContextMenuDropDown.ToString(), CustomizeResources.Image_Type_ButtonDropDown);
                    m_imageList.Images.Add(CustomizeNodeType.ContextMenuGroup.ToString(), CustomizeResources.Image_Type_Box);

                    m_imageList.Images.Add(m_imageCopy, CustomizeResources.Image_Copy);
                    m_imageList.Images.Add(m_imageCut, CustomizeResources.Image_Cut);
                    m_imageList.Images.Add(m_imageDelete, SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete_16);
                    m_imageList.Images.Add(m_imagePaste, CustomizeResources.Image_Paste);
                }
                return m_imageList;
            }
        }

        /// <summary>
        /// Always returns true, so the check in RemoveNode never blocks a removal.
        /// </summary>
        internal bool IsCanModified
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reads and writes the inner tree view's selection; setting it raises AfterSelect through
        /// the tree view.
        /// </summary>
        internal TreeNode SelectedNode
        {
            get
            {
                return m_treeView.SelectedNode;
            }
            set
            {
                m_treeView.SelectedNode = value;
            }
        }
        #endregion

        /// <summary>
        /// Order matters: InitializeComponent must create m_treeView before any property on it is
        /// set. AllowDrop must be true or the DragOver and DragDrop handlers below never run.
        /// </summary>
        internal _CustomizeTreeControl()
        {
            InitializeComponent();
            this.m_treeView.HideSelection = false;
            // Stores this control on the tree view, so code holding only the tree view can reach
            // it.
            m_treeView.Tag = this;
            m_treeView.ImageList = ImageList;
            this.m_treeView.ForeColor = this.ForeColor;
            this.m_treeView.AllowDrop = true;
            this.m_treeView.HideSelection = false;
            m_clipData = new _ClipData();
            m_dropData = new _DropData();
            this.ForeColorChanged += new EventHandler(_UIPluginsControl_ForeColorChanged);
            this.m_treeView.ItemDrag += new ItemDragEventHandler(m_treeView_ItemDrag);
            this.m_treeView.DragOver += new DragEventHandler(m_treeView_DragOver);
            this.m_treeView.DragDrop += new DragEventHandler(m_treeView_DragDrop);
            this.m_treeView.DragLeave += new EventHandler(m_treeView_DragLeave);
            this.m_treeView.KeyDown += new KeyEventHandler(m_treeView_KeyDown);
            this.m_treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(m_treeView_NodeMouseClick);
        }
        #region 加载工作环境
        /// <summary>
        /// Clears the old nodes, then adds a fresh root before asking it to load the environment.
        /// Both the root and its Ribbon child are expanded when done.
        /// </summary>
        public void LoadWorkEnvironment (WorkEnvironment workEnvironment)
        {
            m_treeView.Nodes.Clear();
            m_pluginsRootNode = new _CustomizeRootNode(false);
            this.m_treeView.Nodes.Add(m_pluginsRootNode);
            m_pluginsRootNode.LoadWorkEnvironment(workEnvironment, UIPluginsViewType.ViewType);
            m_pluginsRootNode.Expand();
            m_pluginsRootNode.RibbonNode.Expand();
        }
        #endregion

        #region kuohao
        /// <summary>
        /// Returns false when the clipboard is empty. It also returns false when the check throws,
        /// including a NullReferenceException from a null targetNode; the stack trace is logged and
        /// not rethrown.
        /// </summary>
        internal bool CanPasteFrom (_CustomizeNodeBase targetNode)
        {
            bool result = false;
            try
            {
                if (this.ClipData != null && this.ClipData.Node != null)
                {
                    result = targetNode.CanPasteFrom(this.ClipData.Node);
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }

            return result;
        }

        /// <summary>
        /// Asks the parent to build a child of commandType, and raises NodeCreated only when a node
        /// came back. If a handler throws, the node already made is still returned; if the parent's
        /// CreateNode throws, null is returned.
        /// </summary>
        internal _CustomizeNodeBase CreateNode (_CustomizeNodeBase parentNode, XMLCommandType commandType)
        {
            _CustomizeNodeBase node = null;
            try
            {
                node = parentNode.CreateNode(commandType);
                if (this.m_nodeCreated != null && node != null)
                {
                    m_nodeCreated(this, new NodeEventArgs(node));
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }
            return node;
        }

        /// <summary>
        /// Never removes the seven top-level container types listed here. showMessage true asks for
        /// confirmation with OK/Cancel, and only OK removes. NodeRemoving is raised before
        /// RemoveItself, so listeners still see the node in place.
        /// </summary>
        internal void RemoveNode (_CustomizeNodeBase node, bool showMessage)
        {
            if (node.NodeType != CustomizeNodeType.RootNode && node.NodeType != CustomizeNodeType.StartMenus && node.NodeType != CustomizeNodeType.QuickAccess && node.NodeType != CustomizeNodeType.Ribbon && node.NodeType != CustomizeNodeType.DockBars && node.NodeType != CustomizeNodeType.Statusbars && node.NodeType != CustomizeNodeType.ContextMenus)
            {
                if (this.IsCanModified)
                {
                    bool result = true;
                    if (showMessage)
                    {
                        result = MessageBox.Show(CustomizeResources.String_RemoveControlNode,
                            CustomizeResources.String_RemoveControlNodeTitle,
                            MessageBoxButtons.OKCancel) == DialogResult.OK;
                    }
                    if (result)
                    {
                        if (m_nodeRemoving != null)
                        {
                            m_nodeRemoving(this, new NodeEventArgs(node));
                        }
                        node.RemoveItself();
                    }
                }
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Ctrl+C and Ctrl+X store the selected node with ClipType Copy or Clip. Ctrl+V pastes onto
        /// the selection, and PasteToNode handles a null selection. Delete asks before removing.
        /// Only KeyCode is tested for Delete, so Ctrl+Delete deletes as well.
        /// </summary>
        private void m_treeView_KeyDown (object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                //copy
                _CustomizeNodeBase selectNode = this.m_treeView.SelectedNode as _CustomizeNodeBase;
                if (selectNode != null)
                {
                    this.m_clipData.SetData(selectNode, ClipType.Copy);
                }
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                //Clip
                _CustomizeNodeBase selectNode = this.m_treeView.SelectedNode as _CustomizeNodeBase;
                if (selectNode != null)
                {
                    this.m_clipData.SetData(selectNode, ClipType.Clip);
                }
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                //Paste
                _CustomizeNodeBase selectNode = this.m_treeView.SelectedNode as _CustomizeNodeBase;
                this.PasteToNode(selectNode);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                _CustomizeNodeBase selectNode = this.m_treeView.SelectedNode as _CustomizeNodeBase;
                if (selectNode != null)
                {
                    this.RemoveNode(selectNode, true);
                }
            }
        }

        /// <summary>
        /// Pastes the clipboard node under targetNode. It returns false when the clipboard is
        /// empty, the target is null or the target refuses. The finally block runs on these early
        /// returns too, so a refused paste still empties the clipboard. A null from PasteFrom still
        /// returns true; only an exception makes it false.
        /// </summary>
        internal bool PasteToNode (_CustomizeNodeBase targetNode)
        {
            bool result = true;
            try
            {
                if (this.m_clipData == null || this.m_clipData.Node == null)
                {
                    return false;
                }
                if (targetNode == null)
                {
                    return false;
                }
                if (!targetNode.CanPasteFrom(m_clipData.Node))
                {
                    return false;
                }
                _CustomizeNodeBase nodeBasePaste = targetNode.PasteFrom(m_clipData.Node);
                if (nodeBasePaste != null)
                {
                    // For a cut, the source is removed without a prompt once the copy is in place.
                    // RemoveNode still skips top-level container types, so cutting one of those
                    // leaves the source behind.
                    if (m_clipData.ClipType == ClipType.Clip)
                    {
                        this.RemoveNode(m_clipData.Node, false);
                    }
                    if (this.m_nodeCreated != null)
                    {
                        m_nodeCreated(this, new NodeEventArgs(nodeBasePaste));
                    }
                }
            }
            catch (Exception error)
            {
                result = false;
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }
            finally
            {
                m_clipData.Clear();
            }
            return result;
        }

        /// <summary>
        /// Keeps the tree view's text color in step with the control's, matching the copy made in
        /// the constructor.
        /// </summary>
        private void _UIPluginsControl_ForeColorChanged(object sender, EventArgs e)
        {
            this.m_treeView.ForeColor = this.ForeColor;
        }

        /// <summary>
        /// Passes the tree view itself as sender, not this control.
        /// </summary>
        private void m_treeView_AfterSelect (object sender, TreeViewEventArgs e)
        {
            if (m_afterSelect != null)
            {
                m_afterSelect(sender, e);
            }
        }

        /// <summary>
        /// Right-clicking moves the selection to the clicked node, so commands that read
        /// SelectedNode, such as the key handlers, act on it.
        /// </summary>
        private void m_treeView_NodeMouseClick (object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.m_treeView.SelectedNode = e.Node;
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// The bitwise test accepts a drag while the left button is among those pressed. Roots,
        /// containers, Statusbar and DialogBoxLauncher nodes cannot be dragged. The node is wrapped
        /// in a new _DropData each time, and only Move is offered.
        /// </summary>
        private void m_treeView_ItemDrag (object sender, ItemDragEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)//鼠标左键按下并拖动
            {
                _CustomizeNodeBase dragNode = e.Item as _CustomizeNodeBase;
                if (dragNode != null && dragNode.NodeType != CustomizeNodeType.RootNode && dragNode.NodeType != CustomizeNodeType.StartMenus && dragNode.NodeType != CustomizeNodeType.Statusbars && dragNode.NodeType != CustomizeNodeType.Statusbar && dragNode.NodeType != CustomizeNodeType.Ribbon && dragNode.NodeType != CustomizeNodeType.DockBars && dragNode.NodeType != CustomizeNodeType.DialogBoxLauncher)
                {
                    this.DoDragDrop(new _DropData(dragNode), DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// The drag reports screen coordinates, so they are mapped to tree client space before the
        /// hit test. The _DropData is fetched by its type-name format with autoConvert on. Nothing
        /// changes while the pointer is over no node.
        /// </summary>
        private void m_treeView_DragOver (object sender, DragEventArgs e)
        {
            try
            {
                Point point = this.m_treeView.PointToClient(new Point(e.X, e.Y));
                _CustomizeNodeBase targetNode = this.m_treeView.GetNodeAt(point) as _CustomizeNodeBase;
                _DropData dropData = e.Data.GetData(typeof(_DropData).ToString(), true) as _DropData;
                if (targetNode != null && dropData != null && dropData.Node != null)
                {
                    _CustomizeNodeBase insertNodeParent = null;
                    // An expanded node with children takes the drop as a child; otherwise the drop
                    // goes beside the target, under its parent. DragDrop uses the same rule, so
                    // the feedback matches what the drop does.
                    if (targetNode.Nodes.Count > 0 && targetNode.IsExpanded)
                    {
                        insertNodeParent = targetNode;
                    }
                    else
                    {
                        insertNodeParent = targetNode.Parent as _CustomizeNodeBase;
                    }

                    // If the chosen parent accepts the node, a line is drawn under the target to
                    // mark an insert. Otherwise, if the target itself accepts it, the target is
                    // highlighted to mark a drop into it.
                    if (insertNodeParent.CanPasteFrom(dropData.Node))
                    {
                        e.Effect = DragDropEffects.Move;
                        this.DrawDropLine(targetNode);
                    }
                    else if (targetNode.CanPasteFrom(dropData.Node))
                    {
                        e.Effect = DragDropEffects.Move;
                        // Skips the repaint when the pointer stays on the node already
                        // highlighted, since DragOver fires over and over during a drag.
                        if (this.m_targetNode != targetNode)
                        {
                            this.DrawDropNode(targetNode);
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// The chosen spot is worked out again from the pointer, since DragOver stores no decision.
        /// Dropping a node onto itself is ignored. The finally block always removes the line and
        /// highlight, even when the drop fails or is refused.
        /// </summary>
        private void m_treeView_DragDrop (object sender, DragEventArgs e)
        {
            try
            {
                if (e.Effect == DragDropEffects.None)
                {
                    return;
                }
                Point point = this.m_treeView.PointToClient(new Point(e.X, e.Y));
                _CustomizeNodeBase targetNode = this.m_treeView.GetNodeAt(point) as _CustomizeNodeBase;
                _DropData dropData = e.Data.GetData(typeof(_DropData).ToString(), true) as _DropData;
                if (targetNode != null && dropData != null && dropData.Node != null && targetNode != dropData.Node)
                {
                    _CustomizeNodeBase insertNodeParent = null;
                    _CustomizeNodeBase insertNodeAfer = null;
                    // Expanded target with children: the node goes in as its child with a null
                    // after-node, and the parent is never tried.
                    if (targetNode.Nodes.Count > 0 && targetNode.IsExpanded)//插入第一个位置
                    {
                        if (targetNode.CanPasteFrom(dropData.Node))
                        {
                            insertNodeParent = targetNode;
                            insertNodeAfer = null;
                        }
                    }
                    else
                    {
                        // Collapsed or childless target. First choice is to insert under the
                        // parent right after the target. Example: a button dropped on a collapsed
                        // sibling button lands inside their shared group, after that sibling.
                        // Failing that, the target itself takes the node and becomes selected.
                        _CustomizeNodeBase parentNode = targetNode.Parent as _CustomizeNodeBase;
                        if (parentNode.CanPasteFrom(dropData.Node))
                        {
                            //注：这里有保护机制，如果不能拖到targetNode.Parent会检查targetNode是否可以放置，这种情况为TabPage拖拽的时候
                            insertNodeParent = parentNode;
                            insertNodeAfer = targetNode;
                        }
                        else if (targetNode.CanPasteFrom(dropData.Node))
                        {
                            insertNodeParent = targetNode;
                            insertNodeAfer = null;
                            this.SelectedNode = targetNode;
                        }
                    }

                    // The same node object is moved, not copied. Listeners see NodeRemoving and
                    // then NodeCreated for one instance, and RemoveItself must run before
                    // InsertNode so the node has only one parent.
                    if (insertNodeParent != null)//拖拽可以执行
                    {
                        if (this.m_nodeRemoving != null)
                        {
                            m_nodeRemoving(this, new NodeEventArgs(dropData.Node));
                        }
                        dropData.Node.RemoveItself();
                        insertNodeParent.InsertNode(insertNodeAfer, dropData.Node);
                        if (this.m_nodeCreated != null && dropData.Node != null)
                        {
                            m_nodeCreated(this, new NodeEventArgs(dropData.Node));
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }
            finally
            {
                this.ClearDragMark();
                this.ClearDropNodeHighlight();
            }
        }

        /// <summary>
        /// The pointer left the tree mid-drag, so both kinds of feedback are cleared; DragOver
        /// draws them again on re-entry.
        /// </summary>
        private void m_treeView_DragLeave (object sender, EventArgs e)
        {
            try
            {
                this.ClearDragMark();
                this.ClearDropNodeHighlight();
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }
        }
        #endregion

        #region 拖拽
        /// <summary>
        /// Paints straight onto the tree view with CreateGraphics, so the line is not redrawn by
        /// normal painting. Invalidating the stored band is how it gets erased. For an expanded
        /// RibbonGroup whose first child is a DialogBoxLauncher, the line goes under that launcher.
        /// </summary>
        private void DrawDropLine (_CustomizeNodeBase target)
        {
            Graphics graphics = null;
            try
            {
                graphics = this.m_treeView.CreateGraphics();
                Rectangle rectOld = this.m_dragRect;
                if (target.NodeType == CustomizeNodeType.RibbonGroup && target.Nodes.Count > 0 && target.IsExpanded && (target.Nodes[0] as _CustomizeNodeBase).NodeType == CustomizeNodeType.DialogBoxLauncher)
                {
                    target = target.Nodes[0] as _CustomizeNodeBase;
                }
                // The line runs one pixel below the target row across the tree width. Example:
                // Bounds.Bottom 100 puts it at y 101, the band at y 97 to 105, and the arrow at
                // (left,97), (left+4,101), (left,105).
                Point point1 = new Point(m_treeView.Left, target.Bounds.Bottom + 1);
                Point point2 = new Point(m_treeView.Right, target.Bounds.Bottom + 1);

                if (target != null)
                {
                    target.EnsureVisible();
                    this.m_dragRect = new Rectangle(point1.X, point1.Y - 4, m_treeView.Width, 8);
                    Point[] dragPoints = new Point[3]{
                        new Point(point1.X, point1.Y-4),
                        new Point(point1.X + 4,point1.Y),
                        new Point(point1.X, point1.Y+4)
                    };
                    using (Pen pen = new Pen(SystemColors.HotTrack,2))
                    {
                        graphics.DrawLine(pen, point1, point2);
                    }
                    using (SolidBrush brush = new SolidBrush(SystemColors.HotTrack))
                    {
                        graphics.FillPolygon(brush, dragPoints);
                    };
                }

                // The old band is invalidated only when it differs from the new one, so hovering
                // on one node does not erase and redraw the line on each DragOver.
                if (rectOld != Rectangle.Empty && rectOld != this.m_dragRect)
                {
                    this.m_treeView.Invalidate(rectOld);
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
        }

        /// <summary>
        /// Only one node is highlighted at a time: the previous target is repainted before the new
        /// one takes the highlight colors.
        /// </summary>
        private void DrawDropNode (_CustomizeNodeBase target)
        {
            try
            {
                if (this.m_targetNode != null)
                {
                    this.ClearDropNodeHighlight();
                }
                this.m_targetNode = target;
                if (m_targetNode != null)
                {
                    this.m_targetNode.BackColor = SystemColors.Highlight;
                    this.m_targetNode.ForeColor = SystemColors.HighlightText;
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// Invalidating the band lets the tree repaint over the line drawn by DrawDropLine. Setting
        /// it to Empty lets later calls tell that nothing is on screen. The tree view null check
        /// covers calls after Dispose has released it.
        /// </summary>
        private void ClearDragMark ()
        {
            if (m_dragRect != Rectangle.Empty && this.m_treeView != null)
            {
                this.m_treeView.Invalidate(m_dragRect);
                this.m_dragRect = Rectangle.Empty;
            }
        }
        /// <summary>
        /// 清空Drop节点高亮效果
        /// </summary>
        private void ClearDropNodeHighlight ()
        {
            // Resets the colors to the system window colors, not to any colors the node had before
            // it was highlighted. m_targetNode keeps its value after this.
            if (m_targetNode != null)
            {
                this.m_targetNode.BackColor = SystemColors.Window;
                this.m_targetNode.ForeColor = SystemColors.WindowText;
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries the node that NodeCreated and NodeRemoving report; it is set once in the constructor
    /// and read-only after.
    /// </summary>
    class NodeEventArgs : EventArgs
    {
        private _CustomizeNodeBase m_node;

        public _CustomizeNodeBase Node
        {
            get
            {
                return m_node;
            }
        }

        public NodeEventArgs (_CustomizeNodeBase node)
        {
            m_node = node;
        }
    }
}
