/*
 * Lets the user edit a private copy of a 3D scene's layer list and then writes that copy back to
 * the live scene. Editing covers adding datasets, removing layers, reordering with toolbar buttons
 * or drag and drop, and changing layer properties in a panel chosen by layer type. The constructor
 * clones the host form's Scene through XML into m_currentScene. Each list edit changes both the
 * ListView rows and that copy, and each row's Tag holds the copy's Layer3D. ApplyChange, run by
 * Apply or by OK when something changed, removes the layers named in m_deletedLayers from the live
 * scene, then inserts, reorders and syncs properties layer by layer. m_notRefreshControl holds
 * back rebuilding the property panel while the selection is being changed in bulk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using ImageWrap = SuperMap.Desktop.UI.CommonToolkit.ImageWrap;
using SuperMap.Realspace;
using SuperMap.UI;
using DrawingPoint = System.Drawing.Point;
using DrawingColor = System.Drawing.Color;
using DrawingRectangle = System.Drawing.Rectangle;
using DrawingSolidBrush = System.Drawing.SolidBrush;
using DrawingSystemColors = System.Drawing.SystemColors;
using DrawingImage = System.Drawing.Image;
using DrawingPen = System.Drawing.Pen;
using DrawingSize = System.Drawing.Size;
using Layer = SuperMap.Mapping.Layer;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Modal dialog built around one list of layers and one property panel. Edits go into a cloned
    /// scene and reach the live scene of the host IFormScene only when ApplyChange runs.
    /// </summary>
    internal class _FormLayer3DsManager : UIForm
    {
        /// <summary>
        /// Property panels keyed by layer type. GetControlLayer3DProperty creates each one on first
        /// use, so selecting another layer of the same type reuses the same control. The field
        /// stays null until the first panel is needed, and DisposePropertyManager sets it back to
        /// null on closing.
        /// </summary>
        Dictionary<DesktopLayer3DType, _ControlLayer3DProperty> m_controlLayerPropertyManager = null;
        /// <summary>
        /// Type of the panel now shown. FillPropertyControlByLayers sets it from the first selected
        /// layer, or to MixedLayers when the selected layers differ in type.
        /// CurrentLayer3DPropertyControl uses it as the dictionary key.
        /// </summary>
        private DesktopLayer3DType m_currentLayer3DType;
        /// <summary>
        /// Working copy of the live scene that every list edit changes. It is created by the
        /// CurrentScene setter and disposed when the form closes.
        /// </summary>
        private Scene m_currentScene = null;
        /// <summary>
        /// The setter does not store the scene it is given. It builds a new Scene on the same
        /// Workspace and loads it from the given scene's XML, so the live scene is not affected
        /// until ApplyToFormScene runs. A null value leaves the field as it was. If FromXML throws,
        /// the exception is swallowed and the new, partly loaded Scene stays in the field.
        /// </summary>
        private Scene CurrentScene
        {
            get
            {
                return this.m_currentScene;
            }
            set
            {
                if (value != null)
                {
                    try
                    {
                        // The new scene is tied to the source's workspace before the XML is
                        // loaded, so the copy refers to the same workspace as the scene it came
                        // from.
                        this.m_currentScene = new Scene();
                        this.m_currentScene.Workspace = value.Workspace;
                        this.m_currentScene.FromXML(value.ToXML());
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Host form whose SceneControl.Scene is the live scene. Its ActiveLayer3Ds is read to
        /// choose the first selection and written again after applying. The field is set to null on
        /// closing.
        /// </summary>
        private IFormScene m_formScene = null;
        private Dictionary<Layer,Dataset> m_datasetChangedLayers;
        /// <summary>
        /// Names of layers removed from the copy that also exist in the live scene, with no
        /// duplicates. ApplyToFormScene removes each of these names from the live scene before it
        /// reorders the rest.
        /// </summary>
        private List<string> m_deletedLayers;
        /// <summary>
        /// TopItem of the list at the last drag step. DragOver compares it with the current TopItem
        /// to find out whether the list scrolled, and if so moves the stored drop-line rectangle by
        /// one row.
        /// </summary>
        private ListViewItem m_preTopItem;
        /// <summary>
        /// Panel for m_currentLayer3DType. If no panel has been created for that key yet, reading
        /// this throws. The event handlers that read it catch and log the exception.
        /// </summary>
        private _ControlLayer3DProperty CurrentLayer3DPropertyControl
        {
            get
            {
                return m_controlLayerPropertyManager[m_currentLayer3DType];
            }
        }
        /// <summary>
        /// While true, SelectedIndexChanged does nothing. MouseDown and the bulk select and move
        /// operations set it so that intermediate selection states do not each rebuild the property
        /// panel. MouseUp and the finally blocks clear it again.
        /// </summary>
        private bool m_notRefreshControl;
        private bool m_isChanged;
        /// <summary>
        /// Setting this also sets the Apply button's Enabled state to the same value. The
        /// constructor writes m_isChanged directly, so the button stays at its designer default of
        /// disabled.
        /// </summary>
        private bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
            set
            {
                m_isChanged = value;
                this.m_buttonApply.Enabled = value;
            }
        }
        /// <summary>
        /// Last non-empty selection. MouseUp restores it when a click leaves nothing selected, such
        /// as a click on blank list space. The mouse and focus handlers repaint these rows with
        /// their custom colours.
        /// </summary>
        private List<ListViewItem> m_oldSelectedListViewItems = new List<ListViewItem>();

        /// <summary>
        /// Area of the last drop indicator drawn on the list: full list width and 8 pixels tall,
        /// centred on the line. It is invalidated to erase the indicator. Empty means no indicator
        /// is on screen.
        /// </summary>
        private DrawingRectangle m_preDragRect;
        /// <summary>
        /// Row under the cursor at the last DragOver, or null over blank space. DragDrop inserts
        /// relative to this row.
        /// </summary>
        private ListViewItem m_insertItemPosition;
        /// <summary>
        /// True when the drop line was drawn on the top edge of m_insertItemPosition, meaning
        /// insert before it. False means the bottom edge, insert after it.
        /// </summary>
        private bool m_isUpPositon;

        /// <summary>
        /// InitializeComponent must run first because everything after it touches controls. The
        /// list itself is not filled here: the Load handler fills it from the clone made below.
        /// </summary>
        public _FormLayer3DsManager(IFormScene formScene)
        {
            InitializeComponent();
            InitializeResources();
            this.m_deletedLayers = new List<string>();
            this.m_datasetChangedLayers = new Dictionary<Layer, Dataset>();
            // FillLayersListView fills this image list with the header icon at index 0, followed
            // by one icon per layer.
            this.m_listViewLayers.SmallImageList = new ImageList();
            this.m_notRefreshControl = false;
            this.m_isChanged = false;
            this.m_formScene = formScene;
            this.CurrentScene = (m_formScene.SceneControl).Scene;//Clone当前场景
            this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(_FormLayersManager_FormClosing);
            this.m_listViewLayers.GotFocus+=new EventHandler(m_listViewLayers_GotFocus);
            this.m_listViewLayers.LostFocus+=new EventHandler(m_listViewLayers_LostFocus);
        }

        /// <summary>
        /// Detaches both event handlers from each cached panel before disposing it, so a disposed
        /// panel cannot call back into this form. Then it clears the cache and sets it to null. A
        /// second call finds null and does nothing.
        /// </summary>
        private void DisposePropertyManager()
        {
            if (this.m_controlLayerPropertyManager != null)
            {
                foreach (DesktopLayer3DType type in this.m_controlLayerPropertyManager.Keys)
                {
                    this.m_controlLayerPropertyManager[type].IsModifyChanged -= new _ControlLayer3DProperty.IsModifyChangedHandler(_FormLayer3DsManager_IsModifyChanged);
                    this.m_controlLayerPropertyManager[type].Controller.NeedRefreshSceneChanged -= new Layer3DPropertyController.NeedRefreshSceneChangedHandler(Controller_NeedRefreshSceneChanged);
                    this.m_controlLayerPropertyManager[type].Dispose();
                }
                this.m_controlLayerPropertyManager.Clear();
                this.m_controlLayerPropertyManager = null;
            }
        }
        /// <summary>
        /// Raised by a panel's controller when its NeedRefreshScene flag changes. This handler can
        /// only raise the changed flag, never clear it. ApplyChange is what clears it, and it also
        /// resets NeedRefreshScene on every cached panel.
        /// </summary>
        void Controller_NeedRefreshSceneChanged(object sender, EventArgs e)
        {
            try
            {
                // If no panel has been created for the current type, this read throws and the
                // exception is logged.
                if (CurrentLayer3DPropertyControl.Controller.NeedRefreshScene)
                {
                    IsChanged = true;
                }
                SetApplyButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Runs when the current panel reports a modification. The panel may have edited several
        /// selected layers at once, so every selected row gets its caption and icon rebuilt.
        /// </summary>
        void _FormLayer3DsManager_IsModifyChanged(object sender, EventArgs e)
        {
            try
            {
                if (CurrentLayer3DPropertyControl.IsModified)
                {
                    this.RefleshListViewSelectedItem();//修改图层名称要考虑多选
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Fills the list only when a host scene was supplied. Without one the dialog opens empty.
        /// </summary>
        void _FormLayersManager_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.m_formScene != null)
                {
                    this.FillLayersListView();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Runs on every close path: OK, Cancel or the close box. Disposing the clone and the
        /// panels here means changes that were never applied are dropped. Anything already pushed
        /// by Apply stays in the live scene.
        /// </summary>
        void _FormLayersManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.m_currentScene != null)
                {
                    this.m_currentScene.Dispose();
                }
                this.m_currentScene = null;
                this.m_formScene = null;
                this.DisposePropertyManager();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Clearing BackColor hands selected rows back to the native highlight while the list has
        /// focus.
        /// </summary>
        void m_listViewLayers_GotFocus(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.m_listViewLayers.SelectedItems)
            {
                item.BackColor = DrawingColor.Empty;
            }
        }
        /// <summary>
        /// Without focus, selected rows are painted light grey with black text, so the selection
        /// stays visible while the user works in the property panel.
        /// </summary>
        void m_listViewLayers_LostFocus(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.m_listViewLayers.SelectedItems)
            {
                item.BackColor = DrawingColor.FromArgb(200, 200, 200);
                item.ForeColor = DrawingColor.Black;
            }
        }
        /// <summary>
        /// A double-click on a row selects that row first, so Add opens only when the double-click
        /// lands on blank space with nothing selected. Any exception is ignored.
        /// </summary>
        private void m_listViewLayers_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_listViewLayers.SelectedItems.Count == 0)
                {
                    this.AddLayers();
                }
            }
            catch { }
        }

        #region 拖动排序
        #region 加载 绘制  拖动 ，temp

        /// <summary>
        /// Puts the list's SelectedItems collection into the drag data under the custom format
        /// "LayerItem". DragOver accepts only that format, so drags from outside the list are
        /// refused. DoDragDrop does not return until the drag ends.
        /// </summary>
        private void m_listViewLayers_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(new DataObject("LayerItem",this.m_listViewLayers.SelectedItems),DragDropEffects.Move);
        }

        /// <summary>
        /// Moves the dragged rows to the drop position in both the list and the copy. A drop below
        /// the last row is handed to the Move Last logic. Otherwise each dragged row, taken top to
        /// bottom, is inserted just before the target row, so the dragged block stays in its
        /// original relative order.
        /// </summary>
        private void m_listViewLayers_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                ListView.SelectedListViewItemCollection shiftObjs = e.Data.GetData("LayerItem") as ListView.SelectedListViewItemCollection;
                // Nothing moves if the drop happened over blank space, where no target row exists,
                // or if the data is not a row collection.
                if (this.m_insertItemPosition != null && shiftObjs != null && shiftObjs.Count > 0)
                {
                    // The rows are copied into a separate list so that the loop does not depend on
                    // the live selection collection while rows are removed and reinserted.
                    List<ListViewItem> selectedListViewLayerItems = new List<ListViewItem>();
                    for (int i = 0; i < shiftObjs.Count; i++)
                    {
                        selectedListViewLayerItems.Add(shiftObjs[i]);
                    }
                    // If the line was drawn under the last row, no row exists to insert before, so
                    // the rows are sent to the end instead.
                    if (!m_isUpPositon && m_insertItemPosition.Index == this.m_listViewLayers.Items.Count - 1)
                    {
                        this.m_toolStripButtonMoveLast_Click(sender, e);
                    }
                    else
                    {
                        if (!m_isUpPositon)
                        {
                            // A drop on the lower half becomes "before the next row", so every
                            // case below is handled as an insert before the target.
                            this.m_insertItemPosition = this.m_listViewLayers.Items[m_insertItemPosition.Index + 1];
                        }
                        // Holds back panel rebuilds while rows are removed and reinserted. The
                        // finally block clears the flag again.
                        this.m_notRefreshControl = true;
                        foreach (ListViewItem item in selectedListViewLayerItems)
                        {
                            // When a dragged row is itself the target, it stays in place and the
                            // target moves to the next row. The remaining dragged rows then land
                            // after it rather than before it.
                            if (item == this.m_insertItemPosition)
                            {
                                if (this.m_insertItemPosition.Index != this.m_listViewLayers.Items.Count - 1)
                                {
                                    this.m_insertItemPosition = this.m_listViewLayers.Items[this.m_insertItemPosition.Index + 1];
                                }
                            }
                            else
                            {
                                this.m_listViewLayers.Items.Remove(item);
                                this.m_listViewLayers.Items.Insert(this.m_insertItemPosition.Index, item);
                                // Worked example: scene A B C D, drag A onto the upper half of C.
                                // resourceIndex is 0 and insertIndex is 2. Removing A shifts C up
                                // by one, so insertIndex is decremented to 1, and MoveTo(0, 1)
                                // gives B A C D, which matches the list.
                                int resourceIndex = this.CurrentScene.Layers.IndexOf(((Layer3D)item.Tag).Name);
                                int insertIndex = this.CurrentScene.Layers.IndexOf(((Layer3D)this.m_insertItemPosition.Tag).Name);
                                if (resourceIndex < insertIndex)
                                {
                                    insertIndex--;
                                }
                                this.CurrentScene.Layers.MoveTo(resourceIndex, insertIndex);
                            }
                        }
                        // Puts the focus rectangle on the first selected row after the move.
                        this.m_listViewLayers.FocusedItem = this.m_listViewLayers.SelectedItems[0];
                        //信息改变
                        IsChanged = true;
                    }
                }
                // Erases the drop indicator whether or not anything moved.
                if (this.m_preDragRect != DrawingRectangle.Empty)
                {
                    this.m_listViewLayers.Invalidate(m_preDragRect);
                    this.m_preDragRect = DrawingRectangle.Empty;
                }

            }
            catch
            {
            }

            finally
            {
                // The flag is cleared here so that an exception during the move does not leave
                // panel refreshes blocked.
                m_notRefreshControl = false;
            }
        }

        /// <summary>
        /// Tracks the row under the cursor while dragging and draws the drop line. EnsureVisible on
        /// a partly hidden row scrolls the list, which gives automatic scrolling near the list's
        /// edges.
        /// </summary>
        private void m_listViewLayers_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent("LayerItem"))
                {
                    DrawingPoint point = m_listViewLayers.PointToClient(Cursor.Position);
                    // GetItemAt returns null below the last row. In that case the indicator is
                    // erased and a drop there does nothing.
                    m_insertItemPosition = this.m_listViewLayers.GetItemAt(point.X, point.Y);                  
                    if (m_insertItemPosition != null)
                    {
                        m_insertItemPosition.EnsureVisible();
                        // If the list scrolled since the last step, the stored indicator rectangle
                        // is shifted so the later Invalidate erases the line where it now sits on
                        // screen.
                        if (this.m_preTopItem != null && this.m_preTopItem != this.m_listViewLayers.TopItem)
                        {
                            // Worked example: with 17-pixel rows, scrolling down by one row moves
                            // the content up. direction is -1, so the rectangle moves up by 17
                            // pixels.
                            int direction = this.m_listViewLayers.TopItem.Index > this.m_preTopItem.Index ? -1 : 1;
                            m_preDragRect.Offset(0, direction * this.m_preTopItem.Bounds.Height);
                            this.m_preTopItem = m_listViewLayers.TopItem;
                        }

                        DrawDropLine(m_insertItemPosition);
                    }
                    else
                    {
                        if (this.m_preDragRect != DrawingRectangle.Empty)
                        {
                            m_listViewLayers.Invalidate(m_preDragRect);
                            m_preDragRect = DrawingRectangle.Empty;
                        }
                    }
                    // Move is accepted anywhere over the list as long as the data is "LayerItem".
                    // Other data gets None, and the cursor shows that no drop is possible.
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes the indicator when the cursor leaves the list mid-drag, so no stale line is left
        /// behind.
        /// </summary>
        private void m_listViewLayers_DragLeave(object sender, EventArgs e)
        {
            try
            {
                if (this.m_preDragRect != DrawingRectangle.Empty)
                {
                    this.m_listViewLayers.Invalidate(m_preDragRect);
                    m_preDragRect = DrawingRectangle.Empty;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ends a click or keyboard step. It clears the refresh block, records the new selection or
        /// restores the old one if the click emptied it, and then rebuilds the panel once for the
        /// final selection.
        /// </summary>
        private void m_listViewLayers_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_notRefreshControl = false;
            if (this.m_listViewLayers.SelectedItems.Count > 0)
            {
                this.m_oldSelectedListViewItems.Clear();
                foreach (ListViewItem item in this.m_listViewLayers.SelectedItems)
                {
                    this.m_oldSelectedListViewItems.Add(item);
                }
            }
            else
            {
                // If nothing is selected, the previous selection is reapplied, so a click on blank
                // space does not empty the property panel.
                foreach (ListViewItem item in this.m_oldSelectedListViewItems)
                {
                    item.Selected = true;
                }
            }
            this.SelectedIndexChanged();
            this.m_listViewLayers.Focus();
        }

        /// <summary>
        /// Blocks panel rebuilds until MouseUp, so selection changes during a click or drag do not
        /// each reload the panel. It also repaints the previous selection: no custom background if
        /// something is still selected, grey if not.
        /// </summary>
        private void m_listViewLayers_MouseDown(object sender, MouseEventArgs e)
        {
            m_notRefreshControl = true;
            if (this.m_listViewLayers.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.m_oldSelectedListViewItems)
                {
                    item.BackColor = DrawingColor.Empty;
                    item.ForeColor = DrawingColor.Black;
                }
            }
            else
            {
                foreach (ListViewItem item in this.m_oldSelectedListViewItems)
                {
                    item.BackColor = DrawingColor.FromArgb(200, 200, 200);
                    item.ForeColor = DrawingColor.Black;
                }
            }
        }
        #endregion
        /// <summary>
        /// KeyData must equal Delete exactly, so a modified Delete such as Shift+Delete is ignored.
        /// Up and Down pretend to be a mouse press, so the keyboard selection change gets the same
        /// refresh block, and KeyUp finishes it through MouseUp. The handlers ignore the fake
        /// event's coordinates.
        /// </summary>
        private void m_listViewLayers_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == System.Windows.Forms.Keys.Delete)
                {
                    this.RemoveLayers();
                }
                else if (e.Control && e.KeyCode == Keys.A)
                {
                    this.SelectAll();
                }
                else if (e.KeyData == System.Windows.Forms.Keys.Up || e.KeyData == System.Windows.Forms.Keys.Down)
                {
                    this.m_listViewLayers_MouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                }
               
            }
            catch
            {
            }
        }
        /// <summary>
        /// Finishes an arrow-key step begun in KeyDown by running the MouseUp logic, which rebuilds
        /// the panel once for the new selection.
        /// </summary>
        private void m_listViewLayers_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == System.Windows.Forms.Keys.Up || e.KeyData == System.Windows.Forms.Keys.Down)
                {
                    this.m_listViewLayers_MouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                }
            }
            catch { }
        }
        #endregion

        #region toolStripButton单击事件处理
        /// <summary>
        /// The toolbar handlers each call one operation and send any exception's stack trace to the
        /// application output, so a failure does not close the dialog.
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.AddLayers();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.RemoveLayers();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// This button runs SelectReverse, which inverts the selection.
        /// </summary>
        private void m_toolStripButtonSelectPre_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.SelectReverse();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Moves the selected rows to the top and keeps their relative order. The i-th selected row
        /// goes to slot i, in the list and in the copy. Example: selected rows at 2, 3 and 5 end up
        /// at 0, 1 and 2. SelectedItems is read again after each move, so it reflects the new
        /// indexes.
        /// </summary>
        private void m_toolStripButtonMoveFirst_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_listViewLayers.SelectedItems.Count > 0)
                {
                    m_notRefreshControl = true;
                    int count = 0;
                    for (int i = 0; i < m_listViewLayers.SelectedItems.Count; i++)
                    {
                        ListViewItem item = this.m_listViewLayers.SelectedItems[i];

                        if (item.Index != 0)
                        {
                            // A row is skipped when it is at index 0, or when it sits directly
                            // below the previously placed selected row. In both cases it is
                            // already in its target slot, so no move is needed.
                            if (i == 0 || item.Index - 1 > m_listViewLayers.SelectedItems[i - 1].Index)
                            {
                                this.m_listViewLayers.Items.Remove(item);
                                this.m_listViewLayers.Items.Insert(count, item);
                                Layer3D layer = item.Tag as Layer3D;
                                // The same move in the copy. This keeps the copy's layer order
                                // equal to the list order, which the later IndexOf lookups depend
                                // on.
                                this.CurrentScene.Layers.MoveTo(CurrentScene.Layers.IndexOf(layer.Name), count);
                                //信息改变
                                IsChanged = true;
                            }
                        }
                        count++;
                    }
                    this.m_listViewLayers.SelectedItems[0].EnsureVisible();
                    this.m_listViewLayers.FocusedItem = this.m_listViewLayers.SelectedItems[0];
                    m_notRefreshControl = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_notRefreshControl = false;
            }
        }

        /// <summary>
        /// Moves each selected row up one place, unless it is at the top or the row above it is a
        /// selected row that could not move. That keeps a block at the top together. Example:
        /// selected rows 0, 1 and 3 become 0, 1 and 2. Selected rows 2 and 3 become 1 and 2.
        /// </summary>
        private void m_toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_listViewLayers.SelectedItems.Count > 0)
                {
                    m_notRefreshControl = true;
                    for (int i = 0; i < m_listViewLayers.SelectedItems.Count; i++)
                    {
                        ListViewItem item = this.m_listViewLayers.SelectedItems[i];

                        if (item.Index != 0)
                        {
                            if (i == 0 || item.Index - 1 > m_listViewLayers.SelectedItems[i - 1].Index)
                            {
                                int index = item.Index;
                                this.m_listViewLayers.Items.Remove(item);
                                this.m_listViewLayers.Items.Insert(index - 1, item);
                                Layer3D layer = item.Tag as Layer3D;
                                // MoveUp on the copy mirrors the list swap, so the two orders stay
                                // the same.
                                this.CurrentScene.Layers.MoveUp(CurrentScene.Layers.IndexOf(layer.Name));
                                //信息改变
                                IsChanged = true;
                            }
                        }
                    }
                    this.m_listViewLayers.SelectedItems[0].EnsureVisible();
                    this.m_listViewLayers.FocusedItem = this.m_listViewLayers.SelectedItems[0];
                    m_notRefreshControl = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_notRefreshControl = false;
            }
        }

        /// <summary>
        /// Mirror of Move Up. It walks the selection from the bottom, so a row can move into a slot
        /// that the row below it has just left. A row stays put when it is last, or when the
        /// selected row below it sits directly under it. Example with 5 rows: selected rows 1 and 4
        /// become 2 and 4.
        /// </summary>
        private void m_toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_listViewLayers.SelectedItems.Count > 0)
                {
                    m_notRefreshControl = true;

                    for (int i = m_listViewLayers.SelectedItems.Count; i > 0; i--)
                    {
                        ListViewItem item = this.m_listViewLayers.SelectedItems[i - 1];

                        if (item.Index != this.m_listViewLayers.Items.Count - 1)
                        {
                            // When i equals the count, this is the lowest selected row and has no
                            // selected neighbour below. Otherwise SelectedItems[i] is the selected
                            // row below it.
                            if (i == m_listViewLayers.SelectedItems.Count || item.Index + 1 < m_listViewLayers.SelectedItems[i].Index)
                            {
                                int index = item.Index;
                                this.m_listViewLayers.Items.Remove(item);
                                this.m_listViewLayers.Items.Insert(index + 1, item);
                                Layer3D layer = item.Tag as Layer3D;
                                this.CurrentScene.Layers.MoveDown(CurrentScene.Layers.IndexOf(layer.Name));
                                //信息改变
                                IsChanged = true;
                            }
                        }
                    }
                    // The last selected row is scrolled into view because the block moved
                    // downwards.
                    this.m_listViewLayers.SelectedItems[m_listViewLayers.SelectedItems.Count - 1].EnsureVisible();
                    this.m_listViewLayers.FocusedItem = this.m_listViewLayers.SelectedItems[0];
                    m_notRefreshControl = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_notRefreshControl = false;
            }
        }

        /// <summary>
        /// Moves the selected rows to the bottom, in their original order. It walks from the last
        /// selected row, and count holds how many slots at the bottom are already taken.
        /// </summary>
        private void m_toolStripButtonMoveLast_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_listViewLayers.SelectedItems.Count > 0)
                {
                    m_notRefreshControl = true;
                    int count = 0;
                    for (int i = m_listViewLayers.SelectedItems.Count; i > 0; i--)
                    {
                        ListViewItem item = this.m_listViewLayers.SelectedItems[i - 1];

                        if (item.Index != this.m_listViewLayers.Items.Count - 1)
                        {
                            if (i == m_listViewLayers.SelectedItems.Count || item.Index + 1 < m_listViewLayers.SelectedItems[i].Index)
                            {
                                this.m_listViewLayers.Items.Remove(item);
                                // Worked example: 5 rows with 1 and 3 selected. Row 3 is removed,
                                // leaving 4 rows, and is inserted at 4 - 0 = 4. The scene target
                                // is 5 - 1 - 0 = 4. Row 1 is then removed and inserted at 4 - 1 =
                                // 3, with scene target 5 - 1 - 1 = 3. The list insert uses the
                                // count after removal and the scene target uses the count after
                                // insertion, so both land on the same index.
                                this.m_listViewLayers.Items.Insert(m_listViewLayers.Items.Count - count, item);
                                Layer3D layer = item.Tag as Layer3D;
                                this.CurrentScene.Layers.MoveTo(CurrentScene.Layers.IndexOf(layer.Name), m_listViewLayers.Items.Count - 1 - count);
                                //信息改变
                                IsChanged = true;
                            }
                        }
                        count++;
                    }
                    this.m_listViewLayers.SelectedItems[m_listViewLayers.SelectedItems.Count - 1].EnsureVisible();
                    this.m_listViewLayers.FocusedItem = this.m_listViewLayers.SelectedItems[0];
                    m_notRefreshControl = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_notRefreshControl = false;
            }
        }
        #endregion


        /// <summary>
        /// No try block is needed here because ApplyChange catches and logs its own exceptions.
        /// </summary>
        void m_buttonApply_Click(object sender, System.EventArgs e)
        {
            //1、获取当前选中
            //2、应用更改
            //3、选择之前选中
            this.ApplyChange();
        }
        /// <summary>
        /// Focusing OK first raises the leave and validation events of whichever panel control had
        /// focus, before m_isChanged is read. Changes are applied only if something changed. If an
        /// exception occurs, DialogResult is not set and the dialog stays open.
        /// </summary>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_buttonOK.Focus();
                if (m_isChanged)
                {
                    ApplyChange();
                }
                this.DialogResult = DialogResult.OK;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ObjectExplorer);
            }
        }
        /// <summary>
        /// Closes without applying. Changes already pushed with Apply stay in the live scene, and
        /// the rest are dropped along with the copy when the form closes.
        /// </summary>
        void m_buttonCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Replaces the designer's placeholder texts and images with the application's localised
        /// strings and toolbar icons.
        /// </summary>
        private void InitializeResources()
        {
            this.Text = RealspaceViewResources.String_Layer3DsManager_Layer3DsManager;
            this.m_toolStripButtonAdd.Text = Resources.String_ToolBar_Add;
            this.m_toolStripButtonRemove.Text = Resources.String_ToolBar_Delete;
            this.m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelectPre.Text = Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonMoveFirst.Text = Resources.String_ToolBar_MoveFirst;
            this.m_toolStripButtonMoveUp.Text = Resources.String_ToolBar_MoveUp;
            this.m_toolStripButtonMoveDown.Text = Resources.String_ToolBar_MoveDown;
            this.m_toolStripButtonMoveLast.Text = Resources.String_ToolBar_MoveLast;
            this.m_columnLayerName.Text = RealspaceViewResources.String_Layer3DsManager_LayerName;
            this.m_buttonApply.Text = Resources.String_Button_Apply;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancle.Text = Resources.String_Button_Cancel;
            this.m_toolStripButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
            this.m_toolStripButtonRemove.ToolTipText = Resources.String_ToolBar_Remove;
            this.m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelectPre.ToolTipText = Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonMoveFirst.ToolTipText = Resources.String_ToolBar_MoveFirst;
            this.m_toolStripButtonMoveUp.ToolTipText = Resources.String_ToolBar_MoveUp;
            this.m_toolStripButtonMoveDown.ToolTipText = Resources.String_ToolBar_MoveDown;
            this.m_toolStripButtonMoveLast.ToolTipText = Resources.String_ToolBar_MoveLast;
            this.m_toolStripButtonAdd.Image = Resources.Image_ToolButton_Add;
            this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectPre.Image = Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonMoveFirst.Image = Resources.Image_ToolButton_MoveFirst;
            this.m_toolStripButtonMoveUp.Image = Resources.Image_ToolButton_MoveUp;
            this.m_toolStripButtonMoveDown.Image = Resources.Image_ToolButton_MoveDown;
            this.m_toolStripButtonMoveLast.Image = Resources.Image_ToolButton_MoveLast;
        }
        /// <summary>
        /// Fills the list from the copy, picks the first selection, and shows the matching property
        /// panel.
        /// </summary>
        private void FillLayersListView()
        {
            try
            {
                //清空
                this.m_listViewLayers.Items.Clear();
                this.m_listViewLayers.SmallImageList.Images.Clear();
                // Index 0 holds the column header icon, so a layer's icon index is the image count
                // right after its icon is added.
                this.m_listViewLayers.SmallImageList.Images.Add(RealspaceViewResources.Image_Layer3DManager);
                this.m_listViewLayers.Columns[0].ImageIndex = 0;
                ListViewItem tempListViewItem = null;
                DrawingImage tempImage;
                foreach (Layer3D layer3D in this.m_currentScene.Layers)
                {
                    tempImage = ImageWrap.BuildImage(layer3D, m_currentScene, DrawingColor.Empty);
                    m_listViewLayers.SmallImageList.Images.Add(tempImage);
                    tempListViewItem = new ListViewItem(layer3D.Caption, this.m_listViewLayers.SmallImageList.Images.Count - 1);
                    tempListViewItem.Tag = layer3D;
                    tempListViewItem.ToolTipText = layer3D.Caption;
                    this.m_listViewLayers.Items.Add(tempListViewItem);
                }
                //显示选项
                Layer3Ds layer3Ds;
                if (this.m_formScene.ActiveLayer3Ds != null && this.m_formScene.ActiveLayer3Ds.Length > 0)
                {
                    // Rows are found by index in the live scene. That index matches the copy
                    // because the copy was just cloned from it.
                    layer3Ds = this.m_formScene.SceneControl.Scene.Layers;
                    foreach (Layer3D item in this.m_formScene.ActiveLayer3Ds)
                    {
                        this.m_listViewLayers.Items[layer3Ds.IndexOf(item.Name)].Selected = true;
                    }
                }
                else if (this.m_listViewLayers.Items.Count > 0)
                {
                    // With no active layers in the host, the first row is selected, so the panel
                    // opens with a layer loaded whenever the scene has one.
                    this.m_listViewLayers.Items[0].Selected = true;
                }
                SetListViewColumnWidth();
                if (m_listViewLayers.SelectedItems.Count > 0)
                {
                    this.m_listViewLayers.SelectedItems[m_listViewLayers.SelectedItems.Count - 1].EnsureVisible();
                    this.m_listViewLayers.FocusedItem = this.m_listViewLayers.SelectedItems[0];
                }
                m_preTopItem = this.m_listViewLayers.TopItem;

                foreach (ListViewItem item in this.m_listViewLayers.SelectedItems)
                {
                    this.m_oldSelectedListViewItems.Add(item);
                }
                // m_oldSelectedListViewItems was filled just above, so the first MouseUp with an
                // empty click can restore this selection.
                this.SelectedIndexChanged();//加载选中图层对应的UI
                foreach (ListViewItem item in this.m_oldSelectedListViewItems)
                {
                    // The list does not have focus yet, so selected rows are painted in highlight
                    // blue to look selected. SelectedIndexChanged ran before this, so it does not
                    // reset these colours.
                    item.BackColor = DrawingColor.FromArgb(51, 153, 255);
                    item.ForeColor = DrawingColor.White;
                }
                m_listViewLayers.Focus();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Makes the single column at least the list width minus 5, and widens it to the widest
        /// caption plus 20 pixels, so long names scroll horizontally instead of being cut off.
        /// Example: a 170-pixel list gives 165. A caption measuring 190 pixels widens the column to
        /// 210.
        /// </summary>
        private void SetListViewColumnWidth()
        {
            try
            {
                m_columnLayerName.Width = this.m_listViewLayers.Width - 5;
                int tempWidth = this.m_listViewLayers.Width - 5;
                int nameWidth = 0;
                foreach (Layer3D layer3D in this.CurrentScene.Layers)
                {
                    nameWidth = (int)this.CreateGraphics().MeasureString(layer3D.Caption, this.m_listViewLayers.Font).Width + 20;
                    if (nameWidth > tempWidth)
                    {
                        m_columnLayerName.Width = nameWidth;
                        tempWidth = m_columnLayerName.Width;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// 列表中的图层名称属性值改变要对应刷新
        /// </summary>
        private void RefleshListViewSelectedItem()
        {
            try
            {
                Layer3D layer;
                System.Drawing.Image tempImage;
                // Each selected row takes the copy layer's current Caption and gets a rebuilt
                // icon. The icon is written at the row's existing ImageIndex, so no other row's
                // index shifts. Only that row is then redrawn.
                foreach (ListViewItem item in this.m_listViewLayers.SelectedItems)
                {
                    layer = item.Tag as Layer3D;
                    item.Text = layer.Caption;
                    if (layer != null)
                    {
                        tempImage = ImageWrap.BuildImage(layer, m_currentScene, DrawingColor.Empty);
                        this.m_listViewLayers.SmallImageList.Images[item.ImageIndex] = tempImage;
                    }
                    this.m_listViewLayers.RedrawItems(item.Index, item.Index, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the cached panel for a layer type, or creates one. Normal and OSGB share
        /// _ControlLayer3D. ImageAndGrid and Vector each have their own panel. Every other type,
        /// MixedLayers included, uses _ControlMultiLayer3D. A new panel has both change events
        /// hooked and is pointed at the working copy, so its edits go into the copy and not the
        /// live scene.
        /// </summary>
        private _ControlLayer3DProperty GetControlLayer3DProperty(DesktopLayer3DType layer3DType)
        {
            _ControlLayer3DProperty control = null;
            if(this.m_controlLayerPropertyManager==null){
                this.m_controlLayerPropertyManager = new Dictionary<DesktopLayer3DType, _ControlLayer3DProperty>();
            }
            if(!this.m_controlLayerPropertyManager.ContainsKey(layer3DType))
            {
                if (layer3DType == DesktopLayer3DType.Normal || layer3DType == DesktopLayer3DType.OSGB)
                {
                    control = new _ControlLayer3D();
                }
                else if (layer3DType == DesktopLayer3DType.ImageAndGrid)
                {
                    control = new _ControlLayer3DImage();
                }
                else if (layer3DType == DesktopLayer3DType.Vector)
                {
                    control = new _ControlLayer3DVector();
                }
                else//混合类型
                {
                    control = new _ControlMultiLayer3D();
                }
                control.IsAutoRefresh = true;
                control.IsModifyChanged += new _ControlLayer3DProperty.IsModifyChangedHandler(_FormLayer3DsManager_IsModifyChanged);
                control.Controller.NeedRefreshSceneChanged += new Layer3DPropertyController.NeedRefreshSceneChangedHandler(Controller_NeedRefreshSceneChanged);
                control.m_scene = this.m_currentScene;//修改scene引用------
                this.m_controlLayerPropertyManager[layer3DType] = control;
            }
            else
            {
                control = this.m_controlLayerPropertyManager[layer3DType];
            }
            return control;
        }

        /// <summary>
        /// Works out one panel type for the selected layers. Two vector layers give Vector, while a
        /// vector layer plus an image layer give MixedLayers. The panel is swapped only when the
        /// wanted control is not already hosted, then it loads every selected layer. An empty array
        /// clears the panel area.
        /// </summary>
        private void FillPropertyControlByLayers(Layer3D[] activeLayer3Ds)
        {
            if (activeLayer3Ds.Length > 0)
            {
                //*******************************当前类型应该根据选择类型进行判断得到
                this.m_currentLayer3DType = _RealspaceToolkit.GetDesktopLayer3DType(activeLayer3Ds[0]);
                bool isSameType = true;
                for (int i = 1; i < activeLayer3Ds.Length; i++)
                {
                    if (this.m_currentLayer3DType != _RealspaceToolkit.GetDesktopLayer3DType(activeLayer3Ds[i]))
                    {
                        isSameType = false;
                        break;
                    }
                }
                if (!isSameType)
                {
                    this.m_currentLayer3DType = DesktopLayer3DType.MixedLayers;
                }

                _ControlLayer3DProperty control = this.GetControlLayer3DProperty(this.m_currentLayer3DType);
                // Replacing the control only on a type change avoids re-docking, and the flicker
                // that comes with it, when the selection moves between layers of the same type.
                if (this.m_panelContainer.Controls.Count == 0 || this.m_panelContainer.Controls[0] != control)
                {
                    this.m_panelContainer.Controls.Clear();
                    control.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.m_panelContainer.Controls.Add(control);
                }
               
                _ControlLayer3DProperty tempControl = control;
                tempControl.SetControlsValue(activeLayer3Ds);
            }
            else
            {
                this.m_panelContainer.Controls.Clear();
            }
        }

        /// <summary>
        /// Unless blocked by m_notRefreshControl, this resets every row to the system colours,
        /// undoing the grey and blue custom painting. It then passes the selected rows' layers to
        /// the panel, or clears the panel when nothing is selected.
        /// </summary>
        private void SelectedIndexChanged()
        {
            try
            {
                if (!m_notRefreshControl)
                {
                    foreach (ListViewItem item in this.m_listViewLayers.Items)
                    {
                        item.ForeColor = DrawingSystemColors.ControlText;
                        item.BackColor = DrawingSystemColors.Window;
                    }
                    Layer3D layer;
                    List<Layer3D> layers;
                    layers = new List<Layer3D>();
                    for (int i = 0; i < m_listViewLayers.SelectedItems.Count; i++)
                    {
                        layer = m_listViewLayers.SelectedItems[i].Tag as Layer3D;
                        layers.Add(layer);
                    }
                    if (m_listViewLayers.SelectedItems.Count > 0)
                    {
                        FillPropertyControlByLayers(layers.ToArray());
                    }
                    else
                    {
                        this.m_panelContainer.Controls.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Picks the drop edge from the cursor's position within the row. Example: a row with Top
        /// 40 and Height 17 has its midpoint at 40 + 8 = 48, using integer division. A cursor at y
        /// 49 draws on the bottom edge at 57 and sets m_isUpPositon to false. The old indicator is
        /// invalidated only if its rectangle changed, so hovering in one half does not flicker.
        /// </summary>
        private void DrawDropLine(ListViewItem item)
        {
            try
            {
                DrawingPoint point = m_listViewLayers.PointToClient(Cursor.Position);
                // The previous rectangle is saved before drawing because the overload below
                // overwrites m_preDragRect.
                DrawingRectangle preRect = this.m_preDragRect;
                DrawingPoint startPoint = DrawingPoint.Empty;
                DrawingPoint endPoint = DrawingPoint.Empty;
                if (point.Y > (item.Bounds.Top + item.Bounds.Height / 2))
                {
                    startPoint = new DrawingPoint(m_listViewLayers.Left, item.Bounds.Bottom);
                    endPoint = new DrawingPoint(m_listViewLayers.Right, item.Bounds.Bottom);
                    m_isUpPositon = false;
                }
                else
                {
                    startPoint = new DrawingPoint(m_listViewLayers.Left, item.Bounds.Top);
                    endPoint = new DrawingPoint(m_listViewLayers.Right, item.Bounds.Top);
                    m_isUpPositon = true;
                }

                DrawDropLine(startPoint, endPoint);
                if (preRect != DrawingRectangle.Empty && preRect != this.m_preDragRect)
                {
                    this.m_listViewLayers.Invalidate(preRect);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws a 2-pixel highlight line with a small arrowhead straight onto the list's surface,
        /// outside any Paint handler. A repaint of that area wipes it, which is why the 8-pixel
        /// band around it is kept in m_preDragRect for invalidating later. The Graphics is disposed
        /// in finally even if drawing fails.
        /// </summary>
        private void DrawDropLine(DrawingPoint startPoint, DrawingPoint endPoint)
        {

            DrawingPen pen;
            DrawingSolidBrush brush;
            System.Drawing.Graphics g = this.m_listViewLayers.CreateGraphics();

            try
            {
                pen = new DrawingPen(DrawingSystemColors.Highlight, 2);

                this.m_preDragRect = new DrawingRectangle(startPoint.X, startPoint.Y - 4, this.m_listViewLayers.Width, 8);

                brush = new DrawingSolidBrush(DrawingSystemColors.Highlight);

                DrawingPoint[] points = new DrawingPoint[3];
                // The three points form a triangle 8 pixels tall and 4 pixels deep at the left end
                // of the line, pointing into the list.
                points[0] = new DrawingPoint(startPoint.X, startPoint.Y - 4);
                points[1] = new DrawingPoint(startPoint.X + 4, startPoint.Y);
                points[2] = new DrawingPoint(startPoint.X, startPoint.Y + 4);

                g.DrawLine(pen, startPoint, endPoint);
                g.FillPolygon(brush, points);

            }
            catch
            {
            }
            finally
            {
                g.Dispose();
            }
        }
        /// <summary>
        /// Selects every row with panel refreshes blocked, and records them all as the remembered
        /// selection. It then rebuilds the panel once. The flag is cleared before that call,
        /// because a set flag would make SelectedIndexChanged do nothing.
        /// </summary>
        private void SelectAll()
        {
            try
            {
                this.m_notRefreshControl = true;
                m_oldSelectedListViewItems.Clear();
                foreach (ListViewItem item in this.m_listViewLayers.Items)
                {
                    item.Selected = true;
                    m_oldSelectedListViewItems.Add(item);
                }
                m_notRefreshControl = false;
                this.m_listViewLayers.Focus();
                SelectedIndexChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_notRefreshControl = false;
            }
        }

        /// <summary>
        /// Flips each row's selection, and only newly selected rows are remembered. If every row
        /// was selected, the result is empty and the panel is cleared. A single
        /// SelectedIndexChanged at the end replaces one rebuild per row.
        /// </summary>
        private void SelectReverse()
        {
            try
            {
                int count = this.m_listViewLayers.Items.Count;
                this.m_notRefreshControl = true;
                m_oldSelectedListViewItems.Clear();
                for (int i = 0; i < count; i++)
                {
                    this.m_listViewLayers.Focus();
                    if (this.m_listViewLayers.Items[i].Selected)
                    {
                        this.m_listViewLayers.Items[i].Selected = false;
                    }
                    else
                    {
                        this.m_listViewLayers.Items[i].Selected = true;
                        this.m_oldSelectedListViewItems.Add(this.m_listViewLayers.Items[i]);
                    }
                }
                this.m_notRefreshControl = false;
                this.m_listViewLayers.Focus();
                SelectedIndexChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_notRefreshControl = false;
            }
        }
        /// <summary>
        /// 添加图层
        /// </summary>
        private void AddLayers()
        {
            // Opens a dataset picker that allows every dataset type. Each chosen non-tabular
            // dataset becomes a layer in the copy and a new row at the bottom of the list. Nothing
            // reaches the live scene until ApplyToFormScene inserts layers the live scene lacks.
            try
            {
                FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
                formDatasetBrowse.SupportAllType = true;
                if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
                {
                    Layer3DDataset layer3D;
                    DrawingImage tempImage;
                    ListViewItem tempListViewItem;
                    DatasetVector datasetVector;
                    foreach (Dataset dataset in formDatasetBrowse.ListDatasets)
                    {
                        // Tabular datasets are skipped and produce no layer.
                        if (dataset != null && dataset.Type != DatasetType.Tabular)
                        {
                            layer3D = AddDatasettoScene(m_currentScene, dataset);//在UI中产生的添加名称具有唯一性，所以不会出现命名冲突
                            if (layer3D != null)
                            {
                                tempImage = ImageWrap.BuildImage(layer3D, m_currentScene, DrawingColor.Empty);
                                m_listViewLayers.SmallImageList.Images.Add(tempImage);
                                tempListViewItem = new ListViewItem(layer3D.Caption, m_listViewLayers.SmallImageList.Images.Count - 1);
                                tempListViewItem.Tag = layer3D;
                                m_listViewLayers.Items.Add(tempListViewItem);
                                // A network dataset with a ChildDataset also gets a second layer
                                // for that child, added to the copy with a default
                                // Layer3DSettingVector and shown as another row.
                                if (layer3D.Dataset.Type == DatasetType.Network)
                                {
                                    datasetVector = dataset as DatasetVector;
                                    if (datasetVector.ChildDataset != null)
                                    {
                                        layer3D = m_currentScene.Layers.Add(datasetVector.ChildDataset, new Layer3DSettingVector(), false);
                                        tempImage = ImageWrap.BuildImage(layer3D, m_currentScene, DrawingColor.Empty);
                                        m_listViewLayers.SmallImageList.Images.Add(tempImage);
                                        tempListViewItem = new ListViewItem(layer3D.Caption, m_listViewLayers.SmallImageList.Images.Count - 1);
                                        tempListViewItem.Tag = layer3D;
                                        m_listViewLayers.Items.Add(tempListViewItem);
                                    }
                                }
                            }
                            // The changed flag is raised for every non-tabular dataset, even when
                            // the layer could not be created.
                            IsChanged = true;
                        }
                    }
                    // If the list had no selection, for example because it was empty before, the
                    // first row is selected and the panel is loaded for it.
                    if (m_listViewLayers.Items.Count > 0 && m_listViewLayers.SelectedItems.Count == 0)
                    {
                        m_listViewLayers.Items[0].Selected = true;
                        SelectedIndexChanged();
                    }
                    SetListViewColumnWidth();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Removes the selected layers from the copy and the list. The live scene is touched only
        /// later, through m_deletedLayers.
        /// </summary>
        private void RemoveLayers()
        {
            try
            {
                if (this.m_listViewLayers.Items.Count > 0 && this.m_listViewLayers.SelectedItems.Count > 0)
                {
                    // The first selected index is saved so that selection can land near the
                    // removed rows afterwards.
                    int oldIndex = this.m_listViewLayers.SelectedItems[0].Index;

                    // Walking from the last selected row to the first means each removal leaves
                    // the earlier entries of SelectedItems where they were.
                    for (int i = this.m_listViewLayers.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        ListViewItem selectedItem = this.m_listViewLayers.SelectedItems[i];
                        Layer3D layer = selectedItem.Tag as Layer3D;
                        if (layer != null)
                        {
                            string name = layer.Name;
                            if (CurrentScene.Layers.Remove(name))
                            {
                                // Layers added in this session and removed again never existed in
                                // the live scene, so their names are not recorded.
                                if (m_formScene.SceneControl.Scene.Layers.Contains(name) && !this.m_deletedLayers.Contains(name))
                                {
                                    m_deletedLayers.Add(name);
                                }
                            }
                            IsChanged = true;
                        }
                        this.m_listViewLayers.Items.Remove(selectedItem);//不管结果如何都要把列表中的项目移除，因为确定要执行
                    }
                    if (this.m_listViewLayers.Items.Count > 0)
                    {
                        // Worked example: 5 rows with 3 and 4 selected. oldIndex is 3 and 3 rows
                        // remain. 3 is past the last index 2, so row 2 is selected.
                        if (oldIndex > this.m_listViewLayers.Items.Count - 1)
                        {
                            this.m_listViewLayers.Items[oldIndex - 1].Selected = true;
                        }
                        else
                        {
                            this.m_listViewLayers.Items[oldIndex].Selected = true;
                        }
                        // The flag is cleared so the following SelectedIndexChanged reloads the
                        // panel even if a preceding MouseDown left it set.
                        this.m_notRefreshControl = false;
                        this.SelectedIndexChanged();
                    }
                    else
                    {
                        this.m_panelContainer.Controls.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 对当前控制面板的修改反映到界面中
        /// </summary>
        private void ApplyChange()
        {
            // Remembers which layers the host had active as indexes in the copy, pushes the copy
            // into the live scene, and then makes the layers at those indexes active again. After
            // the apply the live order equals the copy order, so an index in the copy names the
            // same layer in the live scene.
            try
            {
                //获得IndexArray
                List<int> tempSelectedIndexArray = new List<int>();
                if (this.CurrentScene != null && this.CurrentScene.Layers.Count > 0 && this.m_formScene.ActiveLayer3Ds.Length > 0)
                {
                    int tempIndex;
                    foreach (Layer3D selectedItem in this.m_formScene.ActiveLayer3Ds)
                    {
                        tempIndex = this.CurrentScene.Layers.IndexOf(selectedItem.Name);
                        if (tempIndex > -1)
                        {
                            tempSelectedIndexArray.Add(tempIndex);
                        }
                    }
                    // If none of the previously active layers survived, index 0 is used, so the
                    // first layer becomes active.
                    if (tempSelectedIndexArray.Count <= 0)
                    {
                        tempSelectedIndexArray.Add(0);
                    }
                }
                ApplyToFormScene();
                // The panels' refresh requests have been met by this apply, so each one is reset.
                foreach (DesktopLayer3DType type in this.m_controlLayerPropertyManager.Keys)
                {
                    this.m_controlLayerPropertyManager[type].Controller.NeedRefreshScene = false;
                }

                IsChanged = false;
                {
                    List<Layer3D> layer3Ds = new List<Layer3D>();
                    foreach (int index in tempSelectedIndexArray)
                    {
                        layer3Ds.Add(this.m_formScene.SceneControl.Scene.Layers[index]);
                    }
                    this.m_formScene.ActiveLayer3Ds = layer3Ds.ToArray();
                    this.m_formScene.SceneControl.Scene.Refresh();
                    this.m_datasetChangedLayers.Clear();
                    // Marks the live scene as modified so the host sees that it has unsaved
                    // changes.
                    this.m_formScene.SceneControl.Scene.IsModified = true;
                    IsChanged = false;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 按照当前复制的场景应用到实际场景
        /// </summary>
        private void ApplyToFormScene()
        {
            // Brings the live scene in line with the copy. Deletions run first, so a removed layer
            // cannot be found by name and moved. Then, for each position i in the copy, the
            // same-named live layer is inserted or moved to i, and its properties are copied over.
            // After step i, positions 0 to i match by name.
            try
            {
                //实际场景删除改变的图层
                for (int i = 0; i < this.m_deletedLayers.Count; i++)
                {
                    this.m_formScene.SceneControl.Scene.Layers.Remove(this.m_deletedLayers[i]);
                }
                int layerIndex;
                //应用更改的图层信息，图层顺序
                for (int i = 0; i < this.m_currentScene.Layers.Count; i++)
                {
                    // Worked example: copy B A N, live A B. At i=0, B is at 1, so MoveTo(1,0)
                    // gives B A. At i=1, A is already in place. At i=2, N is missing and is
                    // inserted at 2, giving B A N.
                    layerIndex = this.m_formScene.SceneControl.Scene.Layers.IndexOf(this.m_currentScene.Layers[i].Name);
                    if (layerIndex < 0)
                    {
                        // A layer missing from the live scene is rebuilt from the copy's dataset
                        // and additional setting, not by moving the copy's layer object across.
                        this.m_formScene.SceneControl.Scene.Layers.Insert(i, (this.m_currentScene.Layers[i] as Layer3DDataset).Dataset, (this.m_currentScene.Layers[i] as Layer3DDataset).AdditionalSetting);
                    }
                    else if (layerIndex != i)
                    {
                        this.m_formScene.SceneControl.Scene.Layers.MoveTo(layerIndex, i);
                    }
                    // By this point the live layer at i has the same name as copy layer i, so
                    // properties are copied between matching layers.
                    SetLayerProperty(this.m_currentScene.Layers[i], this.m_formScene.SceneControl.Scene.Layers[i]);
                }
                // Refreshes the layer tree node so that it shows the new names and order.
                SuperMap.UI.Layer3DsTree tree = LayersTreeWarp.GetLayer3DsTree();
                if (tree != null)
                {
                    tree.RefreshNode(tree.Layer3DsNode);//应用修改刷新树节点
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region  图层属性同步
        /// <summary>
        /// Copies the shared properties for every layer type. Image-and-grid layers and vector
        /// layers then get their type-specific properties. Other types, such as Normal or OSGB, get
        /// the shared properties only.
        /// </summary>
        private void SetLayerProperty(Layer3D sourceLayer, Layer3D targetLayer)
        {
            try
            {
                SetLayerBaseProperty(sourceLayer, targetLayer);//设置各种类型图层的基本属性
                if (sourceLayer != null && targetLayer != null)//非基本属性
                {
                    if (_RealspaceToolkit.GetDesktopLayer3DType(targetLayer) == DesktopLayer3DType.ImageAndGrid)
                    {
                        this.SetLayerImageProperty(sourceLayer, targetLayer);//影像图层特有的属性
                    }
                    else if (_RealspaceToolkit.GetDesktopLayer3DType(targetLayer) == DesktopLayer3DType.Vector)
                    {
                        this.SetLayerVectorProperty(sourceLayer, targetLayer);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 图层对象之间直接同步一些基本属性
        /// </summary>
        private void SetLayerBaseProperty(Layer3D sourceLayer, Layer3D targetLayer)
        {
            try
            {
                // Each property is written only when it differs, so unchanged values do not go
                // through their setters.
                if (sourceLayer != null && targetLayer != null)//基本属性
                {
                    if (sourceLayer.Caption != targetLayer.Caption)
                    {
                        targetLayer.Caption = sourceLayer.Caption;
                    }
                    if (sourceLayer.IsVisible != targetLayer.IsVisible)
                    {
                        targetLayer.IsVisible = sourceLayer.IsVisible;
                    }
                    if (sourceLayer.IsSelectable != targetLayer.IsSelectable)
                    {
                        targetLayer.IsSelectable = sourceLayer.IsSelectable;
                    }
                    if (sourceLayer.IsEditable != targetLayer.IsEditable)
                    {
                        targetLayer.IsEditable = sourceLayer.IsEditable;
                    }
                    if (sourceLayer.IsShadowEnabled != targetLayer.IsShadowEnabled)
                    {
                        targetLayer.IsShadowEnabled = sourceLayer.IsShadowEnabled;
                    }
                    if (sourceLayer.MaxVisibleAltitude != targetLayer.MaxVisibleAltitude)
                    {
                        targetLayer.MaxVisibleAltitude = sourceLayer.MaxVisibleAltitude;
                    }
                    if (sourceLayer.MinVisibleAltitude != targetLayer.MinVisibleAltitude)
                    {
                        targetLayer.MinVisibleAltitude = sourceLayer.MinVisibleAltitude;
                    }
                    // The display filter is synced only for dataset layers whose AdditionalSetting
                    // type is NORMAL. The source is cast the same way as the target because both
                    // layers carry the same name and came from the same dataset.
                    bool isLayer3DSettingDisplayFilter=false;
                    if(targetLayer is Layer3DDataset){
                        isLayer3DSettingDisplayFilter=(targetLayer as Layer3DDataset).AdditionalSetting.Type==Layer3DSettingType.NORMAL;
                    }
                    if (isLayer3DSettingDisplayFilter)
                    {
                        string tempString = (targetLayer as Layer3DDataset).DisplayFilter.AttributeFilter;
                        string tempFilter = (sourceLayer as Layer3DDataset).DisplayFilter.AttributeFilter;
                        if (tempString != tempFilter)
                        {
                            (targetLayer as Layer3DDataset).DisplayFilter.AttributeFilter = tempFilter;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 进行矢量图层的属性赋值，用sourceLayer向targetLayer赋值
        /// </summary>
        private void SetLayerVectorProperty(Layer3D sourceLayer, Layer3D targetLayer)
        {
            try
            {
                // BestLOD levels 0 and 1 and PreloadRange are synced only for vector-file layers
                // whose data type is ShpDataSource.
                bool isVectorFile = targetLayer.Type == Layer3DType.VectorFile;
                bool isVectorFileShp = isVectorFile && (targetLayer as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.ShpDataSource;
                if (isVectorFileShp)
                {
                    double tempValue1=-1;
                    // TryGetValue overwrites the -1 initial values and gives 0 for a missing key.
                    // A level missing on both sides therefore compares equal and is left alone.
                    double tempValue2=-1;
                    (targetLayer as Layer3DVectorFile).BestLOD.TryGetValue(0, out tempValue1);
                    (sourceLayer as Layer3DVectorFile).BestLOD.TryGetValue(0,out tempValue2);
                    if (tempValue1 != tempValue2)
                    {
                        // The dictionary is changed and then assigned back through the BestLOD
                        // setter, so the layer receives the change through its own property.
                        Dictionary<int, double> tempDic= (targetLayer as Layer3DVectorFile).BestLOD;
                        tempDic[0] = tempValue2;
                        (targetLayer as Layer3DVectorFile).BestLOD = tempDic;
                    }

                    tempValue1=-1;
                    tempValue2=-1;
                    (targetLayer as Layer3DVectorFile).BestLOD.TryGetValue(1, out tempValue1);
                    (sourceLayer as Layer3DVectorFile).BestLOD.TryGetValue(1,out tempValue2);
                    if (tempValue1 != tempValue2)
                    {
                        Dictionary<int, double> tempDic = (targetLayer as Layer3DVectorFile).BestLOD;
                        tempDic[1] = tempValue2;
                        (targetLayer as Layer3DVectorFile).BestLOD = tempDic;
                    }

                    if ((targetLayer as Layer3DVectorFile).PreloadRange != (sourceLayer as Layer3DVectorFile).PreloadRange)
                    {
                        (targetLayer as Layer3DVectorFile).PreloadRange=(sourceLayer as Layer3DVectorFile).PreloadRange;
                    }
                }
                // Sketch mode is copied only when the target layer supports it.
                bool isSupportSketch = _RealspaceToolkit.SuportSketchMode(targetLayer);
                if (isSupportSketch)
                {
                    if (targetLayer.IsSketchMode != sourceLayer.IsSketchMode)
                    {
                        targetLayer.IsSketchMode = sourceLayer.IsSketchMode;
                    }
                }
                if (targetLayer.MinObjectVisibleDistance != sourceLayer.MinObjectVisibleDistance)
                {
                    targetLayer.MinObjectVisibleDistance = sourceLayer.MinObjectVisibleDistance;
                }
                if (targetLayer.MaxObjectVisibleDistance != sourceLayer.MaxObjectVisibleDistance)
                {
                    targetLayer.MaxObjectVisibleDistance = sourceLayer.MaxObjectVisibleDistance;
                }
                if (targetLayer.FilterPixelSize != sourceLayer.FilterPixelSize)
                {
                    targetLayer.FilterPixelSize = sourceLayer.FilterPixelSize;
                }

                /////////////////样式设置
                GeoStyle3D targetStyle = null;
                // Returns whether the layer type supports a style and hands back its current style
                // through the ref argument. The same call on the source fetches the style to
                // compare against.
                bool isStyle3DSuppoted = _RealspaceToolkit.IsLayer3DSurpportStyleButton(targetLayer, ref targetStyle);
                if (isStyle3DSuppoted)
                {
                    GeoStyle3D tempStyle = null;
                    _RealspaceToolkit.IsLayer3DSurpportStyleButton(sourceLayer, ref tempStyle);
                    if (!_RealspaceToolkit.IsStyle3DTheSame(targetStyle, tempStyle))
                    {
                        // Depending on whether the target is a dataset layer or a vector-file
                        // layer, the new style goes into that layer's vector setting.
                        Layer3DSettingVector tempVectorSetting = null;
                        if (targetLayer is Layer3DDataset)
                        {
                            tempVectorSetting = (targetLayer as Layer3DDataset).AdditionalSetting as Layer3DSettingVector;
                        }
                        else if (targetLayer is Layer3DVectorFile)
                        {
                            tempVectorSetting = (targetLayer as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector;
                        }
                        tempVectorSetting.Style = tempStyle;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 影像图层特有属性 
        /// </summary>
        private void SetLayerImageProperty(Layer3D sourceLayer, Layer3D targetLayer)
        {
            // Syncs five named image properties through the toolkit's name-based getter and
            // setter. A null value on the target means the layer has no such property, and it is
            // skipped.
            try
            {
                object tempPropertyValue=_RealspaceToolkit.GetLayerImageProperty(targetLayer, "IsTransparent");
                object sourceImagePropertyValue =_RealspaceToolkit.GetLayerImageProperty(sourceLayer, "IsTransparent");
                if (tempPropertyValue!= null && tempPropertyValue != sourceImagePropertyValue)
                {
                    _RealspaceToolkit.SetLayerImageProperty(targetLayer, "IsTransparent", sourceImagePropertyValue);
                }
                tempPropertyValue = _RealspaceToolkit.GetLayerImageProperty(targetLayer, "TransparentColor");
               sourceImagePropertyValue = _RealspaceToolkit.GetLayerImageProperty(sourceLayer, "TransparentColor");

                if (tempPropertyValue!= null && tempPropertyValue != sourceImagePropertyValue)
                {
                    _RealspaceToolkit.SetLayerImageProperty(targetLayer, "TransparentColor", sourceImagePropertyValue);
                }
                tempPropertyValue = _RealspaceToolkit.GetLayerImageProperty(targetLayer, "TransparentColorTolerance");
                sourceImagePropertyValue = _RealspaceToolkit.GetLayerImageProperty(sourceLayer, "TransparentColorTolerance");

                if (tempPropertyValue!= null && tempPropertyValue != sourceImagePropertyValue)
                {
                    _RealspaceToolkit.SetLayerImageProperty(targetLayer, "TransparentColorTolerance", sourceImagePropertyValue);
                }
                tempPropertyValue = _RealspaceToolkit.GetLayerImageProperty(targetLayer, "OpaqueRate");
                sourceImagePropertyValue =_RealspaceToolkit.GetLayerImageProperty(sourceLayer, "OpaqueRate");

                if (tempPropertyValue!= null && tempPropertyValue != sourceImagePropertyValue)
                {
                    _RealspaceToolkit.SetLayerImageProperty(targetLayer, "OpaqueRate", sourceImagePropertyValue);
                }
                tempPropertyValue = _RealspaceToolkit.GetLayerImageProperty(targetLayer, "RenderingWithMultiResolution");
                sourceImagePropertyValue = _RealspaceToolkit.GetLayerImageProperty(sourceLayer, "RenderingWithMultiResolution");

                if (tempPropertyValue!= null && tempPropertyValue != sourceImagePropertyValue)
                {
                    _RealspaceToolkit.SetLayerImageProperty(targetLayer, "RenderingWithMultiResolution", sourceImagePropertyValue);
                }
                // For image layers built on grid datasets, the colour table and the grid value
                // table are copied together when either one differs. UpdateData is then called so
                // the layer draws with the new tables.
                bool isAppearanceChanged = targetLayer.Type == Layer3DType.DATASETIMAGE && (targetLayer as Layer3DDataset).Dataset.Type == DatasetType.Grid;
                if (isAppearanceChanged)
                {
                    Layer3DSettingGrid tempSettingGrid = (targetLayer as Layer3DDataset).AdditionalSetting as Layer3DSettingGrid;
                    Layer3DSettingGrid sourceSettingGrid = (sourceLayer as Layer3DDataset).AdditionalSetting as Layer3DSettingGrid;
                    if (tempSettingGrid.ColorTable != sourceSettingGrid.ColorTable || tempSettingGrid.GridValueTable != sourceSettingGrid.GridValueTable)
                    {
                        tempSettingGrid.ColorTable = sourceSettingGrid.ColorTable;
                        tempSettingGrid.GridValueTable = sourceSettingGrid.GridValueTable;
                        (targetLayer as Layer3DDataset).UpdateData();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 公有方法供贴图或者模型管理等外接设置图层属性界面使用

        /// <summary>
        /// Sets the Apply button's Enabled state from IsChanged. It is public so that property
        /// panels outside this form can call it after they change something.
        /// </summary>
        public void SetApplyButtonEnable()
        {
            try
            {
                this.m_buttonApply.Enabled = IsChanged;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        #endregion

        /// <summary>
        /// Adds one dataset to the given scene as a layer. Vector datasets get a
        /// Layer3DSettingVector: CAD datasets use a default GeoStyle3D, and other vector datasets
        /// use the host form's NewLayerStyle, with true passed for region datasets. Non-vector
        /// datasets are added with a null setting. On failure the error is logged and null is
        /// returned, and callers check for that.
        /// </summary>
        internal Layer3DDataset AddDatasettoScene(Scene scene, Dataset dataset)
        {
            Layer3DDataset layer3DDataset = null;
            try
            {
                if (dataset is DatasetVector)
                {
                    Layer3DSettingVector layerSetting = new Layer3DSettingVector();
                    if (dataset.Type == DatasetType.CAD)
                    {
                        layerSetting.Style = new GeoStyle3D();
                    }
                    else
                    {
                        // If the host form is not a FormScene, the cast gives null and this call
                        // throws. The exception is caught below and null is returned.
                        layerSetting.Style = (this.m_formScene as FormScene).NewLayerStyle(dataset.Type == DatasetType.Region);
                    }
                    layer3DDataset = scene.Layers.Add(dataset, layerSetting, false);
                }
                else
                {
                    layer3DDataset = scene.Layers.Add(dataset, (Layer3DSetting)null, false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return layer3DDataset;
        }

        /// <summary>
        /// Container for components that need disposing. The toolstrip is created inside it, and
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMoveDown;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMoveFirst;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMoveLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectPre;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private UIToolStrip m_toolStripLayer;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        /// <summary>
        /// The layer list. It is a double-buffered ListView subclass because rows are recoloured
        /// and drop lines redrawn often.
        /// </summary>
        private MyListView m_listViewLayers;
        private UIButton m_buttonCancle;
        private UIButton m_buttonOK;
        /// <summary>
        /// Apply starts disabled and is enabled only through IsChanged or SetApplyButtonEnable.
        /// </summary>
        private UIButton m_buttonApply;
        private System.Windows.Forms.ColumnHeader m_columnLayerName;
        private System.Windows.Forms.Panel m_panel1;
        /// <summary>
        /// Holds at most one property panel at a time, docked to fill, which
        /// FillPropertyControlByLayers swaps when the layer type changes.
        /// </summary>
        private UIPanel m_panelContainer;

        /// <summary>
        /// Releases only the designer's component container. The cloned scene and the cached
        /// property panels are released in the FormClosing handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the toolbar, list, panels and buttons, and hooks the list's drag,
        /// key and mouse events and the form's Load event. OK and Cancel are also the accept and
        /// cancel buttons. The texts set here are replaced by InitializeResources, which the
        /// constructor calls next.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormLayer3DsManager));
            this.m_toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMoveFirst = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMoveLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectPre = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripLayer = new UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_columnLayerName = new System.Windows.Forms.ColumnHeader();
            this.m_listViewLayers = new MyListView();
            this.m_buttonCancle = new UIButton();
            this.m_buttonOK = new UIButton();
            this.m_buttonApply = new UIButton();
            this.m_panel1 = new System.Windows.Forms.Panel();
            this.m_panelContainer = new UIPanel();
            this.m_toolStripLayer.SuspendLayout();
            this.m_panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStripButtonMoveUp
            // 
            this.m_toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonMoveUp.Image")));
            this.m_toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveUp.Name = "m_toolStripButtonMoveUp";
            this.m_toolStripButtonMoveUp.Size = new System.Drawing.Size(28, 31);
            this.m_toolStripButtonMoveUp.Text = "上移";
            this.m_toolStripButtonMoveUp.Click += new System.EventHandler(this.m_toolStripButtonMoveUp_Click);
            // 
            // m_toolStripButtonMoveDown
            // 
            this.m_toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonMoveDown.Image")));
            this.m_toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveDown.Name = "m_toolStripButtonMoveDown";
            this.m_toolStripButtonMoveDown.Size = new System.Drawing.Size(28, 31);
            this.m_toolStripButtonMoveDown.Text = "下移";
            this.m_toolStripButtonMoveDown.Click += new System.EventHandler(this.m_toolStripButtonMoveDown_Click);
            // 
            // m_toolStripButtonMoveFirst
            // 
            this.m_toolStripButtonMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonMoveFirst.Image")));
            this.m_toolStripButtonMoveFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveFirst.Name = "m_toolStripButtonMoveFirst";
            this.m_toolStripButtonMoveFirst.Size = new System.Drawing.Size(28, 31);
            this.m_toolStripButtonMoveFirst.Text = "置顶";
            this.m_toolStripButtonMoveFirst.Click += new System.EventHandler(this.m_toolStripButtonMoveFirst_Click);
            // 
            // m_toolStripButtonMoveLast
            // 
            this.m_toolStripButtonMoveLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveLast.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonMoveLast.Image")));
            this.m_toolStripButtonMoveLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveLast.Name = "m_toolStripButtonMoveLast";
            this.m_toolStripButtonMoveLast.Size = new System.Drawing.Size(28, 31);
            this.m_toolStripButtonMoveLast.Text = "置底";
            this.m_toolStripButtonMoveLast.Click += new System.EventHandler(this.m_toolStripButtonMoveLast_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // m_toolStripButtonSelectPre
            // 
            this.m_toolStripButtonSelectPre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectPre.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectPre.Image")));
            this.m_toolStripButtonSelectPre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectPre.Name = "m_toolStripButtonSelectPre";
            this.m_toolStripButtonSelectPre.Size = new System.Drawing.Size(28, 31);
            this.m_toolStripButtonSelectPre.Text = "反选";
            this.m_toolStripButtonSelectPre.Click += new System.EventHandler(this.m_toolStripButtonSelectPre_Click);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 31);
            this.m_toolStripButtonSelectAll.Text = "全选";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripLayer
            // 
            this.m_toolStripLayer.AutoSize = false;
            this.m_toolStripLayer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripLayer.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectPre,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator2,
            this.m_toolStripButtonMoveFirst,
            this.m_toolStripButtonMoveUp,
            this.m_toolStripButtonMoveDown,
            this.m_toolStripButtonMoveLast});
            this.m_toolStripLayer.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripLayer.Name = "m_toolStripLayer";
            this.m_toolStripLayer.Size = new System.Drawing.Size(694, 34);
            this.m_toolStripLayer.TabIndex = 1;
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 31);
            this.m_toolStripButtonAdd.Text = "添加";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 31);
            this.m_toolStripButtonRemove.Text = "移除";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // m_columnLayerName
            // 
            this.m_columnLayerName.Text = "LayerName";
            this.m_columnLayerName.Width = 157;
            // 
            // m_listViewLayers
            // 
            this.m_listViewLayers.AllowDrop = true;
            this.m_listViewLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnLayerName});
            this.m_listViewLayers.FullRowSelect = true;
            this.m_listViewLayers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_listViewLayers.Location = new System.Drawing.Point(4, 34);
            this.m_listViewLayers.Name = "m_listViewLayers";
            this.m_listViewLayers.ShowItemToolTips = true;
            this.m_listViewLayers.Size = new System.Drawing.Size(170, 333);
            this.m_listViewLayers.TabIndex = 0;
            this.m_listViewLayers.UseCompatibleStateImageBehavior = false;
            this.m_listViewLayers.View = System.Windows.Forms.View.Details;
            this.m_listViewLayers.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_listViewLayers_ItemDrag);
            this.m_listViewLayers.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_listViewLayers_DragDrop);
            this.m_listViewLayers.DragOver += new System.Windows.Forms.DragEventHandler(this.m_listViewLayers_DragOver);
            this.m_listViewLayers.DragLeave += new System.EventHandler(this.m_listViewLayers_DragLeave);
            this.m_listViewLayers.DoubleClick += new System.EventHandler(this.m_listViewLayers_DoubleClick);
            this.m_listViewLayers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listViewLayers_KeyDown);
            this.m_listViewLayers.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_listViewLayers_KeyUp);
            this.m_listViewLayers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_listViewLayers_MouseDown);
            this.m_listViewLayers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_listViewLayers_MouseUp);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(611, 377);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 5;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(529, 377);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Enabled = false;
            this.m_buttonApply.Location = new System.Drawing.Point(448, 377);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 3;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_panel1
            // 
            this.m_panel1.Controls.Add(this.m_toolStripLayer);
            this.m_panel1.Location = new System.Drawing.Point(0, 0);
            this.m_panel1.Name = "m_panel1";
            this.m_panel1.Size = new System.Drawing.Size(694, 34);
            this.m_panel1.TabIndex = 8;
            // 
            // m_panelContainer
            // 
            this.m_panelContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_panelContainer.Location = new System.Drawing.Point(180, 37);
            this.m_panelContainer.Name = "m_panelContainer";
            this.m_panelContainer.Size = new System.Drawing.Size(514, 330);
            this.m_panelContainer.TabIndex = 9;
            // 
            // _FormLayer3DsManager
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(698, 412);
            this.Controls.Add(this.m_panelContainer);
            this.Controls.Add(this.m_panel1);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_listViewLayers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLayer3DsManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LayersManager";
            this.Load += new System.EventHandler(this._FormLayersManager_Load);
            this.m_toolStripLayer.ResumeLayout(false);
            this.m_toolStripLayer.PerformLayout();
            this.m_panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A ListView with DoubleBuffered switched on. That property is protected, which is why a
        /// subclass is needed to set it. It cuts flicker while rows are recoloured, moved and
        /// marked during drags.
        /// </summary>
        private class MyListView : ListView
        {
            public MyListView()
            {
                this.DoubleBuffered = true;
            }
        }
    }

}
