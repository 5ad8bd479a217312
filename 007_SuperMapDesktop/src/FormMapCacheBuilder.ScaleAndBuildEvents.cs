/*
 * Event handlers for the map cache builder form. They copy each tile-format, image-size,
 * compression, layer-filter and output-folder control into m_params unless
 * m_inChangeParamerterPanel is set, and they keep the scale grid's rows, each row's Tag (the scale
 * value, 1 divided by the denominator) and m_params.OutputScaleCaptions in step. The build handler
 * checks captions, layers and flow-enabled themes, then runs BuildMapCache on a task and waits for
 * it to finish. cacheBuilder_Stepped passes progress to the optional progress form and reads its
 * cancel flag. Import and export handlers move scales and settings through XML and cache
 * configuration files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Data.Processing;
using SuperMap.Data.TileStorage;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 内部专用，不必加注释
    /// </summary>
    public partial class FormMapCacheBuilder : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Sets the transparency check box from the chosen format. JPG_PNG forces it on and JPG or
        /// PNG8 force it off, both locked. PNG and GIF unlock it and restore m_preChecked. Any
        /// other format leaves the box as it was.
        /// </summary>
        private void m_comboBoxTileFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PNG is the fallback value. The cast on the next line replaces it and throws if the
            // selected item is not a ComboBoxItem whose Data holds a TileFormat; the catch then
            // logs the message.
            TileFormat tileformat = TileFormat.PNG;
            try
            {
                tileformat = (TileFormat)(((ComboBoxItem)m_comboBoxTileFormat.SelectedItem).Data);
                if (tileformat == TileFormat.JPG_PNG)
                {
                    this.m_checkBoxIsTransparent.Checked = true;
                    this.m_checkBoxIsTransparent.Enabled = false;
                }
                else if (tileformat == TileFormat.JPG || tileformat == TileFormat.PNG8)
                {
                    this.m_checkBoxIsTransparent.Checked = false;
                    this.m_checkBoxIsTransparent.Enabled = false;
                }
                else if (tileformat == TileFormat.PNG || tileformat == TileFormat.GIF)
                {
                    this.m_checkBoxIsTransparent.Enabled = true;
                    this.m_checkBoxIsTransparent.Checked = m_preChecked;
                }

                // The transparency box is updated even while m_inChangeParamerterPanel is set.
                // Only the copy into m_params is skipped while that flag is on.
                if (m_params != null)
                {
                    if (!m_inChangeParamerterPanel)
                    {
                        m_params.TileFormat = tileformat;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// A new image size clears m_globalCacheStatus and refills it through
        /// InitGlobalCacheStatus, then redraws the scale grid. It then rebuilds IndexBounds from
        /// the four index text boxes. Nothing changes while m_params is null or the panel flag is
        /// set.
        /// </summary>
        private void m_comboBoxImageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null)
                {
                    if (!m_inChangeParamerterPanel)
                    {
                        CacheImageSize imagesize = (CacheImageSize)(((ComboBoxItem)m_comboBoxImageSize.SelectedItem).Data);
                        m_params.ImageSize = imagesize;

                        if (m_globalCacheStatus.Count != 0)
                        {
                            m_globalCacheStatus.Clear();
                        }
                        InitGlobalCacheStatus();
                        this.SetOutputScaleCaptions();
                        // The text box values go in left, bottom, right, top order, which is the
                        // argument order Rectangle2D uses.
                        m_params.IndexBounds = new Rectangle2D(this.m_textBoxIndexLeft.Value, this.m_textBoxIndexBottom.Value, this.m_textBoxIndexRight.Value, this.m_textBoxIndexTop.Value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null)
                {
                    if (!m_inChangeParamerterPanel)
                    {
                        // Convert.ToInt32 rounds the decimal spinner value to the nearest integer,
                        // with midpoints going to the even value. For example, 75.5 becomes 76 and
                        // 74.5 becomes 74.
                        this.m_params.ImageCompress = Convert.ToInt32(this.m_numericUpDown.Value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_checkBoxFilterSelectedLyr_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null)
                {
                    if (!m_inChangeParamerterPanel)
                    {
                        m_params.IsFilterSelectedlayers = m_checkBoxFilterSelectedLyr.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// The output folder goes into m_params only outside panel loading.
        /// _CacheBuilderBase.DefaultFolder follows the text box on every change, whether or not
        /// m_params exists.
        /// </summary>
        private void m_textBoxOutputFolder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_params != null)
                {
                    if (!m_inChangeParamerterPanel)
                    {
                        m_params.OutputFolder = m_textBoxOutputFolder.Text;
                    }
                }

                _CacheBuilderBase.DefaultFolder = this.m_textBoxOutputFolder.Text;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Called for each build step. It acts only while m_inBuild is set and passes the step
        /// message, percent and remaining time under m_title to the progress form, when one exists.
        /// </summary>
        private void cacheBuilder_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_inBuild)
                {
                    if (m_progressForm != null)
                        m_progressForm.UpdateProgress(m_title, e.Message, e.Percent, e.RemainTime);

                    // Cancellation is requested when the user cancels the progress form. Without a
                    // progress form the build continues to the end.
                    if (m_progressForm != null && m_progressForm.IsCancel)//用户取消操作
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces every output scale and caption with the entries of DefaultScaleCaptions, then
        /// redraws the grid from the new dictionary. Any scales the user added are dropped.
        /// </summary>
        private void m_toolStripButtonDefaultScale_Click(object sender, EventArgs e)
        {
            try
            {
                m_params.OutputScaleCaptions.Clear();
                foreach (KeyValuePair<double, string> item in m_params.DefaultScaleCaptions)
                {
                    m_params.OutputScaleCaptions.Add(item.Key, item.Value);
                }
                this.SetOutputScaleCaptions();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds one scale row. When the row above the trailing placeholder row holds a scale, the
        /// new row doubles that row's Tag. Otherwise the grid gets a fresh first row built from
        /// m_maxCaption.
        /// </summary>
        private void m_toolStripButtonAddScale_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit followed by CancelEdit ends any cell edit in progress before rows are
                // counted and inserted, so the count and indexes below match the rows shown.
                this.m_dataGridViewScalesInfo.EndEdit();
                this.m_dataGridViewScalesInfo.CancelEdit();
                int count = this.m_dataGridViewScalesInfo.Rows.Count;
                // The last grid row is the empty placeholder, so the row at count - 2 is the last
                // real scale. Its scale cell must be non-empty for the doubling branch to run.
                if (count > 1 && this.m_dataGridViewScalesInfo.Rows[count - 2].Cells[this.m_ColumnScale.Index].Value != null && this.m_dataGridViewScalesInfo.Rows[count - 2].Cells[this.m_ColumnScale.Index].Value.ToString() != String.Empty)
                {
                    DataGridViewRow newItem = new DataGridViewRow();
                    DataGridViewTextBoxCell txtCell1 = new DataGridViewTextBoxCell();
                    txtCell1.Value = count;
                    newItem.Cells.Add(txtCell1);
                    UI.DataGridViewCheckBoxImageAndTextCell checkCell = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextCell();
                    newItem.Cells.Add(checkCell);

                    string scaleCaption = String.Empty;
                    double doubleScale = 0;
                    try
                    {
                        // A Tag that is missing or not numeric leaves doubleScale at 0. The IsZero
                        // test then skips the caption entry, and the new row shows the caption for
                        // a zero scale.
                        doubleScale = Convert.ToDouble(this.m_dataGridViewScalesInfo.Rows[count - 2].Tag);
                    }
                    catch
                    { }
                    // Doubling the scale value halves the denominator. For example, a Tag of
                    // 0.0002 (1:5000) gives 0.0004, shown as 1:2500. The result is added to
                    // OutputScaleCaptions as a key, so Add throws if that value is already
                    // present.
                    if (!_Toolkit.IsZero(doubleScale))
                    {
                        //scale caption
                        scaleCaption = _Toolkit.GetCaptionByScale((doubleScale * 2), true).Substring(2);
                        this.m_params.OutputScaleCaptions.Add(doubleScale * 2, scaleCaption);
                    }
                    DataGridViewTextBoxCell txtCell2 = new DataGridViewTextBoxCell();
                    txtCell2.Value = _Toolkit.GetCaptionByScale(doubleScale * 2, false);
                    newItem.Cells.Add(txtCell2);

                    DataGridViewTextBoxCell txtCell3 = new DataGridViewTextBoxCell();
                    txtCell3.Value = scaleCaption;
                    newItem.Cells.Add(txtCell3);
                    newItem.Tag = doubleScale * 2;

                    // The row goes at index count - 1, just before the placeholder, so the
                    // placeholder stays last. Row numbers are then renumbered, and the new row
                    // becomes the only selection and the current cell.
                    this.m_dataGridViewScalesInfo.Rows.Insert(count - 1, newItem);
                    this.UpdateRowsNumber();
                    //update rows selected
                    foreach (DataGridViewRow item in this.m_dataGridViewScalesInfo.Rows)
                    {
                        item.Selected = false;
                    }
                    this.m_dataGridViewScalesInfo.Rows[count - 1].Selected = true;
                    this.m_dataGridViewScalesInfo.CurrentCell = this.m_dataGridViewScalesInfo.Rows[count - 1].Cells[0];
                }
                else
                {
                    // Fallback when the grid has no filled scale row: a placeholder row is
                    // appended and row 0 receives the maximum caption as its scale.
                    this.AddEmptyRow();
                    //update row's number
                    this.UpdateRowsNumber();

                    double maxScale = 1 / Convert.ToDouble(m_maxCaption);
                    this.m_params.OutputScaleCaptions.Add(maxScale, this.m_maxCaption);
                    // Clearing m_responsesScaleValueChanged makes CellValueChanged skip its
                    // processing while row 0 is filled in code. The flag is set again once the
                    // cells and Tag are written.
                    this.m_responsesScaleValueChanged = false;
                    this.m_dataGridViewScalesInfo.Rows[0].Cells[this.m_ColumnScale.Index].Value = "1" + ":" + this.m_maxCaption;
                    this.m_dataGridViewScalesInfo.Rows[0].Cells[this.m_ColumnCaption.Index].Value = this.m_maxCaption;
                    this.m_dataGridViewScalesInfo.Rows[0].Tag = maxScale;
                    this.m_responsesScaleValueChanged = true;
                    // update display
                    foreach (DataGridViewRow row in this.m_dataGridViewScalesInfo.Rows)
                    {
                        row.Selected = false;
                    }
                    this.m_dataGridViewScalesInfo.Rows[0].Selected = true;
                    this.m_dataGridViewScalesInfo.CurrentCell = this.m_dataGridViewScalesInfo.Rows[0].Cells[0];
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectAllScale_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewScalesInfo.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectInvertScale_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewScalesInfo.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_toolStripButtonRemoveScale_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewScalesInfo.SelectedRows)
                {
                    // The placeholder row at RowCount - 1 is never removed, even when it is
                    // selected.
                    if (row.Index != this.m_dataGridViewScalesInfo.RowCount - 1)
                    {
                        this.m_dataGridViewScalesInfo.Rows.Remove(row);
                    }
                }
                // If the selection is left on the placeholder row after removal, it moves to the
                // last real scale row, which also becomes the current cell.
                if (this.m_dataGridViewScalesInfo.RowCount >= 2 && this.m_dataGridViewScalesInfo.SelectedRows.Count > 0 && this.m_dataGridViewScalesInfo.SelectedRows[0].Index == this.m_dataGridViewScalesInfo.RowCount - 1)
                {
                    this.m_dataGridViewScalesInfo.Rows[this.m_dataGridViewScalesInfo.RowCount - 1].Selected = false;
                    this.m_dataGridViewScalesInfo.Rows[this.m_dataGridViewScalesInfo.RowCount - 2].Selected = true;
                    this.m_dataGridViewScalesInfo.CurrentCell = this.m_dataGridViewScalesInfo.Rows[this.m_dataGridViewScalesInfo.RowCount - 2].Cells[0];
                }
                this.UpdateRowsNumber();
                // GetOutputScaleCaptions runs after rows are removed. The build and export
                // handlers make the same call before they read m_params.
                this.GetOutputScaleCaptions();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// WinForms raises CellValueChanged for a check box or similar cell only once the edit is
        /// committed. Committing as soon as the cell turns dirty makes CellValueChanged run on
        /// every click instead of when the cell loses focus.
        /// </summary>
        private void m_dataGridViewScalesInfo_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewScalesInfo.IsCurrentCellDirty)
                {
                    this.m_dataGridViewScalesInfo.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Works only on the placeholder row, marked by "*" in its number column. A positive scale
        /// typed there turns it into a numbered row and appends a new placeholder. Any other
        /// non-empty text is cleared.
        /// </summary>
        private void m_dataGridViewScalesInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.m_dataGridViewScalesInfo.Rows[e.RowIndex].Cells[this.m_ColumnNumber.Index].Value.ToString().Equals("*"))
            {
                double scale = 0;
                if ((this.m_dataGridViewScalesInfo[e.ColumnIndex, e.RowIndex].Value != null && this.m_dataGridViewScalesInfo[e.ColumnIndex, e.RowIndex].Value.ToString() != String.Empty))
                {
                    // Substring(2) assumes the cell begins with a two-character "1:" prefix. A
                    // shorter value is treated as no scale.
                    string cellText = this.m_dataGridViewScalesInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    // For example, "1:2500" parses to 2500. The row becomes number e.RowIndex + 1
                    // and a new placeholder follows. Text that does not parse leaves scale at 0,
                    // and the cell is emptied.
                    Double.TryParse(cellText.Length >= 2 ? cellText.Substring(2) : string.Empty, out scale);

                    if (scale > 0)
                    {
                        this.m_dataGridViewScalesInfo.Rows[e.RowIndex].Cells[this.m_ColumnNumber.Index].Value = e.RowIndex + 1;
                        this.AddEmptyRow();
                    }
                    else
                    {
                        this.m_dataGridViewScalesInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
                    }
                }
            }
        }

        private void m_dataGridViewScalesInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The handler detaches itself while it writes back into grid cells, so those
                // writes do not call it again. The finally block attaches it again whether or not
                // an exception occurred.
                this.m_dataGridViewScalesInfo.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridViewScalesInfo_CellValueChanged);
                if (m_params != null)
                {
                    // Row -1 is the header. A cleared m_responsesScaleValueChanged means the
                    // change was made in code, so it is skipped.
                    if (e.RowIndex > -1 && this.m_responsesScaleValueChanged)
                    {
                        // For 2D-only tiles, every row's level text, check state and Tag go into
                        // m_globalCacheStatus at the same index. The list must hold at least
                        // RowCount entries, and each row's Tag must be a boxed double, or the
                        // catch logs the error.
                        if (m_params.TileType == MapTileType.OnLy2D)
                        {
                            for (int index = 0; index < this.m_dataGridViewScalesInfo.RowCount; index++)
                            {
                                DataGridViewRow row = this.m_dataGridViewScalesInfo.Rows[index];
                                UI.DataGridViewCheckBoxImageAndTextCell f = row.Cells[1] as UI.DataGridViewCheckBoxImageAndTextCell;
                                GlobalCacheStatus status = this.m_globalCacheStatus[index];
                                status.Level = f.Text;
                                status.Checked = f.Checked;
                                status.Scale = (double)row.Tag;
                                // The element is written back to the list after editing, so the
                                // change also lands when GlobalCacheStatus is a value type.
                                this.m_globalCacheStatus[index] = status;
                            }
                        }
                        else if (m_params.TileType == MapTileType.Global)
                        {
                            // For global tiles, only the edited row is handled. The scale column
                            // updates the scale key and the caption column updates the caption
                            // text.
                            DataGridViewRow row = this.m_dataGridViewScalesInfo.Rows[e.RowIndex];
                            if (e.ColumnIndex == this.m_ColumnScale.Index && row.Cells[this.m_ColumnScale.Index].Value != null && row.Cells[this.m_ColumnScale.Index].Value.ToString().Trim() != string.Empty)
                            {
                                #region 输出比例尺

                                //处理输入比例尺时的输入过滤
                                string StrInput = row.Cells[e.ColumnIndex].Value.ToString().Trim();
                                // Adds the "1:" prefix when the text does not start with it. For
                                // example, "2500" becomes "1:2500", while "1:2500" is left as it
                                // is.
                                string StrAddon = "1:";
                                if (row.Cells[e.ColumnIndex].Value.ToString().Length >= 2)
                                {
                                    if (!StrAddon.Equals(row.Cells[e.ColumnIndex].Value.ToString().Substring(0, 2)))
                                    {
                                        row.Cells[e.ColumnIndex].Value = StrAddon + StrInput;
                                    }
                                }
                                else
                                {
                                    row.Cells[e.ColumnIndex].Value = StrAddon + StrInput;
                                }

                                string scale = row.Cells[e.ColumnIndex].Value.ToString().Trim().Substring(2);
                                double outputScale = 0;
                                Double.TryParse(scale, out outputScale);
                                if (outputScale > 0)
                                {
                                    // The reciprocal is taken in decimal and then converted back.
                                    // For example, 2500 gives 0.0004, the form used as the
                                    // dictionary key and the row Tag.
                                    outputScale = Convert.ToDouble(1.0m / (decimal)outputScale);

                                    // Having no more captions than the row index means this row
                                    // has no key yet. The scale is then added as a new entry and a
                                    // placeholder row is appended. An existing row instead passes
                                    // its old Tag, the new value and the cell text to
                                    // RefershSpecifiedScale.
                                    if (m_params.OutputScaleCaptions.Count <= e.RowIndex)
                                    {
                                        m_params.OutputScaleCaptions.Add(outputScale, row.Cells[e.ColumnIndex].Value.ToString().Substring(2));
                                        this.AddEmptyRow();
                                        UpdateRowsNumber();
                                    }
                                    else
                                    {
                                        this.RefershSpecifiedScale(Convert.ToDouble(row.Tag), outputScale, row.Cells[e.ColumnIndex].Value.ToString());
                                    }
                                    row.Tag = outputScale;
                                }
                                else
                                {
                                    // Text that does not parse to a positive number, such as
                                    // "1:abc", is replaced by "1:" plus the caption stored under
                                    // the row's existing Tag. The lookup throws into the catch if
                                    // that key is missing.
                                    if (!scale.Equals(string.Empty) && row.Tag != null)
                                    {
                                        double outputScale1 = Convert.ToDouble(row.Tag);
                                        string scaleRec1 = "1:" + this.m_params.OutputScaleCaptions[outputScale1];
                                        row.Cells[e.ColumnIndex].Value = scaleRec1;
                                    }
                                }
                                #endregion
                            }
                            else if (e.ColumnIndex == this.m_ColumnScale.Index && row.Tag != null)
                            {
                                double outputScale1 = Convert.ToDouble(row.Tag);
                                string scaleRec1 = "1:" + this.m_params.OutputScaleCaptions[outputScale1];
                                row.Cells[e.ColumnIndex].Value = scaleRec1;
                            }

                            //赋值输出标注
                            if (e.ColumnIndex == this.m_ColumnCaption.Index && row.Tag != null)
                            {
                                if (row.Cells[this.m_ColumnCaption.Index].Value != null && row.Cells[this.m_ColumnCaption.Index].Value.ToString().Trim() != string.Empty)
                                {
                                    this.m_params.OutputScaleCaptions[(double)row.Tag] = row.Cells[this.m_ColumnCaption.Index].Value.ToString().Trim();
                                }
                            }
                            // GetOutputScaleCaptions runs after each global-tile edit, once the
                            // row Tag and dictionary have been updated.
                            GetOutputScaleCaptions();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
            }
            finally
            {
                this.m_dataGridViewScalesInfo.CellValueChanged += m_dataGridViewScalesInfo_CellValueChanged;
            }
        }

        /// <summary>
        /// Builds the cache after checking captions, web-based layers and flow-enabled themes. The
        /// build runs on a task that this handler waits on. The dialog result and the function
        /// success or failure report depend on the build outcome and the auto-close box.
        /// </summary>
        private void m_buttonBuild_Click(object sender, EventArgs e)
        {
            // Set when this handler turns off the map's visible-scale setting, so that the finally
            // block turns it back on whether the build succeeds, fails or throws.
            bool openVisibleScaleEnabled = false;
            bool result = false;
            try
            {
                #region 前期校验
                // Marks the start for function id 267009. The same id is reported as a success or
                // failure at the end, or passed with any exception to the log.
                Application.ActiveApplication.UserInfoManage.FunctionStart((FunctionID)267009);
                //缓存优化开始
                this.GetOutputScaleCaptions();
                if (this.IsMapVisibleScalesEnabled())
                {
                    bool inLayout = false;
                    Map checkMap = this.GetMapByName(this.m_mapName, out inLayout);
                    if (checkMap != null && checkMap.IsVisibleScalesEnabled)
                    {
                        checkMap.IsVisibleScalesEnabled = false;
                        openVisibleScaleEnabled = true;
                    }
                }
                bool isValid = true;
                //添加切图时 判断切图的比例尺标题是否为空
                if (IsScaleCaptionAvailable())
                {
                    // Any empty caption stops the build after a warning box. Only the first empty
                    // caption is reported.
                    foreach (string caption in this.m_params.OutputScaleCaptions.Values)
                    {
                        if (caption.Equals(string.Empty))
                        {
                            isValid = false;
                            System.Windows.Forms.MessageBox.Show(ProcessingResources.String_MapCache_Caption_Warnning, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                }
                if (isValid)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_params.Map);
                    foreach (Layer item in layers)
                    {
                        if (item.IsVisible && item.Dataset != null)
                        {
                            // A visible layer from any of these web-based engines stops the build
                            // with a message.
                            if (item.Dataset.Datasource.EngineType == EngineType.GoogleMaps ||
                                item.Dataset.Datasource.EngineType == EngineType.SuperMapCloud ||
                                item.Dataset.Datasource.EngineType == EngineType.REST ||
                                item.Dataset.Datasource.EngineType == EngineType.MapWorld ||
                                item.Dataset.Datasource.EngineType == EngineType.BaiduMaps ||
                                item.Dataset.Datasource.EngineType == EngineType.OpenStreetMaps)
                            {
                                MessageBox.Show(ProcessingResources.String_OutputImage_CloseWebData, UI.CommonToolkit.GetMessageBoxTitle());
                                isValid = false;
                                break;
                            }
                        }
                    }
                }
                // Collects the graduated symbol, graph and non-point label themes of visible
                // layers that have flow enabled. Their captions go to the output window. If the
                // user confirms the prompt, flow is turned off on those themes before the build;
                // Cancel keeps isValid false.
                List<Theme> m_pFlowTheme = new List<Theme>();
                string flowInfo = ProcessingResources.String_Processing_FlowEnableLayers;
                int m_num = 0;
                if (isValid)
                {
                    Theme flowTheme = null;
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_params.Map);
                    foreach (Layer item in layers)
                    {
                        if (item.IsVisible && item.Dataset != null && item.Theme != null && item.IsVisible)
                        {
                            if (item.Theme.Type == ThemeType.GraduatedSymbol)
                            {
                                if ((item.Theme as ThemeGraduatedSymbol).IsFlowEnabled)
                                {
                                    flowTheme = item.Theme as ThemeGraduatedSymbol;
                                    isValid = false;
                                    m_num++;
                                    flowInfo += "\n" + m_num + "." + item.Caption;
                                    m_pFlowTheme.Add(flowTheme);
                                }
                            }
                            else if (item.Theme.Type == ThemeType.Graph)
                            {
                                if ((item.Theme as ThemeGraph).IsFlowEnabled)
                                {
                                    flowTheme = item.Theme as ThemeGraph;
                                    isValid = false;
                                    m_num++;
                                    flowInfo += "\n" + m_num + "." + item.Caption;
                                    m_pFlowTheme.Add(flowTheme);
                                }
                            }
                            else if (item.Theme.Type == ThemeType.Label && item.Dataset.Type != DatasetType.Point)
                            {
                                if ((item.Theme as ThemeLabel).IsFlowEnabled)
                                {
                                    flowTheme = item.Theme as ThemeLabel;
                                    isValid = false;
                                    m_num++;
                                    flowInfo += "\n" + m_num + "." + item.Caption;
                                    m_pFlowTheme.Add(flowTheme);
                                }
                            }
                        }
                    }
                    if (!isValid)
                    {
                        Application.ActiveApplication.Output.Output(flowInfo);
                        if (MessageBox.Show(string.Format(ProcessingResources.String_OutputImage_CloseAvoidAndFlowEnabled), UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            isValid = true;
                            foreach (Theme theme in m_pFlowTheme)
                            {
                                if (theme.Type == ThemeType.GraduatedSymbol)
                                {
                                    (theme as ThemeGraduatedSymbol).IsFlowEnabled = false;
                                }
                                if (theme.Type == ThemeType.Graph)
                                {
                                    (theme as ThemeGraph).IsFlowEnabled = false;
                                }
                                if (theme.Type == ThemeType.Label)
                                {
                                    (theme as ThemeLabel).IsFlowEnabled = false;
                                }
                            }
                        }
                    }
                }
                #endregion
                //缓存优化完毕
                //有覆盖 创建
                if (isValid)
                {
                    // The build goes ahead when updating, when continuing a previous build, or
                    // when CacheNameIsLaw accepts the cache name. Otherwise isValid is cleared,
                    // and the result handling below reports a failure.
                    if (this.m_uiCheckBoxIsUpdate.Checked || this.m_checkBoxKeepOn.Checked || this.CacheNameIsLaw(this.m_params.CacheName))
                    {
                        #region 判断是否有重名文件
                        if (this.m_checkBoxKeepOn.Checked)
                        {
                            // For a continued build, the saved configuration is loaded first. If
                            // it names a different map than the current one, answering No to the
                            // warning cancels the build.
                            ImportMapCacheFile(m_configFilePath);
                            string mapName = string.Empty;
                            double currentScale = double.Epsilon;
                            if (IsMapCacheKeepOn(m_configFilePath, ref mapName, ref currentScale))
                            {
                                //如果当前有地图 与缓存名称发生冲突 则提示 是否进行切片覆盖操作
                                if (!(m_params.Map.Name).Equals(mapName))
                                {
                                    if (DialogResult.No == MessageBox.Show(string.Format(ProcessingResources.String_MapCache_KeepOn_Info, mapName), UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                        isValid = false;
                                }
                            }
                        }
                        #endregion
                        if (isValid)
                        {
                            #region  开始切片

                            Application.ActiveApplication.Output.Output(string.Format(ProcessingResources.String_BeginBuild2DCache, DateTime.Now), InfoType.Information);

                            this.Cursor = Cursors.WaitCursor;

                            //开启线程
                            System.Action actionCache = new System.Action(() =>
                            {
                                try
                                {
                                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentCulture);
                                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentUICulture);
                                }
                                catch
                                {
                                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("zh-CN");
                                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                                }
                                // With the progress form, BuildMapCache runs through DoWork, and
                                // its bool result becomes result. Without it, m_progressForm is
                                // set to null and BuildMapCache is called directly. m_isAppending
                                // is set from the update box only in the progress-form branch.
                                if (m_checkBoxDisplayProgressForm.Checked)
                                {
                                    // With the progress form, BuildMapCache runs inside DoWork.
                                    // cacheBuilder_Stepped reads this field, and a null form there
                                    // lets the build run without progress display.
                                    m_progressForm = new UI.FormProgressAsyn<bool>()
                                    {
                                        TopMost = false,
                                        Text = Text,
                                        IsTimeMessageEnabled = true
                                    };
                                    if (m_uiCheckBoxIsUpdate.Checked)
                                    {
                                        m_isAppending = true;
                                    }
                                    else
                                    {
                                        m_isAppending = false;
                                    }
                                    m_progressForm.StartPosition = FormStartPosition.CenterScreen;
                                    result = m_progressForm.DoWork(()=>BuildMapCache());
                                }
                                else
                                {
                                    m_progressForm = null;
                                    result = BuildMapCache();
                                }
                            });

                            Task task = new Task(actionCache);
                            task.Start();
                            task.Wait();
                            // After the build, flow is turned back on for the themes that were
                            // switched off before it.
                            foreach (Theme theme in m_pFlowTheme)
                            {
                                if (theme.Type == ThemeType.GraduatedSymbol)
                                {
                                    (theme as ThemeGraduatedSymbol).IsFlowEnabled = true;
                                }
                                if (theme.Type == ThemeType.Graph)
                                {
                                    (theme as ThemeGraph).IsFlowEnabled = true;
                                }
                                if (theme.Type == ThemeType.Label)
                                {
                                    (theme as ThemeLabel).IsFlowEnabled = true;
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        isValid = false;
                    }
                }

                //切片完成
                if (isValid && this.m_checkBoxAutoCloseDialog.Checked == true)
                {
                    if (result == false)
                    {
                        this.DialogResult = DialogResult.None;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed((FunctionID)267009);
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)267009);
                    }
                }
                else
                {
                    this.DialogResult = DialogResult.None;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed((FunctionID)267009);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)267009);
            }
            finally
            {
                // The finally block resets the cursor and turns visible scales back on for the
                // map, if this handler turned them off, even after an exception.
                this.Cursor = Cursors.Default;

                if (openVisibleScaleEnabled)
                {
                    bool inLayout = false;
                    Map checkMap = this.GetMapByName(this.m_mapName, out inLayout);
                    if (checkMap != null && !checkMap.IsVisibleScalesEnabled)
                    {
                        checkMap.IsVisibleScalesEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Loads a cache configuration file into m_params. The form is refreshed through
        /// ImportMapCacheFile only when FromConfigFile returns true.
        /// </summary>
        private void m_toolStripSplitButtonImport_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = SuperMap.Desktop.Properties.ProcessingResources.String_MapSceneCache_fliter;
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (m_params.FromConfigFile(openFileDialog.FileName))
                    {
                        ImportMapCacheFile(openFileDialog.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_importXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileScaleDialog = new OpenFileDialog();
                openFileScaleDialog.Multiselect = false;
                openFileScaleDialog.Filter = SuperMap.Desktop.Properties.ProcessingResources.String_XMLMapScaleFilter;
                if (openFileScaleDialog.ShowDialog() == DialogResult.OK)
                {
                    ImportScales(openFileScaleDialog.FileName);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// The suggested file name is the default settings name, or the name of the last
        /// configuration path. GetOutputScaleCaptions runs before ToConfigFile so the file holds
        /// the scales currently in the grid.
        /// </summary>
        private void m_toolStripSplitButtonExport_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = SuperMap.Desktop.Properties.ProcessingResources.String_MapSceneCache_fliter;
                saveFileDialog.OverwritePrompt = true;

                if (m_configFilePath.Equals(String.Empty))
                {
                    saveFileDialog.FileName = SuperMap.Desktop.Properties.ProcessingResources.String_MapSceneCache_SettingFileName;
                }
                else
                {
                    saveFileDialog.FileName = Path.GetFileName(m_configFilePath);
                }
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    GetOutputScaleCaptions();
                    m_params.ToConfigFile(saveFileDialog.FileName);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_exportXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<double> scales = new List<double>();
                int totalRow = 0;
                // RowCount - 1 leaves out the trailing placeholder row. Each scale cell must hold
                // a value, or ToString throws into the catch.
                totalRow = this.m_dataGridViewScalesInfo.RowCount - 1;
                for (int i = 0; i < totalRow; i++)
                {
                    string scaleText = this.m_dataGridViewScalesInfo[this.m_ColumnScale.Index, i].Value.ToString();
                    // The text after the first colon is the denominator. For example, "1:2500"
                    // gives 2500 and a scale value of 0.0004. Without a colon, IndexOf returns -1
                    // and the whole text is parsed.
                    int index = scaleText.IndexOf(':');
                    scaleText = scaleText.Substring(index + 1);

                    double scale = (1 / Convert.ToDouble(scaleText));
                    // Duplicate scale values are written once, in the order they first appear in
                    // the grid.
                    if (scale != 0 && !scales.Contains(scale))
                    {
                        scales.Add(scale);
                    }
                }
                _MapScalesFile.ToMapScaleMXL(scales.ToArray());
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_importConfiurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = SuperMap.Desktop.Properties.ProcessingResources.String_MapSceneCache_fliter;
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The file is handled by the extension GetFex returns, compared without case:
                    // "xml" loads scales, "sci" loads a cache configuration, and any other
                    // extension does nothing.
                    if (string.Equals(GetFex(openFileDialog.FileName), "xml", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ImportScales(openFileDialog.FileName);
                    }
                    else if (string.Equals(GetFex(openFileDialog.FileName), "sci", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ImportMapCacheFile(openFileDialog.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
    }
}
