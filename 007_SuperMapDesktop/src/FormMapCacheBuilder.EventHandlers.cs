/*
 * Handles the map cache wizard's UI events and copies what the user edits in its controls into the
 * shared m_params settings object. Many handlers write to m_params only when it exists,
 * m_inChangeParamerterPanel is clear and the edited control has focus, so values that code puts
 * into a control do not flow back into the settings. Many handlers then call CheckOKEnabled,
 * CheckButtonEnabled or SetControlsEnable to refresh which controls are usable. The draw-region
 * and select-map buttons save each map's action state in m_beforeStore, switch the maps to an
 * interactive action, rewire the map event handlers and hide the wizard. The cache version and
 * tile type choices set off further changes: the version changes the tile format list, the
 * fill-margin option and the storage choices, and the tile type resets the index extent.
 * Exceptions are written to the application output or silently swallowed, so no handler lets an
 * error escape to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 切图向导窗口类
    /// </summary>
    public partial class FormMapCacheBuilder : UIForm
    {
        #region 事件处理

        /// <summary>
        /// 重新索引按钮点击事件
        /// </summary>
        private void m_buttonIndexCurrentWindow_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected-layer filter is disabled whenever a new index source is chosen,
                // even when no map window is active and nothing else changes.
                m_checkBoxFilterSelectedLyr.Enabled = false;
                // Only an active map window gives an extent; with any other active form, or no
                // settings object, the click changes nothing but the checkbox.
                if (m_params != null && Application.ActiveApplication.MainForm.FormManager.ActiveForm is IFormMap)
                {
                    IFormMap ifmap = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormMap;
                    Rectangle2D rec = ifmap.MapControl.Map.ViewBounds;
                    // In V50 the stored IndexBounds is left alone and only the four index boxes
                    // show the view extent; other versions store the view bounds as well.
                    if (m_params.Version != MapCacheVersion.V50)
                    {
                        m_params.IndexBounds = rec;
                    }
                    SetIndexTopBottomLeftRight(rec);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 通过拉框重新索引
        /// </summary>
        private void m_buttonIndexDrawRegion_Click(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxFilterSelectedLyr.Enabled = false;
                // A fresh dictionary replaces any earlier snapshot. It records each map's Action
                // and TrackMode before they are overridden below, keyed by the map form.
                m_beforeStore = new Dictionary<IFormMap, MapsStateStore>();
                // Marks that the region about to be tracked is meant for the index extent. The
                // shared map handlers can read this to tell it apart from other uses of drawing.
                m_typeDrawRegion = TypeDrawRegion.Index;
                foreach (IFormMap map in m_mapForms)
                {
                    this.m_beforeStore[map] = new MapsStateStore(map.MapControl.Action, map.MapControl.TrackMode);

                    // Each handler is removed before it is added. In C#, removing a delegate that
                    // was never subscribed does nothing, so pressing the button again never leaves
                    // a map with two copies of the same handler.
                    map.MapControl.ActionChanged -= new ActionChangedEventHandler(this.MapControl_ActionChanged);
                    map.MapControl.Tracked -= new TrackedEventHandler(this.MapControl_Tracked);
                    map.MapControl.MouseDown -= new MouseEventHandler(this.MapControl_MouseDown);
                    map.MapControl.KeyDown -= new KeyEventHandler(this.MapControl_KeyDown);
                    (map as Form).Closing -= new System.ComponentModel.CancelEventHandler(this.FormMapCacheBuilder_Closing);

                    // Track mode together with CreatePolygon lets the user draw a polygon that
                    // raises Tracked without adding a geometry to a layer. MapControl_Tracked then
                    // receives the shape.
                    map.MapControl.TrackMode = TrackMode.Track;
                    map.MapControl.Action = SuperMap.UI.Action.CreatePolygon;
                    
                    map.MapControl.ActionChanged += new ActionChangedEventHandler(this.MapControl_ActionChanged);
                    map.MapControl.Tracked += new TrackedEventHandler(this.MapControl_Tracked);
                    map.MapControl.KeyDown += new KeyEventHandler(this.MapControl_KeyDown);
                    map.MapControl.MouseDown += new MouseEventHandler(this.MapControl_MouseDown);
                    (map as Form).Closing += new System.ComponentModel.CancelEventHandler(this.FormMapCacheBuilder_Closing);
                }
                // The wizard hides so the map windows can be used for drawing. The handlers wired
                // above take over from here.
                this.Hide();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 通过选择地图重新索引
        /// </summary>
        private void m_buttonIndexSelectObject_Click(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxFilterSelectedLyr.Enabled = false;
                // Unlike the draw-region button, this path requires a settings object and does
                // nothing without one, not even hiding the wizard.
                if (m_params != null)
                {
                    m_beforeStore = new Dictionary<IFormMap, MapsStateStore>();
                    m_typeDrawRegion = TypeDrawRegion.Index;
                    foreach (IFormMap map in m_mapForms)
                    {
                        // TrackMode is saved with the Action even though only the Action is
                        // changed below.
                        this.m_beforeStore[map] = new MapsStateStore(map.MapControl.Action, map.MapControl.TrackMode);

                        map.MapControl.ActionChanged -= new ActionChangedEventHandler(this.MapControl_ActionChanged);
                        map.MapControl.GeometrySelected -= new GeometrySelectedEventHandler(this.MapControl_GeometrySelected);
                        map.MapControl.MouseDown -= new MouseEventHandler(this.MapControl_MouseDown);
                        map.MapControl.KeyDown -= new KeyEventHandler(this.MapControl_KeyDown);
                        (map as Form).Closing -= new System.ComponentModel.CancelEventHandler(this.FormMapCacheBuilder_Closing);

                        // SelectMap lets the user click existing objects. GeometrySelected
                        // replaces Tracked as the event this wizard listens to.
                        map.MapControl.Action = SuperMap.UI.Action.SelectMap;
                        map.MapControl.ActionChanged += new ActionChangedEventHandler(this.MapControl_ActionChanged);
                        map.MapControl.GeometrySelected += new GeometrySelectedEventHandler(this.MapControl_GeometrySelected);
                        map.MapControl.MouseDown += new MouseEventHandler(this.MapControl_MouseDown);
                        map.MapControl.KeyDown += new KeyEventHandler(this.MapControl_KeyDown);
                        (map as Form).Closing += new System.ComponentModel.CancelEventHandler(this.FormMapCacheBuilder_Closing);
                    }
                    // The wizard is hidden only after every map has been rewired.
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除行事件
        /// </summary>
        private void m_dataGridViewScalesInfo_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                // Renumbers the remaining rows first, then rebuilds the output scale captions from
                // the table as it now stands. Any failure is ignored.
                this.UpdateRowsNumber();
                GetOutputScaleCaptions();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 正在删除行事件
        /// </summary>
        private void m_dataGridViewScalesInfo_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                // The last row whose number cell shows "*" is the grid's placeholder row, and
                // deleting it is refused. A null cell value makes ToString throw; the empty catch
                // swallows that and the deletion goes ahead.
                if (e.Row.Cells[m_ColumnNumber.Index].Value.ToString().Equals("*") && e.Row.Index == m_dataGridViewScalesInfo.Rows.Count - 1)
                {
                    e.Cancel = true;
                    if (m_dataGridViewScalesInfo.RowCount >= 2)//定位子最后一条数据
                    {
                        // When another row exists, the selection and the current cell move to the
                        // row above, so the next Delete acts on real data instead of the
                        // placeholder.
                        e.Row.Selected = false;
                        m_dataGridViewScalesInfo.Rows[e.Row.Index - 1].Selected = true;
                        m_dataGridViewScalesInfo.CurrentCell = m_dataGridViewScalesInfo.Rows[e.Row.Index - 1].Cells[0];

                    }
                }

            }
            catch
            { }

        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                // The map events are released before the geometry and settings are disposed. All
                // steps share one try block, so an exception at any step stops the ones after it.
                this.UnRegister();
                if(m_geometry!=null)
                {
                    m_geometry.Dispose();
                }
                // m_params is disposed without a null check, unlike m_geometry above; a null value
                // here throws and is logged.
                m_params.Dispose();
                base.OnClosed(e);
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否填充到裁剪边界checkbox值发生改变
        /// </summary>
        private void m_checkBoxFillMargin_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The Focused test keeps a value set from code, for example while the panel is
                // being filled from m_params, from being written back as if the user had made it.
                if (m_params != null && !m_inChangeParamerterPanel && this.m_checkBoxFillMargin.Focused)
                {
                    m_params.IsFillMargin = m_checkBoxFillMargin.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        private void m_buttonPassword_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens with the current password. Only OK copies the entered value
                // into both Password and Confirm, so the two always match after this path. Cancel
                // leaves both unchanged.
                FormPassword form = new FormPassword();
                form.Password = m_params.Password;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    m_params.Password = form.Password;
                    m_params.Confirm = form.Password;
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 服务器TextBox改变事件
        /// </summary>
        private void m_textBoxServer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The server, database, user and password boxes each write their field of
                // ConnectionInfo under the same user-edit guard.
                if (m_params != null && !m_inChangeParamerterPanel && m_textBoxServer.Focused)
                {
                    m_params.ConnectionInfo.Server = m_textBoxServer.Text;
                }
                // The OK button state is checked again on every text change, including changes
                // made from code that the guard above ignored.
                CheckOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据库TextBox改变事件
        /// </summary>
        private void m_textBoxDatabase_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null && !m_inChangeParamerterPanel && m_textBoxDatabase.Focused)
                {
                    m_params.ConnectionInfo.Database = m_textBoxDatabase.Text;
                }
                CheckOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 用户名TextBox改变事件
        /// </summary>
        private void m_textBoxUser_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null && !m_inChangeParamerterPanel && m_textBoxUser.Focused)
                {
                    m_params.ConnectionInfo.User = m_textBoxUser.Text;
                }
                CheckOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 密码TextBox改变事件
        /// </summary>
        private void m_textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null && !m_inChangeParamerterPanel && m_textBoxPassword.Focused)
                {
                    m_params.ConnectionInfo.Password = m_textBoxPassword.Text;
                }
                CheckOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 返回当前文件名后缀
        /// </summary>
        private static string GetFex(string fileName)
        {
            // Returns the text after the last dot. For "a.b.png" that gives "png". With no dot,
            // LastIndexOf gives -1, the start becomes 0 and the whole name is returned. A null
            // name throws.
            return fileName.Substring(fileName.LastIndexOf('.') + 1);
        }

        /// <summary>
        /// 表头点击事件 比例尺排序
        /// </summary>
        private void m_dataGridViewScalesInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the scale column header sorts. Each click flips the direction before sorting,
            // so if m_isAscendScale starts true, the first click sorts descending.
            if (e.ColumnIndex == m_ColumnScale.Index)
            {
                if (m_isAscendScale)
                {
                    m_isAscendScale = false;
                }
                else
                {
                    m_isAscendScale = true;
                }
                ScaleSort(m_isAscendScale);
            }

        }
        /// <summary>
        /// 缓存版本发生改变
        /// </summary>
        private void m_comboBoxCacheVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null && !m_inChangeParamerterPanel)
                {
                    // The version enum value comes from the selected item's Data; a null selection
                    // throws and the message is logged.
                    m_params.Version = (MapCacheVersion)((m_comboBoxCacheVersion.SelectedItem as ComboBoxItem).Data);
                    //切换不同版本，切图比例尺默认值不同
                    SetOutputScaleCaptions();
                    // V50 adds the BSON and KBGM tile formats. The scan stops at the first of the
                    // two it finds, and finding either one is taken to mean both are already
                    // listed, so switching to V50 twice does not add them twice.
                    if (m_params.Version == MapCacheVersion.V50)
                    {
                        bool isIgnoreEmptyTile = false;
                        foreach (object obj in m_comboBoxTileFormat.Items)
                        {
                            TileFormat tileFormat = (TileFormat)((obj as ComboBoxItem).Data);
                            if (tileFormat == ProcessingPublic.TileFormatBSON || tileFormat == ProcessingPublic.TileFormatKBGM)
                            {
                                isIgnoreEmptyTile = true;
                                break;
                            }

                        }
                        if (isIgnoreEmptyTile == false)
                        {
                            ComboBoxItem itemBSON = new ComboBoxItem(ProcessingPublic.TileFormatBSON, GetStringByTileFormat(ProcessingPublic.TileFormatBSON));
                            m_comboBoxTileFormat.Items.Add(itemBSON);
                            ComboBoxItem itemKBGM = new ComboBoxItem(ProcessingPublic.TileFormatKBGM, GetStringByTileFormat(ProcessingPublic.TileFormatKBGM));
                            m_comboBoxTileFormat.Items.Add(itemKBGM);
                        }
                    }
                    else
                    {
                        // The loop runs backwards because RemoveAt shifts every later item down by
                        // one. Counting upward would skip the item right after each removed one.
                        for (int i = m_comboBoxTileFormat.Items.Count - 1; i >= 0; i--)
                        {
                            TileFormat tileFormat = (TileFormat)((m_comboBoxTileFormat.Items[i] as ComboBoxItem).Data);
                            if (tileFormat == ProcessingPublic.TileFormatBSON || tileFormat == ProcessingPublic.TileFormatKBGM)
                            {
                                m_comboBoxTileFormat.Items.RemoveAt(i);
                                // The selection is set to index 2 each time one of the two formats
                                // is removed, so another format is chosen whenever a removed one
                                // had been selected.
                                m_comboBoxTileFormat.SelectedIndex = 2;
                            }

                        }
                    }
                    this.MapTileTypeEnabled();
                    // Versions before V40 cannot change fill-margin: the box is disabled and
                    // forced on. From V40 on, the user may change it.
                    if (m_params.Version >= MapCacheVersion.V40)
                    {
                        this.m_checkBoxFillMargin.Enabled = true;
                    }
                    else
                    {
                        this.m_checkBoxFillMargin.Enabled = false;
                        // Setting Checked here fires the fill-margin handler, but that handler
                        // writes to m_params only when the box has focus, so m_params.IsFillMargin
                        // is not changed by this line.
                        this.m_checkBoxFillMargin.Checked = true;
                    }
                    string strCacheVersion = m_comboBoxCacheVersion.SelectedItem.ToString();
                    // The first two characters of the item's display text are parsed as a number.
                    // Text that does not start with digits throws a FormatException, which is
                    // logged, and SetControlsEnable is skipped.
                    if (Convert.ToDouble(strCacheVersion.Substring(0, 2)) < 4)
                    {
                        // Below 4, storage is forced to the item at index 1 and locked. This block
                        // also sets the fill-margin box's Enabled again, overriding what the V40
                        // test above decided.
                        m_comboBoxStorageType.SelectedIndex = 1;
                        m_comboBoxStorageType.Enabled = false;
                        m_checkBoxFillMargin.Enabled = false;
                    }
                    else
                    {
                        m_comboBoxStorageType.Enabled = true;
                        // From 4 on, the storage combo is unlocked and shows the stored type: File
                        // selects index 1 and KReg index 0. Any other type leaves the current
                        // selection.
                        if (m_params.StorageType == StorageType.File)
                        {
                            m_comboBoxStorageType.SelectedIndex = 1;
                        }
                        else if (m_params.StorageType == StorageType.KReg)
                        {
                            m_comboBoxStorageType.SelectedIndex = 0;
                        }
                        m_checkBoxFillMargin.Enabled = true;
                    }
                }
                // Runs even when the guard above skipped the update, so control states are
                // refreshed on every selection change.
                this.SetControlsEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 切图方式改变
        /// </summary>
        private void m_comboBoxTileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a change the user makes in the combo counts; a selection set from code is
                // ignored, apart from the button check below.
                if (this.m_comboBoxTileType.Focused)
                {
                    MapTileType mapCacheType = (MapTileType)((m_comboBoxTileType.SelectedItem as ComboBoxItem).Data);
                    if (m_params.TileType != mapCacheType)
                    {
                        m_params.TileType = mapCacheType;
                        // With no tile type, the index boxes are set to a fixed extent of -180 to
                        // 180 across and -90 to 90 up.
                        if (m_params.TileType == MapTileType.None)
                        {
                            m_textBoxIndexLeft.Value = -180;
                            m_textBoxIndexRight.Value = 180;
                            m_textBoxIndexBottom.Value = -90;
                            m_textBoxIndexTop.Value = 90;
                        }
                        else if (m_params.Version == MapCacheVersion.V50)
                        {
                            //切图方式为定制时，不修改m_textBoxIndexLeft等控件的值
                            if (m_params.TileType == MapTileType.MultipleMap)
                            {
                                m_textBoxIndexLeft.Value = m_params.IndexBounds.Left;
                                m_textBoxIndexRight.Value = m_params.IndexBounds.Right;
                                m_textBoxIndexBottom.Value = m_params.IndexBounds.Bottom;
                                m_textBoxIndexTop.Value = m_params.IndexBounds.Top;
                            }

                        }
                        else
                        {
                            // Versions other than V50 always show the stored index bounds.
                            m_textBoxIndexLeft.Value = m_params.IndexBounds.Left;
                            m_textBoxIndexRight.Value = m_params.IndexBounds.Right;
                            m_textBoxIndexBottom.Value = m_params.IndexBounds.Bottom;
                            m_textBoxIndexTop.Value = m_params.IndexBounds.Top;
                        }
                        this.SetOutputScaleCaptions();
                        // The boxes are read back into IndexBounds (left, bottom, right, top). For
                        // None this stores the fixed extent. For V50 with a type other than
                        // MultipleMap, it stores whatever the boxes already showed.
                        m_params.IndexBounds = new Rectangle2D(m_textBoxIndexLeft.Value, m_textBoxIndexBottom.Value, m_textBoxIndexRight.Value, m_textBoxIndexTop.Value);
                    }
                }
                // Runs on every selection change, focused or not.
                CheckButtonEnabled();

            }
            catch
            { 
            }
        }

        /// <summary>
        /// 是否在原基础之上更新点击事件
        /// </summary>
        private void m_uiCheckBoxIsUpdate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Update and keep-on are mutually exclusive. Each box clears the other only when
                // it becomes checked, so the other handler, seeing its own box unchecked, leaves
                // this one alone.
                if (this.m_uiCheckBoxIsUpdate.Checked) this.m_checkBoxKeepOn.Checked = false;
                // Control enabling is refreshed before any settings are loaded, so it reflects the
                // checkbox states and not the loaded values.
                this.SetControlsEnable();
                if (this.m_uiCheckBoxIsUpdate.Checked)
                {
                    // Settings are reloaded from the existing cache's configuration file.
                    // Fill-margin is then forced on, and the output folder becomes the directory
                    // two levels above that file. For example, "out\cache\tiles.cfg" becomes
                    // "out".
                    m_params.FromConfigFile(m_configFilePath);
                    m_params.IsFillMargin = true;
                    m_params.OutputFolder = Path.GetDirectoryName(Path.GetDirectoryName(m_configFilePath));
                }
                this.ChangeParamerterPanel();//不要添加判断条件
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// 是否继续中断的切图事件
        /// </summary>
        private void m_checkBoxKeepOn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxKeepOn.Checked) this.m_uiCheckBoxIsUpdate.Checked = false;
                this.SetControlsEnable();
                // Mirrors the update checkbox: loading, forced fill-margin and output folder work
                // the same way for resuming an interrupted run.
                if (this.m_checkBoxKeepOn.Checked)
                {
                    m_params.FromConfigFile(m_configFilePath);
                    m_params.IsFillMargin = true;
                    m_params.OutputFolder = Path.GetDirectoryName(Path.GetDirectoryName(m_configFilePath));
                }
                this.ChangeParamerterPanel();//不要添加判断条件
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 裁剪范围上边框发生改变
        /// </summary>
        private void m_textBoxClipTop_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The clip boxes change m_params.Bounds one edge at a time, and only if the
                // rectangle stays the right way round: the top must stay above the bottom. A value
                // that breaks this is ignored without any message, and the box keeps the user's
                // text.
                if (m_params != null && !m_inChangeParamerterPanel && this.m_textBoxClipTop.Focused)
                {
                    double value = 0;
                    try
                    {
                        value = m_textBoxClipTop.Value;
                        // Example: with Bounds left 0, bottom 10, right 100, top 50, typing 5 is
                        // ignored because 5 is not above 10. Typing 60 stores (0, 10, 100, 60).
                        if (value > m_params.Bounds.Bottom)
                        {
                            Rectangle2D bounds = m_params.Bounds;
                            Rectangle2D newBounds = new Rectangle2D(bounds.Left, bounds.Bottom, bounds.Right, value);
                            m_params.Bounds = newBounds;
                            // Any clip region is dropped whenever the rectangle is edited here.
                            m_params.ClipRegion = null;
                        }

                    }
                    catch
                    {
                        // Reached when Value cannot be read from the text. The box is reset, then
                        // shows the stored top edge again.
                        this.m_textBoxClipTop.Text = "0.0";
                        if (m_params != null)
                        {
                            Rectangle2D bounds = m_params.Bounds;
                            m_textBoxClipTop.Value = bounds.Top;
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 裁剪范围下边框发生改变
        /// </summary>
        private void m_textBoxClipBottom_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null && !m_inChangeParamerterPanel && this.m_textBoxClipBottom.Focused)
                {
                    double value = 0;
                    try
                    {
                        value = m_textBoxClipBottom.Value;
                        // The bottom is accepted only while it stays below the current top.
                        if (value < m_params.Bounds.Top)
                        {
                            Rectangle2D bounds = m_params.Bounds;
                            Rectangle2D newBounds = new Rectangle2D(bounds.Left, value, bounds.Right, bounds.Top);
                            m_params.Bounds = newBounds;
                            m_params.ClipRegion = null;
                        }

                    }
                    catch
                    {
                        this.m_textBoxClipBottom.Text = "0.0";
                        if (m_params != null)
                        {
                            Rectangle2D bounds = m_params.Bounds;
                            m_textBoxClipBottom.Value = bounds.Bottom;
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 裁剪范围左边框发生改变
        /// </summary>
        private void m_textBoxClipLeft_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxClipLeft.Focused && m_params != null&& !m_inChangeParamerterPanel)
                {
                    double value = 0;
                    try
                    {
                        value = m_textBoxClipLeft.Value;
                        // The left edge is accepted only while it stays left of the current right
                        // edge.
                        if (value < m_params.Bounds.Right)
                        {
                            Rectangle2D bounds = m_params.Bounds;
                            Rectangle2D newBounds = new Rectangle2D(value, bounds.Bottom, bounds.Right, bounds.Top);
                            m_params.Bounds = newBounds;
                            m_params.ClipRegion = null;
                        }

                    }
                    catch
                    {
                        this.m_textBoxClipLeft.Text = "0.0";
                        if (m_params != null)
                        {
                            Rectangle2D bounds = m_params.Bounds;
                            m_textBoxClipLeft.Value = bounds.Left;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 裁剪范围右边框发生改变
        /// </summary>
        private void m_textBoxClipRight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxClipRight.Focused && m_params != null && !m_inChangeParamerterPanel)
                {
                    double value = 0;
                    try
                    {
                        value = m_textBoxClipRight.Value;
                        // The right edge is accepted only while it stays right of the current left
                        // edge.
                        if (value > m_params.Bounds.Left)
                        {
                            Rectangle2D bounds = m_params.Bounds;
                            Rectangle2D newBounds = new Rectangle2D(bounds.Left, bounds.Bottom, value, bounds.Top);
                            m_params.Bounds = newBounds;
                            m_params.ClipRegion = null;
                        }

                    }
                    catch
                    {
                        this.m_textBoxClipRight.Text = "0.0";
                        if (m_params != null)
                        {
                            Rectangle2D bounds = m_params.Bounds;
                            m_textBoxClipRight.Value = bounds.Right;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 上边框值发生改变
        /// </summary>
        private void m_textBoxIndexTop_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the clip boxes, but for IndexBounds. In V50 the edit applies
                // only when the tile type is MultipleMap; otherwise the text changes and
                // IndexBounds does not.
                if (this.m_textBoxIndexTop.Focused && m_params != null && !m_inChangeParamerterPanel && m_textBoxIndexTop.Focused)
                {
                    double value = 0;
                    try
                    {
                        if (m_params.Version == MapCacheVersion.V50)
                        {
                            if (m_params.TileType == MapTileType.MultipleMap)
                            {
                                value = m_textBoxIndexTop.Value;
                                // The new top must exceed the stored bottom, or the edit is
                                // ignored.
                                if (value > m_params.IndexBounds.Bottom)
                                {
                                    Rectangle2D bounds = m_params.IndexBounds;
                                    Rectangle2D newBounds = new Rectangle2D(bounds.Left, bounds.Bottom, bounds.Right, value);
                                    m_params.IndexBounds = newBounds;
                                }
                            }
                        }
                        else
                        {
                            value = m_textBoxIndexTop.Value;
                            if (value > m_params.IndexBounds.Bottom)
                            {
                                Rectangle2D bounds = m_params.IndexBounds;
                                Rectangle2D newBounds = new Rectangle2D(bounds.Left, bounds.Bottom, bounds.Right, value);
                                m_params.IndexBounds = newBounds;
                            }
                        }
                    }
                    catch
                    {
                        // On text that cannot be read, the box is reset and then shows the stored
                        // top again; in V50 this happens only for MultipleMap.
                        this.m_textBoxIndexTop.Text = "0.0";
                        if (m_params != null)
                        {
                            if (m_params.Version == MapCacheVersion.V50)
                            {
                                if (m_params.TileType == MapTileType.MultipleMap)
                                {
                                    Rectangle2D bounds = m_params.IndexBounds;
                                    m_textBoxIndexTop.Value = bounds.Top;
                                }
                            }
                            else
                            {
                                Rectangle2D bounds = m_params.IndexBounds;
                                m_textBoxIndexTop.Value = bounds.Top;
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 下边框值发生改变
        /// </summary>
        private void m_textBoxIndexBottom_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxIndexBottom.Focused && m_params != null && !m_inChangeParamerterPanel && m_textBoxIndexBottom.Focused)
                {
                    double value = 0;
                    try
                    {
                        if (m_params.Version == MapCacheVersion.V50)
                        {
                            if (m_params.TileType == MapTileType.MultipleMap)
                            {
                                value = m_textBoxIndexBottom.Value;
                                // The new bottom must stay below the stored top.
                                if (value < m_params.IndexBounds.Top)
                                {
                                    Rectangle2D bounds = m_params.IndexBounds;
                                    Rectangle2D newBounds = new Rectangle2D(bounds.Left, value, bounds.Right, bounds.Top);
                                    m_params.IndexBounds = newBounds;
                                }
                            }
                        }
                        else
                        {
                            value = m_textBoxIndexBottom.Value;
                            if (value < m_params.IndexBounds.Top)
                            {
                                Rectangle2D bounds = m_params.IndexBounds;
                                Rectangle2D newBounds = new Rectangle2D(bounds.Left, value, bounds.Right, bounds.Top);
                                m_params.IndexBounds = newBounds;
                            }
                        }
                    }
                    catch
                    {
                        this.m_textBoxIndexBottom.Text = "0.0";
                        if (m_params != null)
                        {
                            if (m_params.Version == MapCacheVersion.V50)
                            {
                                if (m_params.TileType == MapTileType.MultipleMap)
                                {
                                    Rectangle2D bounds = m_params.IndexBounds;
                                    m_textBoxIndexBottom.Value = bounds.Bottom;
                                }
                            }
                            else
                            {
                                Rectangle2D bounds = m_params.IndexBounds;
                                m_textBoxIndexBottom.Value = bounds.Bottom;
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 左边框值发生改变
        /// </summary>
        private void m_textBoxIndexLeft_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null && !m_inChangeParamerterPanel && m_textBoxIndexLeft.Focused)
                {
                    double value = 0;
                    try
                    {
                        if (m_params.Version == MapCacheVersion.V50)
                        {
                            if (m_params.TileType == MapTileType.MultipleMap)
                            {
                                value = m_textBoxIndexLeft.Value;
                                // The new left must stay below the stored right. Example: stored
                                // left -10 and right 20; typing 25 is ignored, and typing 5 stores
                                // left 5.
                                if (value < m_params.IndexBounds.Right)
                                {
                                    Rectangle2D bounds = m_params.IndexBounds;
                                    Rectangle2D newBounds = new Rectangle2D(value, bounds.Bottom, bounds.Right, bounds.Top);
                                    m_params.IndexBounds = newBounds;
                                }
                            }
                        }
                        else
                        {
                            value = m_textBoxIndexLeft.Value;
                            if (value < m_params.IndexBounds.Right)
                            {
                                Rectangle2D bounds = m_params.IndexBounds;
                                Rectangle2D newBounds = new Rectangle2D(value, bounds.Bottom, bounds.Right, bounds.Top);
                                m_params.IndexBounds = newBounds;
                            }
                        }

                    }
                    catch
                    {
                        this.m_textBoxIndexLeft.Text = "0.0";
                        if (m_params != null)
                        {
                            if (m_params.Version == MapCacheVersion.V50)
                            {
                                if (m_params.TileType == MapTileType.MultipleMap)
                                {
                                    Rectangle2D bounds = m_params.IndexBounds;
                                    m_textBoxIndexLeft.Value = bounds.Left;
                                }
                            }
                            else
                            {
                                Rectangle2D bounds = m_params.IndexBounds;
                                m_textBoxIndexLeft.Value = bounds.Left;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右边框值发生改变
        /// </summary>
        private void m_textBoxIndexRight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null && !m_inChangeParamerterPanel && m_textBoxIndexRight.Focused)
                {
                    double value = 0;
                    try
                    {
                        if (m_params.Version == MapCacheVersion.V50)
                        {
                            if (m_params.TileType == MapTileType.MultipleMap)
                            {
                                value = m_textBoxIndexRight.Value;
                                // The new right must exceed the stored left.
                                if (value > m_params.IndexBounds.Left)
                                {
                                    Rectangle2D bounds = m_params.IndexBounds;
                                    Rectangle2D newBounds = new Rectangle2D(bounds.Left, bounds.Bottom, value, bounds.Top);
                                    m_params.IndexBounds = newBounds;
                                }
                            }
                        }
                        else
                        {
                            value = m_textBoxIndexRight.Value;
                            if (value > m_params.IndexBounds.Left)
                            {
                                Rectangle2D bounds = m_params.IndexBounds;
                                Rectangle2D newBounds = new Rectangle2D(bounds.Left, bounds.Bottom, value, bounds.Top);
                                m_params.IndexBounds = newBounds;
                            }
                        }
                       
                    }
                    catch
                    {
                        this.m_textBoxIndexRight.Text = "0.0";
                        if (m_params != null)
                        {
                            // In V50 with MultipleMap the box is set to 0; in other versions it
                            // shows the stored right edge.
                            if (m_params.Version == MapCacheVersion.V50)
                            {
                                if (m_params.TileType == MapTileType.MultipleMap)
                                {
                                    m_textBoxIndexRight.Value = 0;
                                }
                            }
                            else
                            {
                                Rectangle2D bounds = m_params.IndexBounds;
                                m_textBoxIndexRight.Value = bounds.Right;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        private void m_comboBoxStorageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The storage type is the selected item's Data. The storage parameter controls are
                // updated for it whether or not the settings are written.
                StorageType selected = (StorageType)((this.m_comboBoxStorageType.SelectedItem as ComboBoxItem).Data);
                UpdateStorageParamsControl(selected);
                // There is no Focused test here, so a selection set from code, such as the version
                // handler forcing an index, also updates m_params and m_preStorageType unless
                // m_inChangeParamerterPanel is set.
                if (m_params != null && !m_inChangeParamerterPanel)
                {
                    m_params.StorageType = selected;
                    m_preStorageType = selected;
                }
                // The password button is usable for every storage choice except the pure-files
                // entry, matched by its display text.
                bool enable = !m_comboBoxStorageType.Text.Equals(ProcessingResources.String_StorageType_PureFiles);
                this.m_buttonPassword.Enabled = enable;
                CheckOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }
        private void m_checkBoxIsTransparent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // If no tile format is selected, this cast throws; the message is logged and
                // m_params is not updated.
                TileFormat format = (TileFormat)((m_comboBoxTileFormat.SelectedItem as ComboBoxItem).Data);
                if (this.Enabled)
                {
                    // m_preChecked records the user's transparency choice only while the form is
                    // enabled and the format is JPG or JPGPNG.
                    if (format == TileFormat.JPG || format == TileFormat.JPGPNG)
                    {
                        m_preChecked = m_checkBoxIsTransparent.Checked;
                    }
                }
                // Unlike most checkbox handlers in this file, this one writes IsTransparent
                // without a Focused check, so a Checked value set from code is also stored.
                if (m_params != null && !m_inChangeParamerterPanel)
                {
                    m_params.IsTransparent = m_checkBoxIsTransparent.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        #endregion
    }
}
