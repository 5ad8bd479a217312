/*
 * Keeps its own list of selected nodes alongside the base control's single SelectedNode, and shows
 * selection by setting each node's BackColor and ForeColor. The mouse, keyboard and focus
 * overrides change that list through ToggleNode, AddSelectedNode and ClearSelectedNodes, then
 * point base.SelectedNode at the list's last entry. The base AfterSelect event comes back through
 * OnSelectNode, which reconciles the two. AddSelectedNode only accepts a node whose parent equals
 * the first entry's parent, so multi-selection stays among siblings. m_isSelectSingle decides
 * whether OnSelectNode rebuilds the list from the base selection and whether
 * ExecuteSelectedNodesChangedEvent raises SelectedNodesChanged, whose arguments carry the live
 * list. Almost every method swallows exceptions, so a failure mid-way leaves the list as far as it
 * got.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 多选树
    /// </summary>
    internal class MultiSelectTreeView : SuperMap.Desktop.UI.UITreeView
    {
        /// <summary>
        /// 选择行被改变时事件触发方法定义
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">参数事件</param>
        public delegate void SelectedNodesChangedEventHandler(object sender, SelectedNodesChangedEventArgs e);

        /// <summary>
        /// 鼠标按下位于 +-时，子节点被收起，同时选中此子节点
        /// </summary>
        private bool m_inPlusMin;
        /// <summary>
        /// Set on every mouse down from e.Clicks; when the press was a double click, OnMouseUp
        /// skips its single-select step.
        /// </summary>
        private bool m_isDoubleClick;//双击
        /// <summary>
        /// When true, OnSelectNode replaces the list with base.SelectedNode and
        /// ExecuteSelectedNodesChangedEvent stays silent, because the single path raises the event
        /// itself; when false, the list is authoritative and base.SelectedNode is made to follow
        /// it.
        /// </summary>
        private bool m_isSelectSingle;//是否单选

        /// <summary>
        /// 多选树
        /// </summary>
        public MultiSelectTreeView()
        {
            // Any exception during setup is swallowed, leaving the control without its handler or
            // list.
            try
            {
                // Must exist before anything else runs; every member reads this list without a
                // null check.
                m_selectedNodes = new List<TreeNode>();
                // With HideSelection off, the base control keeps showing its own selected node
                // while unfocused.
                this.HideSelection = false;
                // Starts with no base selection, so the base control and the empty list agree.
                base.SelectedNode = null;
                this.m_isSelectSingle = true;
                // Every change of the base selection, whether from mouse, keys or code assigning
                // base.SelectedNode, reaches OnSelectNode through this handler.
                AfterSelect += new TreeViewEventHandler(MultiSelectTreeview_AfterSelect);
            }
            catch
            { }
        }

        #region 属性
        /// <summary>
        /// 选中结点
        /// </summary>
        public new TreeNode SelectedNode
        {
            // Returns the first list entry, the anchor, not the base control's node;
            // base.SelectedNode usually holds the last entry, so the two differ when several nodes
            // are selected. Null when the list is empty.
            get
            {
                TreeNode resultNode = null;
                if (this.m_selectedNodes.Count > 0)
                {
                    resultNode = this.m_selectedNodes[0];
                }
                return resultNode;
            }
            // A non-null value becomes a one-node list and null clears; both go through the
            // SelectedNodes setter, so filtering, colors and the event are handled there.
            set//直接赋值
            {
                if (value != null)
                {
                    this.SelectedNodes = new List<TreeNode>() { value };
                }
                else
                {
                    this.SelectedNodes = null;
                }
            }
        }

        /// <summary>
        /// Selection in the order it was built. Entry 0 is the anchor for the sibling check and for
        /// Shift ranges; the last entry is mirrored into base.SelectedNode.
        /// </summary>
        private List<TreeNode> m_selectedNodes;
        /// <summary>
        /// 选中的结点
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            // Returns the live list; adding to or removing from it directly bypasses the coloring
            // and the event.
            get
            {
                return m_selectedNodes;
            }
            set
            {
                // Errors are swallowed, so a throw part-way leaves whatever nodes were added so
                // far.
                try
                {
                    // Old entries get their colors reset before the new set is built.
                    ClearSelectedNodes();
                    // Multi mode makes the AfterSelect raised by assigning base.SelectedNode below
                    // only sync the base control to the list, instead of rebuilding the list from
                    // it.
                    this.m_isSelectSingle = false;
                    if (value != null && value.Count > 0)
                    {
                        foreach (TreeNode node in value)
                        {
                            // AddSelectedNode drops duplicates and any node whose parent differs
                            // from the first one accepted. Example: value A1, A2, B1 with A1 and
                            // A2 under A and B1 under B gives the list A1, A2.
                            ToggleNode(node, true);
                        }
                        // Then drops entries that are not in this tree at all.
                        GetFiltSelectedNodes();
                        if (m_selectedNodes.Count > 0)
                        {
                            // The base control gets the last surviving entry.
                            base.SelectedNode = m_selectedNodes[m_selectedNodes.Count - 1];
                        }
                        else
                        {
                            base.SelectedNode = null;
                        }
                    }
                    else
                    {
                        base.SelectedNode = null;
                    }

                    // Raised once per assignment, even for null or empty input, in which case
                    // listeners get the empty list.
                    if (m_selectedNodesChanged != null)
                    {
                        m_selectedNodesChanged(this, new SelectedNodesChangedEventArgs(m_selectedNodes));
                    }

                }
                catch
                { }
            }
        }


        /// <summary>
        /// Backing delegate for SelectedNodesChanged; raised directly from several methods after
        /// null checks.
        /// </summary>
        private SelectedNodesChangedEventHandler m_selectedNodesChanged = null;
        /// <summary>
        /// 当选中结点发生变化时触发
        /// </summary>
        public event SelectedNodesChangedEventHandler SelectedNodesChanged
        {
            // Lock-free add: read the current delegate, combine, and swap only if nobody changed
            // it meanwhile; otherwise retry, so concurrent subscriptions are not lost.
            add
            {
                SelectedNodesChangedEventHandler calc;
                SelectedNodesChangedEventHandler newCalc;
                do
                {
                    calc = m_selectedNodesChanged;
                    newCalc
                        = (SelectedNodesChangedEventHandler)System.Delegate.
                            Combine(calc, value);
                } while (System.Threading.Interlocked.CompareExchange(ref m_selectedNodesChanged, newCalc, calc)
                    != calc);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove.
            remove
            {
                SelectedNodesChangedEventHandler calc;
                SelectedNodesChangedEventHandler newCalc;
                do
                {
                    calc = m_selectedNodesChanged;
                    newCalc
                        = (SelectedNodesChangedEventHandler)System.Delegate.
                            Remove(calc, value);
                } while (System.Threading.Interlocked.CompareExchange(ref m_selectedNodesChanged, newCalc, calc)
                    != calc);
            }
        }
        #endregion


        /// <summary>
        /// 获取节点。
        /// 这里只是对节点间的关系处理，不对节点本身相关性质进行处理
        /// </summary>
        private void GetFiltSelectedNodes()
        {
            // Scans the list; until the first entry found anywhere in the tree, entries not found
            // are removed. After that, only entries that are direct children of that entry's
            // parent are kept. Example: X (no longer in the tree), A1, A2, B1 gives A1, A2.
            try
            {
                bool isFind = false;
                TreeNode parent = null;
                for (int i = 0; i < this.m_selectedNodes.Count; i++)
                {
                    if (!isFind)
                    {
                        // FindNode searches recursively from the root collection, so nested and
                        // collapsed nodes count as present.
                        if (FindNode(this.m_selectedNodes[i], this.Nodes))
                        {
                            isFind = true;
                            parent = this.m_selectedNodes[i].Parent;
                        }
                        else
                        {
                            this.m_selectedNodes.Remove(this.m_selectedNodes[i]);
                            // Stepping back after a Remove keeps the loop from skipping the entry
                            // that shifted into this index.
                            i--;
                        }
                    }
                    else if (parent == null && !this.Nodes.Contains(this.m_selectedNodes[i]))
                    {
                        // The first found entry is a root node, so later entries must also be
                        // roots.
                        this.m_selectedNodes.Remove(this.m_selectedNodes[i]);
                        i--;
                    }
                    else if (parent != null && !parent.Nodes.Contains(this.m_selectedNodes[i]))
                    {
                        // Later entries must be siblings of the first found entry.
                        this.m_selectedNodes.Remove(this.m_selectedNodes[i]);
                        i--;
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// 鼠标按下在加号和减号时
        /// </summary>
        /// <param name="node"></param>
        private void SetMouseDownPlusMinus(TreeNode node)
        {
            // Runs on a mouse press over a node's expand/collapse glyph.
            try
            {
                // FindNode looks through all descendants of the clicked node, so this asks whether
                // the last selected entry lies somewhere below it; if so, the selection moves up
                // to the clicked node.
                if (FindNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], node.Nodes))
                {
                    this.ClearSelectedNodes();
                    this.m_selectedNodes.Add(node);
                    this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                    this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                    // Single mode makes the AfterSelect from the next assignment rebuild the list
                    // around this node.
                    this.m_isSelectSingle = true;
					//加上上下两句的原因是，之前在树节点为多选，收起其中节点的子结点并重新展开时，子节点会全为选中状态
                    base.SelectedNode = node;
                }
                else
                {
                    // Otherwise the selection stays, minus any entries below the clicked node, and
                    // listeners are told directly.
                    this.ClearChildNodes(node);
                    if (m_selectedNodesChanged != null)
                    {
                        m_selectedNodesChanged(this, new SelectedNodesChangedEventArgs(m_selectedNodes));
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 鼠标单选
        /// </summary>
        private void SingleSelect(TreeNode node)
        {
            // Selects just the given node, as a plain click does.
            try
            {
                this.m_isSelectSingle = true;
                // Several entries are cleared with their colors reset. One highlighted entry is
                // cleared the same way. One entry showing neither highlight color is dropped
                // without recoloring. If only one of its two colors matches, no branch runs and
                // the entry stays.
                if (this.m_selectedNodes.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if (this.m_selectedNodes[0].BackColor == SystemColors.Highlight && this.m_selectedNodes[0].ForeColor == SystemColors.HighlightText)
                {
                    ClearSelectedNodes();
                }
                else if (this.m_selectedNodes[0].BackColor != SystemColors.Highlight && this.m_selectedNodes[0].ForeColor != SystemColors.HighlightText)
                {
                    this.m_selectedNodes.Clear();
                }

                // Assigning a different node raises AfterSelect; in single mode OnSelectNode then
                // rebuilds the list and raises the event.
                if (base.SelectedNode != node)
                {
                    base.SelectedNode = node;
                }
                else
                {
                    // When the base control already holds this node no AfterSelect will come, so
                    // the list is rebuilt and the event raised here.
                    ClearSelectedNodes();
                    this.m_selectedNodes.Add(node);
                    node.BackColor = SystemColors.Highlight;
                    node.ForeColor = SystemColors.HighlightText;
                    if (m_selectedNodesChanged != null)
                    {
                        m_selectedNodesChanged(this, new SelectedNodesChangedEventArgs(m_selectedNodes));
                    }
                }

                // Repaints just the node's area so the new colors show.
                this.Invalidate(node.Bounds);
            }
            catch
            { }
        }

        /// <summary>
        /// 鼠标按下时多选
        /// </summary>
        /// <param name="node"></param>
        private void SetMouseDownMultiSelect(TreeNode node)
        {
            // Handles a press with Ctrl or Shift held.
            try
            {
                // Ctrl on an unselected node adds it. A node whose parent differs from the
                // anchor's is ignored when the list is non-empty.
                if ((ModifierKeys & Keys.Control) == Keys.Control && !this.m_selectedNodes.Contains(node))
                {
                    if (this.m_selectedNodes.Count == 0)
                    {
                        // With an empty list, this node becomes the anchor.
                        this.ToggleNode(node, true);
                        base.SelectedNode = node;
                    }
                    else if (node.Parent == this.m_selectedNodes[0].Parent)
                    {
                        // When going from one entry to two, the existing entry is first repainted
                        // in highlight colors.
                        if (this.m_selectedNodes.Count == 1)
                        {
                            this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                            this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                        }
                        this.ToggleNode(node, true);
                        base.SelectedNode = this.m_selectedNodes[this.m_selectedNodes.Count - 1];

                    }
                }
                else if ((ModifierKeys & Keys.Control) == Keys.Control && this.m_selectedNodes.Contains(node))
                {
                    // Ctrl on a node that is already selected removes it and resets its colors;
                    // the base control follows the new last entry, or none.
                    this.ToggleNode(node, false);
                    if (this.m_selectedNodes.Count == 0)
                    {
                        base.SelectedNode = null;
                    }
                    else
                    {
                        base.SelectedNode = this.m_selectedNodes[this.m_selectedNodes.Count - 1];
                    }
                }
                else if ((ModifierKeys & Keys.Shift) == Keys.Shift && this.m_selectedNodes.Count != 0)
                {
                    // Shift selects the range from the anchor to the clicked node. Shift with an
                    // empty list does nothing.
                    this.SelectNode(this.m_selectedNodes[0], node);
                }
            }
            catch { }
        }

        #region 鼠标事件
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Selection changes on the press; OnMouseUp may reduce it afterwards.
            try
            {
                // Stored for OnMouseUp, which ignores the release of a double click.
                if (e.Clicks == 2)
                {
                    m_isDoubleClick = true;
                }
                else
                {
                    m_isDoubleClick = false;
                }

                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                {
                    // The second press of a double click does not change the selection.
                    if (e.Clicks != 2)
                    {
                        TreeViewHitTestInfo info = this.HitTest(e.Location);
                        TreeNode node = this.GetNodeAt(e.Location);
                        // A press on the glyph is handled separately, and m_inPlusMin makes
                        // OnMouseUp leave the selection alone.
                        if (info.Location == TreeViewHitTestLocations.PlusMinus)
                        {
                            m_inPlusMin = true;
                            SetMouseDownPlusMinus(node);
                        }
                        else
                        {
                            m_inPlusMin = false;
                            // No modifier means a single selection; Ctrl or Shift switches to
                            // multi mode.
                            if (Keys.Control != (ModifierKeys & Keys.Control) && Keys.Shift != (ModifierKeys & Keys.Shift))
                            {
                                m_isSelectSingle = true;
                            }
                            else
                            {
                                m_isSelectSingle = false;
                            }
                            this.MouseDownSelect(info, node, e);
                        }
                    }
                }
            }
            catch
            { }
            // The base handler runs after the list has been updated, even if an exception was
            // swallowed above.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Routes a press on a node, not its glyph, to single or multi handling.
        /// </summary>
        private void MouseDownSelectNode(TreeViewHitTestInfo info, TreeNode node, MouseEventArgs e)
        {
            try
            {
                if (info.Location != TreeViewHitTestLocations.PlusMinus)
                {
                    if (Keys.Control != (ModifierKeys & Keys.Control) && Keys.Shift != (ModifierKeys & Keys.Shift))
                    {
                        // A plain press on a node that is already selected changes nothing here;
                        // OnMouseUp then reduces the selection to that node.
                        if (!this.m_selectedNodes.Contains(node))
                        {
                            SingleSelect(node);
                        }
                    }
                    else
                    {
                        SetMouseDownMultiSelect(node);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Entry point for a press off the glyph; node is null when the press hit empty space.
        /// </summary>
        private void MouseDownSelect(TreeViewHitTestInfo info, TreeNode node, MouseEventArgs e)
        {
            try
            {
                if (node != null)
                {
                    MouseDownSelectNode(info, node, e);
                }
                else
                {
                    // A press on empty space switches to multi mode, so the event below fires with
                    // the unchanged list.
                    this.m_isSelectSingle = false;
                }
                // Raised only in multi mode; single-mode paths have already raised it through
                // OnSelectNode or SingleSelect.
                ExecuteSelectedNodesChangedEvent();
            }
            catch { }
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A plain left release finishes a click. Example: with A1 and A2 selected, a press on
            // A2 keeps both; the release calls SingleSelect(A2), which finds A2 already in the
            // base control and rebuilds the list as A2 alone.
            try
            {
                // Skipped after a double click and after a press on the glyph.
                if (e.Button == MouseButtons.Left && !this.m_isDoubleClick && !this.m_inPlusMin)
                {
                    TreeNode node = this.GetNodeAt(e.Location);
                    if (node != null && Keys.Control != (ModifierKeys & Keys.Control) && Keys.Shift != (ModifierKeys & Keys.Shift))
                    {
                        SingleSelect(node);
                    }
                }
            }
            catch { }
            // The base handler runs whether or not selection changed.
            base.OnMouseUp(e);
        }
        #endregion

        /// <summary>
        /// On focus, restores highlight colors and may create an initial selection.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                // Only when CanFocusResetSelectedNode is set, nothing is selected and the tree has
                // a visible top node. The auto-property starts false; DefaultValue only informs
                // the designer.
                if (CanFocusResetSelectedNode && m_selectedNodes.Count == 0 && this.TopNode != null)
                {
                    // Multi mode keeps the AfterSelect from the next assignment from rebuilding
                    // the list; the event is raised directly instead.
                    this.m_isSelectSingle = false;
                    this.ToggleNode(TopNode, true);
                    base.SelectedNode = TopNode;
                    if (m_selectedNodesChanged != null)
                    {
                        m_selectedNodesChanged(this, new SelectedNodesChangedEventArgs(m_selectedNodes));
                    }
                }
                // Undoes the colors OnLostFocus applied.
                for (int i = 0; i < this.m_selectedNodes.Count; i++)
                {
                    this.m_selectedNodes[i].ForeColor = SystemColors.HighlightText;
                    this.m_selectedNodes[i].BackColor = SystemColors.Highlight;
                }
            }
            catch { }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// While unfocused, selected nodes keep the control's foreground over a fixed RGB
        /// background, the same pair AddSelectedNode uses for nodes added without focus.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                // Batches the color changes into one repaint.
                this.BeginUpdate();
                for (int i = 0; i < this.m_selectedNodes.Count; i++)
                {
                    this.m_selectedNodes[i].ForeColor = this.ForeColor;
                    this.m_selectedNodes[i].BackColor = Color.FromArgb(236, 233, 216);
                }
                this.EndUpdate();
            }
            catch { }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 按键被按下时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keyboard navigation over the list; key combinations with Ctrl are left to the base
            // control.
            try
            {
                if (!e.Control)
                {
                    // bShift is true only when Shift is the sole modifier, while e.Shift below
                    // decides the mode.
                    bool bShift = (ModifierKeys == Keys.Shift);
                    if (!e.Shift)
                    {
                        this.m_isSelectSingle = true;
                    }
                    else
                    {
                        this.m_isSelectSingle = false;
                    }
                    // Nothing is done for an empty tree, which also keeps Nodes[0] in the helpers
                    // from failing.
                    if (this.Nodes.Count != 0)
                    {
                        // Left and Right always run in multi mode, so the event is raised after
                        // Collapse or Expand.
                        if (e.KeyCode == Keys.Left)
                        {
                            this.m_isSelectSingle = false;
                            this.Collapse();
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            this.m_isSelectSingle = false;
                            this.Expand();
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            // For an unshifted Up, m_isSelectSingle is still true and the call
                            // below raises nothing; only Shift moves raise the event here. The
                            // same holds for the keys that follow.
                            this.MoveUp(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Down)
                        {
                            this.MoveDown(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Home)
                        {
                            this.MoveToFrist(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.End)
                        {
                            this.MoveToLast(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.PageUp)
                        {
                            this.PageUp(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.PageDown)
                        {
                            this.PageDown(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                    }

                }
            }
            catch
            { }
            // The base handler always runs, including for keys handled above.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Raises SelectedNodesChanged only in multi mode.
        /// </summary>
        private void ExecuteSelectedNodesChangedEvent()
        {
            if (!m_isSelectSingle && m_selectedNodesChanged != null)
            {
                m_selectedNodesChanged(this, new SelectedNodesChangedEventArgs(m_selectedNodes));
            }
        }

        /// <summary>
        /// Routes the base AfterSelect event to the overridable OnSelectNode.
        /// </summary>
        private void MultiSelectTreeview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OnSelectNode(e);
        }

        /// <summary>
        /// 结点被选中后，同步多选集合与选中状态
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSelectNode(TreeViewEventArgs e)
        {
            // Three cases: the list has gone stale, multi mode, or single mode.
            try
            {
                // The last entry is no longer anywhere in the tree: the list is filtered, and if
                // nothing survives, the newly selected node becomes the whole selection.
                if (this.m_selectedNodes.Count > 0 && !FindNode(m_selectedNodes[m_selectedNodes.Count - 1], Nodes))
                {
                    GetFiltSelectedNodes();
                    if (m_selectedNodes.Count == 0)
                    {
                        if (e.Node != null)
                        {
                            m_selectedNodes.Add(e.Node);
                            e.Node.ForeColor = SystemColors.HighlightText;
                            e.Node.BackColor = SystemColors.Highlight;
                        }
                        if (m_selectedNodesChanged != null)
                        {
                            m_selectedNodesChanged(this, new SelectedNodesChangedEventArgs(m_selectedNodes));
                        }
                    }

                }
                else if (!m_isSelectSingle)
                {
                    // Multi mode: the list wins and the base control is pointed back at its last
                    // entry. That assignment raises AfterSelect again, which finds them equal and
                    // stops.
                    if (this.m_selectedNodes.Count == 0)
                    {
                        base.SelectedNode = null;
                    }
                    else if (base.SelectedNode != this.m_selectedNodes[this.m_selectedNodes.Count - 1])
                    {
                        base.SelectedNode = this.m_selectedNodes[this.m_selectedNodes.Count - 1];
                    }
                }
                else if (base.SelectedNode != null)
                {
                    // Single mode: the list is rebuilt from the base selection and listeners are
                    // told.
                    ClearSelectedNodes();
                    this.m_selectedNodes.Add(base.SelectedNode);
                    base.SelectedNode.ForeColor = SystemColors.HighlightText;
                    base.SelectedNode.BackColor = SystemColors.Highlight;
                    if (m_selectedNodesChanged != null)
                    {
                        m_selectedNodesChanged(this, new SelectedNodesChangedEventArgs(m_selectedNodes));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 收起 按键"向左箭头"
        /// </summary>
        private void Collapse()
        {
            // Left arrow. The node is not collapsed here; only the list changes, and
            // base.SelectedNode is left as it was.
            try
            {
                // With nothing selected, the top visible node is selected first.
                if (this.m_selectedNodes.Count == 0)
                {
                    this.ToggleNode(this.TopNode, true);
                    base.SelectedNode = this.TopNode;
                }

                if (this.m_selectedNodes[this.m_selectedNodes.Count - 1].IsExpanded && this.m_selectedNodes[this.m_selectedNodes.Count - 1].Nodes.Count > 0)
                {
                    // 作用是在收起节点的时候同时把底下的节点都取消掉。
                    this.ClearChildNodes(this.m_selectedNodes[this.m_selectedNodes.Count - 1]);
                }
                else
                {
                    // Otherwise the selection moves to the last entry's parent; for a root node it
                    // stays as it was.
                    if (this.m_selectedNodes[this.m_selectedNodes.Count - 1].Parent != null)
                    {
                        TreeNode lastselectedNode = this.m_selectedNodes[this.m_selectedNodes.Count - 1];
                        this.ClearSelectedNodes();
                        this.m_selectedNodes.Add(lastselectedNode.Parent);
                        this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                        this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Deselects every descendant of node, depth first, whether or not it is expanded.
        /// </summary>
        private void ClearChildNodes(TreeNode node)
        {
            try
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    if (this.m_selectedNodes.Contains(node.Nodes[i]))
                    {
                        this.ToggleNode(node.Nodes[i], false);
                    }
                    ClearChildNodes(node.Nodes[i]);
                }
            }
            catch { }
        }

        /// <summary>
        /// 展开节点 按键"向右箭头"
        /// </summary>
        private void Expand()
        {
            // Right arrow. The node is not expanded here; if it already is and has children, the
            // selection moves to its first child, otherwise nothing changes.
            try
            {
                if (this.m_selectedNodes.Count == 0)
                {
                    this.ToggleNode(this.TopNode, true);
                    base.SelectedNode = this.TopNode;
                }

                if (this.m_selectedNodes[this.m_selectedNodes.Count - 1].IsExpanded && this.m_selectedNodes[this.m_selectedNodes.Count - 1].Nodes.Count > 0)
                {
                    TreeNode lastSelectedNode = this.m_selectedNodes[this.m_selectedNodes.Count - 1];
                    this.ClearSelectedNodes();
                    this.m_selectedNodes.Add(lastSelectedNode.Nodes[0]);
                    this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                    this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 上移 按键"上光标键"
        /// </summary>
        /// <param name="bShift"></param>
        private void MoveUp(bool bShift)
        {
            // Up arrow; does nothing when the last entry has no visible node above it.
            try
            {
                if (this.m_selectedNodes.Count == 0)
                {
                    this.ToggleNode(this.TopNode, true);
                    base.SelectedNode = this.TopNode;
                }


                if (this.m_selectedNodes[this.m_selectedNodes.Count - 1].PrevVisibleNode != null)
                {
                    if (!bShift)
                    {
                        this.MoveUpNotShift();
                    }
                    else
                    {
                        this.MoveUpShift();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Shift+Up grows or shrinks a range of siblings.
        /// </summary>
        private void MoveUpShift()
        {
            try
            {
                // True when every entry's index lies between the first and last entries' indexes.
                bool bSequence = JudgeSequence(this.m_selectedNodes);
                if (bSequence)
                {
                    // The range runs downward from the anchor, so Up shrinks it by dropping the
                    // last entry. Example: A0, A1, A2: A2 is removed, base is set to A2 (the
                    // second-to-last entry's NextNode), then OnSelectNode in multi mode moves base
                    // to A1.
                    if (this.m_selectedNodes[0].Index < this.m_selectedNodes[this.m_selectedNodes.Count - 1].Index)
                    {
                        TreeNode prevNode = this.m_selectedNodes[this.m_selectedNodes.Count - 2].NextNode;

                        this.ToggleNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], false);

                        base.SelectedNode = prevNode;
                    }
                    else
                    {
                        // The range runs upward, or is one node: the previous sibling is added,
                        // after the anchor is repainted if it shows neither highlight color.
                        if (this.m_selectedNodes[this.m_selectedNodes.Count - 1].PrevNode != null)
                        {
                            if (this.m_selectedNodes[0].BackColor != SystemColors.Highlight && this.m_selectedNodes[0].ForeColor != SystemColors.HighlightText)
                            {
                                this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                                this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                            }
                            this.ToggleNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1].PrevNode, true);
                        }
                    }
                }
                else
                {
                    // Entries out of order: the range restarts from the last entry to its previous
                    // sibling.
                    if (this.m_selectedNodes[this.m_selectedNodes.Count - 1].PrevNode != null)
                    {
                        SelectNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], this.m_selectedNodes[this.m_selectedNodes.Count - 1].PrevNode);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Plain Up: clears as SingleSelect does, then adds the node above the base selection.
        /// </summary>
        private void MoveUpNotShift()
        {
            try
            {
                TreeNode selectnode = base.SelectedNode;
                if (this.m_selectedNodes.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if (this.m_selectedNodes[0].BackColor == SystemColors.Highlight && this.m_selectedNodes[0].ForeColor == SystemColors.HighlightText)
                {
                    ClearSelectedNodes();
                }
                else if (this.m_selectedNodes[0].BackColor != SystemColors.Highlight && this.m_selectedNodes[0].ForeColor != SystemColors.HighlightText)
                {
                    this.m_selectedNodes.Clear();
                }

                // Added directly, not through AddSelectedNode, so no sibling check applies; the
                // node may be a parent or in another branch. base.SelectedNode is not changed
                // here.
                this.m_selectedNodes.Add(selectnode.PrevVisibleNode);
                this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
            }
            catch
            { }
        }

        /// <summary>
        /// 下移 按键"下光标键"
        /// </summary>
        /// <param name="bShift"></param>
        private void MoveDown(bool bShift)
        {
            // Down arrow; unlike MoveUp, this tests the base selection, not the list's last entry.
            try
            {
                if (this.m_selectedNodes.Count == 0)
                {
                    this.ToggleNode(this.TopNode, true);
                    base.SelectedNode = this.TopNode;
                }

                if (base.SelectedNode.NextVisibleNode != null)
                {
                    if (!bShift)
                    {
                        this.MoveDownNotShift();
                    }
                    else
                    {
                        this.MoveDownShift();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Shift+Down, mirroring MoveUpShift.
        /// </summary>
        private void MoveDownShift()
        {
            try
            {
                bool bSequence = JudgeSequence(this.m_selectedNodes);
                if (bSequence)
                {

                    // The range runs upward from the anchor, so Down shrinks it: the last entry is
                    // dropped and base is set to the second-to-last entry's previous sibling, then
                    // OnSelectNode moves base to the new last entry.
                    if (this.m_selectedNodes[0].Index > this.m_selectedNodes[this.m_selectedNodes.Count - 1].Index)
                    {
                        TreeNode prevNode = this.m_selectedNodes[this.m_selectedNodes.Count - 2].PrevNode;
                        this.ToggleNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], false);
                        base.SelectedNode = prevNode;
                    }
                    else
                    {
                        // The range runs downward, or is one node: the next sibling is added.
                        if (this.m_selectedNodes[this.m_selectedNodes.Count - 1].NextNode != null)
                        {
                            if (this.m_selectedNodes[0].BackColor != SystemColors.Highlight && this.m_selectedNodes[0].ForeColor != SystemColors.HighlightText)
                            {
                                this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                                this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                            }
                            this.ToggleNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1].NextNode, true);
                        }
                    }
                }
                else
                {
                    if (this.m_selectedNodes[this.m_selectedNodes.Count - 1].NextNode != null)
                    {
                        // 这句可以实现Shift一下往下移动只选中一个节点
                        SelectNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], this.m_selectedNodes[this.m_selectedNodes.Count - 1].NextNode);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Plain Down: clears as SingleSelect does, then adds the node below the base selection
        /// without a sibling check.
        /// </summary>
        private void MoveDownNotShift()
        {
            try
            {
                TreeNode selectnode = base.SelectedNode;
                if (this.m_selectedNodes.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if (this.m_selectedNodes[0].BackColor == SystemColors.Highlight && this.m_selectedNodes[0].ForeColor == SystemColors.HighlightText)
                {
                    ClearSelectedNodes();
                }
                else if (this.m_selectedNodes[0].BackColor != SystemColors.Highlight && this.m_selectedNodes[0].ForeColor != SystemColors.HighlightText)
                {
                    this.m_selectedNodes.Clear();
                }

                this.m_selectedNodes.Add(selectnode.NextVisibleNode);
                this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
            }
            catch
            { }
        }

        /// <summary>
        /// 移到最上 按键"Home"
        /// </summary>
        /// <param name="bShift"></param>
        private void MoveToFrist(bool bShift)
        {
            // Home key.
            try
            {
                if (bShift)
                {
                    if (this.m_selectedNodes.Count == 0)
                    {
                        this.ToggleNode(this.TopNode, true);
                        base.SelectedNode = this.TopNode;
                    }

                    // Entries in order extend from the anchor; otherwise from the last entry,
                    // which becomes the new anchor.
                    bool bSequence = JudgeSequence(this.m_selectedNodes);
                    if (bSequence)
                    {
                        // The target is the first root node.
                        SelectNode(this.m_selectedNodes[0], this.Nodes[0]);
                    }
                    else
                    {
                        SelectNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], this.Nodes[0]);
                    }
                }
                else
                {
                    // Without Shift, only the first root node is selected; base.SelectedNode is
                    // not changed here.
                    ClearSelectedNodes();
                    this.m_selectedNodes.Add(Nodes[0]);
                    this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                    this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                }
            }
            catch { }
        }

        /// <summary>
        /// 移到最后 按键"End"
        /// </summary>
        /// <param name="bShift"></param>
        private void MoveToLast(bool bShift)
        {
            // End key.
            try
            {
                // Finds the lowest visible node: start at the last root and follow NextVisibleNode
                // down through its expanded descendants.
                TreeNode nextNode = this.Nodes[this.Nodes.Count - 1];
                while (nextNode.NextVisibleNode != null)
                {
                    nextNode = nextNode.NextVisibleNode;
                }

                // Shift extends the range exactly as Home does.
                if (bShift)
                {
                    if (this.m_selectedNodes.Count == 0)
                    {
                        this.ToggleNode(this.TopNode, true);
                        base.SelectedNode = this.TopNode;
                    }
                    bool bSequence = JudgeSequence(this.m_selectedNodes);
                    if (bSequence)
                    {
                        SelectNode(this.m_selectedNodes[0], nextNode);
                    }
                    else
                    {
                        SelectNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], nextNode);
                    }
                }
                else
                {
                    // Without Shift, only the lowest visible node is selected.
                    ClearSelectedNodes();
                    this.m_selectedNodes.Add(nextNode);
                    this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                    this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 向上翻页 按键"Pageup"
        /// </summary>
        /// <param name="bShift"></param>
        private void PageUp(bool bShift)
        {
            // Page Up.
            try
            {
                // Steps up at most VisibleCount visible nodes from the last entry, stopping at the
                // top. Example: VisibleCount 10 with the last entry the fourth visible node stops
                // at the first visible node after 3 steps.
                int count = this.VisibleCount;
                TreeNode prevnode = this.m_selectedNodes[this.m_selectedNodes.Count - 1];
                while (count > 0 && prevnode.PrevVisibleNode != null)
                {
                    prevnode = prevnode.PrevVisibleNode;
                    count--;
                }

                if (!bShift)
                {
                    // Multi mode makes the AfterSelect from the assignment below keep the freshly
                    // built list.
                    m_isSelectSingle = false;
                    this.ClearSelectedNodes();
                    this.m_selectedNodes.Add(prevnode);
                    base.SelectedNode = prevnode;
                    this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                    this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    // With Shift, the range is chosen as for Home.
                    bool bSequence = JudgeSequence(this.m_selectedNodes);
                    if (bSequence)
                    {
                        SelectNode(this.m_selectedNodes[0], prevnode);
                    }
                    else
                    {
                        SelectNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], prevnode);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 向下翻页 按键"Pagedn"
        /// </summary>
        /// <param name="bShift"></param>
        private void PageDown(bool bShift)
        {
            // Page Down, mirroring PageUp.
            try
            {
                // Steps down at most VisibleCount visible nodes, stopping at the bottom.
                int count = this.VisibleCount;
                TreeNode prevnode = this.m_selectedNodes[this.m_selectedNodes.Count - 1];
                while (count > 0 && prevnode.NextVisibleNode != null)
                {
                    prevnode = prevnode.NextVisibleNode;
                    count--;
                }

                if (!bShift)
                {
                    this.m_isSelectSingle = false;
                    // Also clears m_inPlusMin, so a later release is not treated as a glyph press.
                    this.m_inPlusMin = false;
                    this.ClearSelectedNodes();
                    this.m_selectedNodes.Add(prevnode);
                    base.SelectedNode = prevnode;
                    this.m_selectedNodes[0].BackColor = SystemColors.Highlight;
                    this.m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    bool bSequence = JudgeSequence(this.m_selectedNodes);
                    if (bSequence)
                    {
                        SelectNode(this.m_selectedNodes[0], prevnode);
                    }
                    else
                    {
                        SelectNode(this.m_selectedNodes[this.m_selectedNodes.Count - 1], prevnode);
                    }
                }


            }
            catch
            { }
        }

        /// <summary>
        /// 判断集合中子项的位置
        /// </summary>
        /// <param name="selectedNodes">集合</param>
        /// <returns></returns>
        private bool JudgeSequence(List<TreeNode> selectedNodes)
        {
            // Index is a node's position among its siblings, so this compares positions only. Null
            // or empty gives true. Example: indexes 2, 4 give true; 2, 5, 3 give min 2 and max 3,
            // and 5 is outside, so false.
            bool bRet = true;
            try
            {
                if (selectedNodes != null && selectedNodes.Count > 0)
                {
                    int min = Math.Min(selectedNodes[0].Index, selectedNodes[selectedNodes.Count - 1].Index);
                    int max = Math.Max(selectedNodes[0].Index, selectedNodes[selectedNodes.Count - 1].Index);
                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if (selectedNodes[i].Index > max || selectedNodes[i].Index < min)
                        {
                            bRet = false;
                        }
                    }
                }
            }
            catch { }

            return bRet;
        }

        /// <summary>
        /// 按住SHIFT选择结点
        /// </summary>
        /// <param name="lastNode">上次选中的结点</param>
        /// <param name="newNode">现在选中的结点</param>
        private void SelectNode(TreeNode lastNode, TreeNode newNode)
        {
            // Rebuilds the list as a Shift range from lastNode, which becomes entry 0, to newNode.
            try
            {
                TreeNode node_startnode = lastNode;
                TreeNode node_endnode = newNode;

                this.ClearSelectedNodes();
                this.ToggleNode(lastNode, true);
                // Siblings: walk visible nodes from the anchor towards the target, adding each.
                // Nodes met inside expanded children are rejected by AddSelectedNode's sibling
                // check, so only siblings end up selected.
                if (node_startnode.Parent == node_endnode.Parent)
                {
                    if (node_startnode.Index < node_endnode.Index)
                    {
                        while (node_startnode != node_endnode)
                        {
                            node_startnode = node_startnode.NextVisibleNode;
                            this.ToggleNode(node_startnode, true);
                        }
                    }
                    else if (node_startnode.Index > node_endnode.Index)
                    {
                        while (node_startnode != node_endnode)
                        {
                            node_startnode = node_startnode.PrevVisibleNode;
                            this.ToggleNode(node_startnode, true);
                        }
                    }
                }
                else
                {
                    // Different parents: both nodes are lifted to the shallower level, then raised
                    // together until they share a parent; comparing those ancestors' indexes gives
                    // the walking direction.
                    TreeNode node_startnodefind = node_startnode;
                    TreeNode node_endnodefind = node_endnode;

                    // Example: anchor B1 under root B (index 1), target root A (index 0). a is 0,
                    // so B1 is lifted to B; both have null parents and 1 > 0, so the walk goes up
                    // from B1 and keeps only B1's siblings passed on the way.
                    int a = Math.Min(node_startnodefind.Level, node_endnodefind.Level);
                    while (node_startnodefind.Level > a)
                    {
                        node_startnodefind = node_startnodefind.Parent;
                    }
                    while (node_endnodefind.Level > a)
                    {
                        node_endnodefind = node_endnodefind.Parent;
                    }
                    while (node_startnodefind.Parent != node_endnodefind.Parent)
                    {
                        node_startnodefind = node_startnodefind.Parent;
                        node_endnodefind = node_endnodefind.Parent;
                    }
                    if (node_startnodefind.Index < node_endnodefind.Index)
                    {
                        node_startnode = lastNode;
                        while (node_startnode != newNode)
                        {
                            node_startnode = node_startnode.NextVisibleNode;
                            this.ToggleNode(node_startnode, true);
                        }
                    }
                    else if (node_startnodefind.Index == node_endnodefind.Index)
                    {
                        // Equal ancestors mean one node lies below the other;
                        // SelectNodeInSameParent picks the direction by level.
                        this.SelectNodeInSameParent(node_startnode, node_endnode);
                    }
                    else if (node_startnodefind.Index > node_endnodefind.Index)
                    {
                        node_startnode = lastNode;
                        while (node_startnode != newNode)
                        {
                            node_startnode = node_startnode.PrevVisibleNode;
                            this.ToggleNode(node_startnode, true);
                        }
                    }
                }
                // The base control gets the last entry, which raises AfterSelect.
                base.SelectedNode = this.m_selectedNodes[this.m_selectedNodes.Count - 1];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks down when the start node is nearer the root, otherwise up, adding each visible
        /// node; AddSelectedNode keeps only the start node's siblings.
        /// </summary>
        private void SelectNodeInSameParent(TreeNode ndStart, TreeNode ndEnd)
        {
            try
            {
                if (ndStart.Level < ndEnd.Level)
                {
                    while (ndStart != ndEnd)
                    {
                        ndStart = ndStart.NextVisibleNode;
                        if (ndStart != null)
                            this.ToggleNode(ndStart, true);
                    }
                }
                else
                {
                    while (ndStart != ndEnd)
                    {
                        ndStart = ndStart.PrevVisibleNode;
                        if (ndStart != null)
                            this.ToggleNode(ndStart, true);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 判断集合中是否包含目标值
        /// </summary>
        /// <param name="node">目标值</param>
        /// <param name="nodes">集合</param>
        /// <returns></returns>
        private bool FindNode(TreeNode node, System.Windows.Forms.TreeNodeCollection nodes)
        {
            // Depth-first search by reference over the whole subtree, collapsed nodes included.
            // Gives false for a null node or an empty collection.
            bool bRet = false;
            try
            {
                if (node != null && nodes.Count > 0)
                {

                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i] == node)
                        {
                            bRet = true;
                            break;
                        }
                        else if (nodes[i].Nodes.Count > 0 && FindNode(node, nodes[i].Nodes))
                        {
                            bRet = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return bRet;
        }

        /// <summary>
        /// 清空所有选中结点
        /// </summary>
        private void ClearSelectedNodes()
        {
            // Resets every entry to the control's colors, then empties the list.
            try
            {
                foreach (TreeNode ldr in this.m_selectedNodes)
                {
                    ldr.BackColor = this.BackColor;
                    ldr.ForeColor = this.ForeColor;
                }
                this.m_selectedNodes.Clear();
            }
            catch
            { }
        }

        /// <summary>
        /// 选中新结点并将原选中结点进行归位
        /// </summary>
        /// <param name="node"></param>
        /// <param name="bSelectNode"></param>
        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            // True adds through AddSelectedNode, which may refuse. False removes and resets colors
            // even if node was not in the list. A null node is ignored.
            try
            {
                if (bSelectNode && node != null)
                {
                    AddSelectedNode(node);
                }
                else if (node != null)
                {
                    m_selectedNodes.Remove(node);
                    node.BackColor = this.BackColor;
                    node.ForeColor = this.ForeColor;

                }
            }
            catch
            { }
        }

        /// <summary>
        /// 只有相同方法下的节点才能一起选中
        /// </summary>
        /// <param name="node"></param>
        private void AddSelectedNode(TreeNode node)
        {
            // Only siblings of the anchor are accepted.
            try
            {
                // Duplicates are ignored, so order and count stay unchanged.
                if (!m_selectedNodes.Contains(node))
                {
                    bool sameparent = true;

                    TreeNode curnode = null;
                    // With an empty list the node is compared with itself and always accepted.
                    if (m_selectedNodes.Count == 0)
                    {
                        curnode = node;
                    }
                    else
                    {
                        curnode = m_selectedNodes[0];
                    }
                    TreeNode newnode = node;
                    if (curnode == null && newnode != null)
                    {
                        sameparent = true;
                    }
                    if (curnode != null && newnode != null)
                    {
                        // Root nodes all have a null parent, so any two roots count as siblings.
                        if (curnode.Parent == newnode.Parent)
                        {
                            sameparent = true;
                        }
                        else
                        {
                            sameparent = false;
                        }
                    }
                    if (sameparent)
                    {
                        this.m_selectedNodes.Add(node);
                        // The colors depend on focus, matching what OnLostFocus and OnGotFocus
                        // apply.
                        if (!this.Focused)
                        {
                            node.ForeColor = this.ForeColor;
                            node.BackColor = Color.FromArgb(236, 233, 216);
                        }
                        else
                        {
                            node.BackColor = SystemColors.Highlight;
                            node.ForeColor = SystemColors.HighlightText;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 忽略擦除背景消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Messages numbered 20 never reach the base handler; all others pass through.
            if (m.Msg != 20)
            {
                base.WndProc(ref m);
            }
        }

     	/// <summary>
        /// CanFocusResetSelectedNode
        /// </summary>
        [DefaultValue(true)]
        internal bool CanFocusResetSelectedNode { get; set; }

        /// <summary>
        /// 移除结点
        /// </summary>
        /// <param name="node">删除的结点</param>
        public void RemoveNode(TreeNode node)
        {
            // Drops the node from the list before detaching it; colors, base.SelectedNode and the
            // event are not updated here.
            if (this.m_selectedNodes.Contains(node))
            {
                this.m_selectedNodes.Remove(node);
            }
            node.Remove();
        }
    }
}
