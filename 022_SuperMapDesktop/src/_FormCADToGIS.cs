/*
 * Runs a dialog that converts one CAD dataset into up to four simple datasets (point, line,
 * region, text) in a chosen target datasource. Picking a source dataset scans its geometries to
 * find which of the four kinds it holds, enables only those checkboxes, and fills each name box
 * with the name GetAvailableDatasetName gives for the dataset name plus a one-letter suffix. Every
 * name edit or checkbox toggle revalidates that box through its own ErrorProvider, and
 * SetButtonOKEnabled reads those providers to gate OK. OK runs DoConversion behind a progress
 * form, then either closes the dialog or, after a cancel, refreshes the names and stays open.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.UI;
    using Resources = SuperMap.Desktop.Properties.Resources;

    public partial class _FormCADToGIS : UIForm
    {
        // 窗体进度条
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// True when the last progress run was cancelled. Conversion copies IsCancel into it, and
        /// m_buttonOK_Click reads it to choose between closing and resetting names. Its finally
        /// block sets it back to false, so each click starts clean.
        /// </summary>
        private bool m_isSuspend;

        /// <summary>
        /// One ErrorProvider per target name box, so each box's error can be set, cleared and read
        /// on its own. A non-empty error string on a provider is what SetButtonOKEnabled and
        /// IsExistDatasetName treat as an invalid name. m_errorText belongs to the text-dataset
        /// box.
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_errorPointText;
        private System.Windows.Forms.ErrorProvider m_errorLineText;
        private System.Windows.Forms.ErrorProvider m_errorRegionText;
        private System.Windows.Forms.ErrorProvider m_errorText;

        /// <summary>
        /// InitializeComponent must run first so the controls exist and their events are wired.
        /// InitializeResource then overwrites the designer's placeholder captions with resource
        /// strings. The error providers are created after both, and the validation methods
        /// dereference them.
        /// </summary>
        public _FormCADToGIS()
        {
            this.InitializeComponent();
            this.InitializeResource();
            this.m_isSuspend = false;
            this.m_errorPointText = new System.Windows.Forms.ErrorProvider();
            this.m_errorLineText = new System.Windows.Forms.ErrorProvider();
            this.m_errorRegionText = new System.Windows.Forms.ErrorProvider();
            this.m_errorText = new System.Windows.Forms.ErrorProvider();
            // Read-only datasources are offered in the source list. The target combo has
            // IncludeReadOnly set to false in the designer, so the two datasource lists differ by
            // this setting.
            this.m_comboBoxSrcDatasource.IncludeReadOnly = true;
            // Restricts the source list to CAD datasets. containsDatasetTypes checks for the CAD
            // type again and returns an empty list for anything else.
            this.m_comboBoxSrcDataset.DatasetTypes = new DatasetType[] { DatasetType.CAD };
        }

        private void _FormCADToGIS_Load(object sender, EventArgs e)
        {
            try
            {
                // Calls the source-datasource handler directly with null arguments, which that
                // handler never reads, so the dataset combo is bound to whatever datasource is
                // selected when the form opens. The OK state is then recomputed from that starting
                // selection. Any exception only writes its stack trace to the output window and
                // leaves the dialog open.
                this.m_comboBoxSrcDatasource_SelectedIndexChanged(null, null);
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        # region 控件事件

        private void m_comboBoxSrcDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebinding the dataset combo to the newly selected datasource is how the source
                // list follows the datasource choice. OK is re-evaluated because its first test is
                // the dataset combo's SelectedIndex, which may differ for the new list.
                this.m_comboBoxSrcDataset.Datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDesDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new target datasource changes which names are available and which names
                // collide, so the source-dataset handler is rerun to recompute every default name
                // and checkbox state against the new target.
                this.m_comboBoxSrcDataset_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSrcDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is recomputed when no source dataset is selected (index -1) or when
                // either the target datasource or the dataset is null. In that case the checkboxes
                // and names keep their previous state, and only the OK button is refreshed at the
                // end.
                if (this.m_comboBoxSrcDataset.SelectedIndex > -1)
                {
                    Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;
                    Dataset dataset = this.m_comboBoxSrcDataset.SelectedDataset;

                    if (dataset != null && desDatasource != null)
                    {
                        // The whole dataset is scanned on every selection change, so the cost
                        // grows with the record count until all four kinds have been seen.
                        List<DatasetType> types = this.containsDatasetTypes();
                        string datasetName = dataset.Name;
                        string textName = string.Empty;

                        if (types.Contains(DatasetType.Point))
                        {
                            this.m_checkBoxPointDataset.Enabled = true;
                            this.m_checkBoxPointDataset.Checked = true;
                            // Setting Checked and Text here fires the usual WinForms
                            // CheckedChanged and TextChanged handlers when the value actually
                            // changes, so the box is re-enabled and its name validated as a side
                            // effect. For a dataset named Roads, the point box gets the name
                            // GetAvailableDatasetName returns for RoadsP. Line, region and text
                            // use the suffixes L, R and T.
                            textName = datasetName + "P";
                            this.m_textBoxPointDataset.Text = desDatasource.Datasets.GetAvailableDatasetName(textName);
                        }
                        else
                        {
                            // A kind that the dataset does not contain is unchecked and locked.
                            // Unchecking fires CheckedChanged, which disables the name box and
                            // clears its error so it cannot block OK. The old name text is left in
                            // the box.
                            this.m_checkBoxPointDataset.Enabled = false;
                            this.m_checkBoxPointDataset.Checked = false;
                        }

                        if (types.Contains(DatasetType.Line))
                        {
                            this.m_checkBoxLineDataset.Enabled = true;
                            this.m_checkBoxLineDataset.Checked = true;
                            // Because the boxes are filled in point, line, region, text order,
                            // each new name is checked for duplicates against the boxes above it
                            // with their new names and against the boxes below it with their
                            // previous names.
                            textName = datasetName + "L";
                            this.m_textBoxLineDataset.Text = desDatasource.Datasets.GetAvailableDatasetName(textName);
                        }
                        else
                        {
                            this.m_checkBoxLineDataset.Enabled = false;
                            this.m_checkBoxLineDataset.Checked = false;
                        }

                        if (types.Contains(DatasetType.Region))
                        {
                            this.m_checkBoxRegionDataset.Enabled = true;
                            this.m_checkBoxRegionDataset.Checked = true;
                            textName = datasetName + "R";
                            this.m_textBoxRegionDataset.Text = desDatasource.Datasets.GetAvailableDatasetName(textName);
                        }
                        else
                        {
                            this.m_checkBoxRegionDataset.Enabled = false;
                            this.m_checkBoxRegionDataset.Checked = false;
                        }

                        if (types.Contains(DatasetType.Text))
                        {
                            this.m_checkBoxTextDataset.Enabled = true;
                            this.m_checkBoxTextDataset.Checked = true;
                            textName = datasetName + "T";
                            this.m_textBoxTextDataset.Text = desDatasource.Datasets.GetAvailableDatasetName(textName);
                        }
                        else
                        {
                            this.m_checkBoxTextDataset.Enabled = false;
                            this.m_checkBoxTextDataset.Checked = false;
                        }
                    }
                }

                // Runs on every path that does not throw, including the early exits above, so the
                // OK state matches the current selection.
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxPointDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Validation must come before SetButtonOKEnabled because the button state is
                // derived from the error strings this call sets or clears. The line, region and
                // text handlers below follow the same order.
                this.SetPointError();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxLineDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetLineError();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxRegionDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetRegionError();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxTextDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetTextError();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxPointDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A name box is usable only while its checkbox is checked. SetButtonOKEnabled
                // treats all four boxes being disabled as nothing to convert.
                this.m_textBoxPointDataset.Enabled = this.m_checkBoxPointDataset.Checked;
                if (this.m_checkBoxPointDataset.Checked)
                {
                    this.SetPointError();
                }
                else
                {
                    // An unchecked kind is not converted, so its error is removed. Otherwise an
                    // invalid name in a disabled box would still keep OK disabled. The other three
                    // checkbox handlers repeat this pattern.
                    this.m_errorPointText.Clear();
                }
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxLineDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxLineDataset.Enabled = this.m_checkBoxLineDataset.Checked;
                if (this.m_checkBoxLineDataset.Checked)
                {
                    this.SetLineError();
                }
                else
                {
                    this.m_errorLineText.Clear();
                }
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxRegionDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxRegionDataset.Enabled = this.m_checkBoxRegionDataset.Checked;
                if (this.m_checkBoxRegionDataset.Checked)
                {
                    this.SetRegionError();
                }
                else
                {
                    this.m_errorRegionText.Clear();
                }
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxTextDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxTextDataset.Enabled = this.m_checkBoxTextDataset.Checked;
                if (this.m_checkBoxTextDataset.Checked)
                {
                    this.SetTextError();
                }
                else
                {
                    this.m_errorText.Clear();
                }
                this.SetButtonOKEnabled();
            } 
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in the finally block, so it is reset even if the
            // conversion throws.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                this.StartConversionMessage();
                DateTime d1 = DateTime.Now;
                // Records the start of the function. DoConversion later reports success or failure
                // for the same ID, except after a cancel, where neither is reported.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DesktopCADToGISID);

                // SelectedItem is non-null here in normal use, because SetButtonOKEnabled keeps OK
                // disabled while the source dataset index is below zero.
                this.Conversion(this.m_comboBoxSrcDataset.SelectedItem.ToString());

                // After a cancel, the dialog stays open and every name box gets a fresh available
                // name from the target datasource. Otherwise the dialog closes.
                if (this.m_isSuspend)
                {
                    this.ResetAvailableName();
                }
                else
                {
                    this.Close();
                }

                // The completion message with elapsed time is written only for runs that were not
                // cancelled. If the run took 5 seconds, d2 - d1 is a five-second TimeSpan that
                // EndConversionMessage formats. The span also includes the Close call above.
                if (!this.m_isSuspend)
                {
                    DateTime d2 = DateTime.Now;
                    TimeSpan timeSpan = d2 - d1;
                    this.EndConversionMessage(timeSpan);
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Resetting the flag here keeps a cancel on one click from affecting the next
                // click.
                this.m_isSuspend = false;
                this.Cursor = Cursors.Default;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        # endregion

        #region 控件资源设置

        /// <summary>
        /// 控件资源初始化
        /// </summary>
        private void InitializeResource()
        {
            // Runs after InitializeComponent, so the resource strings replace the designer's
            // literal captions such as Datasource: and OK. Running it earlier would let the
            // designer text win.
            this.Text = AssistanceResources.String_Conversion_CADToGIS;
            this.m_groupBoxRootData.Text = Resources.String_GroupBox_SourceData;
            this.m_groupBoxDesData.Text = Resources.String_GroupBox_TargetData;
            this.m_labelDesDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelSrcDataset.Text = Resources.String_Label_Dataset;
            this.m_labelSrcDatasource.Text = Resources.String_Label_Datasource;

            this.m_checkBoxLineDataset.Text = AssistanceResources.String_LabelLineDataset;
            this.m_checkBoxPointDataset.Text = AssistanceResources.String_LabelPointDataset;
            this.m_checkBoxRegionDataset.Text = AssistanceResources.String_LabelRegionDataset;
            this.m_checkBoxTextDataset.Text = AssistanceResources.String_LabelTextDataset;

            this.m_buttonOK.Text = AssistanceResources.String_FormModelConvert_buttonMConvert;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 获取当前数据集中的目标数据类型
        /// </summary>
        private List<DatasetType> containsDatasetTypes()
        {
            // Returns the distinct kinds among Point, Line, Region and Text found in the selected
            // CAD dataset's geometries, in the order first seen; callers only test membership. A
            // null or non-CAD dataset gives an empty list. An empty recordset also gives an empty
            // list. An exception returns whatever was collected before it.
            List<DatasetType> types = new List<DatasetType>();
            try
            {
                Dataset srcDataset = this.m_comboBoxSrcDataset.SelectedDataset;
                DatasetVector dstCAD = null;

                if (srcDataset != null && srcDataset.Type == DatasetType.CAD)
                {
                    dstCAD = srcDataset as DatasetVector;
                    Geometry geometry = null;
                    // The recordset is opened over the source dataset with a static cursor, walked
                    // once, then closed and released after the scan.
                    Recordset recordset = dstCAD.GetRecordset(false, CursorType.Static);
                    List<GeometryType> lineGeoArray = new List<GeometryType>();
                    List<GeometryType> regionGeoArray = new List<GeometryType>();

                    # region LineArray & RegionArray
                    // These are the classification tables: the first seven geometry types count as
                    // lines and the next seven count as regions. GeoPoint and GeoText are tested
                    // directly below. Any other geometry type adds nothing, so a new mapping means
                    // extending these lists.
                    lineGeoArray.Add(GeometryType.GeoLineM);
                    lineGeoArray.Add(GeometryType.GeoLine);
                    lineGeoArray.Add(GeometryType.GeoArc);
                    lineGeoArray.Add(GeometryType.GeoBSpline);
                    lineGeoArray.Add(GeometryType.GeoCardinal);
                    lineGeoArray.Add(GeometryType.GeoCurve);
                    lineGeoArray.Add(GeometryType.GeoEllipticArc);

                    regionGeoArray.Add(GeometryType.GeoCircle);
                    regionGeoArray.Add(GeometryType.GeoRect);
                    regionGeoArray.Add(GeometryType.GeoRoundRect);
                    regionGeoArray.Add(GeometryType.GeoEllipse);
                    regionGeoArray.Add(GeometryType.GeoPie);
                    regionGeoArray.Add(GeometryType.GeoChord);
                    regionGeoArray.Add(GeometryType.GeoRegion);
                    #endregion

                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            // 数据集中已经包含4种类型，不需要遍历后续记录
                            if (types.Count >= 4)
                            {
                                break;
                            }

                            geometry = recordset.GetGeometry();

                            if (geometry != null)
                            {
                                Geometry[] geos = null;

                                // Compound geometries are split into their parts, so a compound
                                // holding a line and a text adds both Line and Text. A part that
                                // is itself a GeoCompound matches none of the checks below.
                                if (geometry.Type == GeometryType.GeoCompound)
                                {
                                    geos = (geometry as GeoCompound).Divide(false);
                                }
                                else
                                {
                                    geos = new Geometry[1];
                                    geos[0] = geometry;
                                }

                                // Each part is classified on its own, and a kind is added only
                                // once. Example: records holding a GeoCircle, then a compound of a
                                // GeoLine and a GeoText, produce Region, Line, Text in that order.
                                for (int i = 0; i < geos.Length; i++)
                                {
                                    if (geos[i].Type == GeometryType.GeoPoint && !types.Contains(DatasetType.Point))
                                    {
                                        types.Add(DatasetType.Point);
                                    }
                                    if (lineGeoArray.Contains(geos[i].Type) && !types.Contains(DatasetType.Line))
                                    {
                                        types.Add(DatasetType.Line);
                                    }
                                    if (regionGeoArray.Contains(geos[i].Type) && !types.Contains(DatasetType.Region))
                                    {
                                        types.Add(DatasetType.Region);
                                    }
                                    if (geos[i].Type == GeometryType.GeoText && !types.Contains(DatasetType.Text))
                                    {
                                        types.Add(DatasetType.Text);
                                    }
                                    // Each part, and then the record's own geometry, is handed to
                                    // ReleaseGeometry once classified, before the cursor moves to
                                    // the next record.
                                    CommonToolkit.ReleaseGeometry(ref geos[i]);
                                }
                                CommonToolkit.ReleaseGeometry(ref geometry);
                            }
                            recordset.MoveNext();
                        }
                    }

                    recordset.Close();
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this logs ex.Message rather than the stack trace. The
                // kinds found before the failure are still returned.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return types;
        }

        /// <summary>
        /// 点数据集名称验证
        /// </summary>
        private void SetPointError()
        {
            try
            {
                // The previous error is cleared first, so any error shown afterwards reflects the
                // current text. With no target datasource selected, the name is not checked at all
                // and the box stays error-free.
                this.m_errorPointText.Clear();
                string srcDatasetName = this.m_textBoxPointDataset.Text;
                Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;

                if (desDatasource != null)
                {
                    // A name is rejected when IsAvailableDatasetName reports it unusable in the
                    // target datasource, or when it duplicates another checked, error-free box.
                    // The error icon sits to the left of the box. Line, region and text validation
                    // below differ only in which box and provider they use.
                    if (!desDatasource.Datasets.IsAvailableDatasetName(srcDatasetName) || 
                        this.IsExistDatasetName(this.m_textBoxPointDataset.Name, this.m_textBoxPointDataset.Text))
                    {
                        this.m_errorPointText.SetIconAlignment(this.m_textBoxPointDataset, ErrorIconAlignment.MiddleLeft);
                        this.m_errorPointText.SetError(this.m_textBoxPointDataset, AssistanceResources.String_DatasetNameIsLawless);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 线数据集名称验证
        /// </summary>
        private void SetLineError()
        {
            try
            {
                this.m_errorLineText.Clear();
                string srcDatasetName = this.m_textBoxLineDataset.Text;
                Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;

                if (desDatasource != null)
                {
                    if (!desDatasource.Datasets.IsAvailableDatasetName(srcDatasetName) || 
                        this.IsExistDatasetName(this.m_textBoxLineDataset.Name, this.m_textBoxLineDataset.Text))
                    {
                        this.m_errorLineText.SetIconAlignment(this.m_textBoxLineDataset, ErrorIconAlignment.MiddleLeft);
                        this.m_errorLineText.SetError(this.m_textBoxLineDataset, AssistanceResources.String_DatasetNameIsLawless);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 面数据集名称验证
        /// </summary>
        private void SetRegionError()
        {
            try
            {
                this.m_errorRegionText.Clear();
                string srcDatasetName = this.m_textBoxRegionDataset.Text;
                Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;

                if (desDatasource != null)
                {
                    if (!desDatasource.Datasets.IsAvailableDatasetName(srcDatasetName) || 
                        this.IsExistDatasetName(this.m_textBoxRegionDataset.Name, this.m_textBoxRegionDataset.Text))
                    {
                        this.m_errorRegionText.SetIconAlignment(this.m_textBoxRegionDataset, ErrorIconAlignment.MiddleLeft);
                        this.m_errorRegionText.SetError(this.m_textBoxRegionDataset, AssistanceResources.String_DatasetNameIsLawless);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文本数据集名称验证
        /// </summary>
        private void SetTextError()
        {
            try
            {
                this.m_errorText.Clear();
                string srcDatasetName = this.m_textBoxTextDataset.Text;
                Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;

                if (desDatasource != null)
                {
                    if (!desDatasource.Datasets.IsAvailableDatasetName(srcDatasetName) || 
                        this.IsExistDatasetName(this.m_textBoxTextDataset.Name, this.m_textBoxTextDataset.Text))
                    {
                        this.m_errorText.SetIconAlignment(this.m_textBoxTextDataset, ErrorIconAlignment.MiddleLeft);
                        this.m_errorText.SetError(this.m_textBoxTextDataset, AssistanceResources.String_DatasetNameIsLawless);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取是否有重名的数据集
        /// </summary>
        private bool IsExistDatasetName(string name, string text)
        {
            // Returns true when text equals the name in another name box whose checkbox is checked
            // and whose provider currently holds no error. The box being checked is identified by
            // its control Name, and an unknown Name returns false. The comparison is ordinal and
            // case-sensitive, so RoadsP and roadsp do not clash.
            bool isExist = false;
            try
            {
                // The caller's own provider is cleared first, so that box's previous error does
                // not affect this check. Because only error-free boxes count, only the box
                // validated first in a duplicate pair is flagged. Example: point and line both
                // read RoadsP, so the point check flags point. A later line check then skips
                // point, because point now carries an error.
                if (name.Equals(this.m_textBoxPointDataset.Name))
                {
                    this.m_errorPointText.Clear();
                    // The other boxes are tested in point, line, region, text order, skipping the
                    // caller, and the nested else branches stop at the first match.
                    if (this.m_checkBoxLineDataset.Checked && this.m_errorLineText.GetError(this.m_textBoxLineDataset).Length <= 0 && text.Equals(this.m_textBoxLineDataset.Text))
                    {
                        isExist = true;
                    }
                    else
                    {
                        if (this.m_checkBoxRegionDataset.Checked && this.m_errorRegionText.GetError(this.m_textBoxRegionDataset).Length <= 0 && text.Equals(this.m_textBoxRegionDataset.Text))
                        {
                            isExist = true;
                        }
                        else
                        {
                            if (this.m_checkBoxTextDataset.Checked && this.m_errorText.GetError(this.m_textBoxTextDataset).Length <= 0 && text.Equals(this.m_textBoxTextDataset.Text))
                            {
                                isExist = true;
                            }
                        }
                    }
                }
                else if (name.Equals(this.m_textBoxLineDataset.Name))
                {
                    this.m_errorLineText.Clear();
                    if (this.m_checkBoxPointDataset.Checked && this.m_errorPointText.GetError(this.m_textBoxPointDataset).Length <= 0 && text.Equals(this.m_textBoxPointDataset.Text))
                    {
                        isExist = true;
                    }
                    else
                    {
                        if (this.m_checkBoxRegionDataset.Checked && this.m_errorRegionText.GetError(this.m_textBoxRegionDataset).Length <= 0 && text.Equals(this.m_textBoxRegionDataset.Text))
                        {
                            isExist = true;
                        }
                        else
                        {
                            if (this.m_checkBoxTextDataset.Checked && this.m_errorText.GetError(this.m_textBoxTextDataset).Length <= 0 && text.Equals(this.m_textBoxTextDataset.Text))
                            {
                                isExist = true;
                            }
                        }
                    }
                }
                else if (name.Equals(this.m_textBoxRegionDataset.Name))
                {
                    this.m_errorRegionText.Clear();
                    if (this.m_checkBoxPointDataset.Checked && this.m_errorPointText.GetError(this.m_textBoxPointDataset).Length <= 0 && text.Equals(this.m_textBoxPointDataset.Text))
                    {
                        isExist = true;
                    }
                    else
                    {
                        if (this.m_checkBoxLineDataset.Checked && this.m_errorLineText.GetError(this.m_textBoxLineDataset).Length <= 0 && text.Equals(this.m_textBoxLineDataset.Text))
                        {
                            isExist = true;
                        }
                        else
                        {
                            if (this.m_checkBoxTextDataset.Checked && this.m_errorText.GetError(this.m_textBoxTextDataset).Length <= 0 && text.Equals(this.m_textBoxTextDataset.Text))
                            {
                                isExist = true;
                            }
                        }
                    }
                }
                else if (name.Equals(this.m_textBoxTextDataset.Name))
                {
                    this.m_errorText.Clear();
                    if (this.m_checkBoxPointDataset.Checked && this.m_errorPointText.GetError(this.m_textBoxPointDataset).Length <= 0 && text.Equals(this.m_textBoxPointDataset.Text))
                    {
                        isExist = true;
                    }
                    else
                    {
                        if (this.m_checkBoxLineDataset.Checked && this.m_errorLineText.GetError(this.m_textBoxLineDataset).Length <= 0 && text.Equals(this.m_textBoxLineDataset.Text))
                        {
                            isExist = true;
                        }
                        else
                        {
                            if (this.m_checkBoxRegionDataset.Checked && this.m_errorRegionText.GetError(this.m_textBoxRegionDataset).Length <= 0 && text.Equals(this.m_textBoxRegionDataset.Text))
                            {
                                isExist = true;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isExist;
        }

        /// <summary>
        /// Each of the four names, checked or not, is replaced by the name GetAvailableDatasetName
        /// gives for its current text in the target datasource. When the text changes, that box's
        /// TextChanged handler revalidates the name and refreshes OK. Nothing changes when no
        /// target datasource is selected.
        /// </summary>
        private void ResetAvailableName()
        {
            try
            {
                Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;

                if (desDatasource != null)
                {
                    this.m_textBoxPointDataset.Text = desDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxPointDataset.Text);
                    this.m_textBoxLineDataset.Text = desDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxLineDataset.Text);
                    this.m_textBoxRegionDataset.Text = desDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxRegionDataset.Text);
                    this.m_textBoxTextDataset.Text = desDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxTextDataset.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置确定按钮的可用性
        /// </summary>
        private void SetButtonOKEnabled()
        {
            try
            {
                // Starts enabled and turns off on the first failing test: no source dataset, no
                // target datasource, or any of the four providers holding an error message. Errors
                // on unchecked boxes are cleared by their checkbox handlers, so they do not count.
                bool enabled = true;

                if (this.m_comboBoxSrcDataset.SelectedIndex < 0)
                {
                    enabled = false;
                }
                else if (this.m_comboBoxDesDatasource.SelectedIndex < 0)
                {
                    enabled = false;
                }
                else if (this.m_errorPointText.GetError(this.m_textBoxPointDataset).Length > 0)
                {
                    enabled = false;
                }
                else if (this.m_errorLineText.GetError(this.m_textBoxLineDataset).Length > 0)
                {
                    enabled = false;
                }
                else if (this.m_errorRegionText.GetError(this.m_textBoxRegionDataset).Length > 0)
                {
                    enabled = false;
                }
                else if (this.m_errorText.GetError(this.m_textBoxTextDataset).Length > 0)
                {
                    enabled = false;
                }
                // Checked separately from the chain above. Even when every test passes, OK stays
                // disabled when all four name boxes are disabled, for example when the scanned CAD
                // dataset yielded no recognised geometry.
                if (!this.m_textBoxPointDataset.Enabled && !this.m_textBoxLineDataset.Enabled && !this.m_textBoxRegionDataset.Enabled && !this.m_textBoxTextDataset.Enabled)
                {
                    enabled = false;
                }

                this.m_buttonOK.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 开始转换输出提示信息
        /// </summary>
        private void StartConversionMessage()
        {
            try
            {
                // The start message is written as Important output. A failure here is logged and
                // does not stop the conversion.
                string msg = AssistanceResources.String_StartConversionMessage;
                Application.ActiveApplication.Output.Output(msg, InfoType.Important);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 完成转换输出提示信息
        /// </summary>
        private void EndConversionMessage(TimeSpan timeSpan)
        {
            try
            {
                // The elapsed span is turned into text by _Toolkit.FormatTimeSpan and placed into
                // the resource template's format argument.
                string formattedTime = _Toolkit.FormatTimeSpan(timeSpan);
                string msg = string.Format(AssistanceResources.String_EndConversionMessage, formattedTime);
                Application.ActiveApplication.Output.Output(msg, InfoType.Important);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Conversion(string srcName)
        {
            try
            {
                // A new progress form is created for each run and titled with the dialog caption.
                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                // Assigned before DoWork so the conversion code reports to this run's form.
                // DoConversion reads the same form through m_progressForm for its message and
                // cancel state.
                _DataConversion.FormProgress = this.m_progressForm;
                this.m_progressForm.DoWork(new Func<bool>(this.DoConversion));
                // IsCancel is read once DoWork returns and copied into m_isSuspend for
                // m_buttonOK_Click. The target datasource's workspace tree node is refreshed
                // whether or not the run was cancelled.
                this.m_isSuspend = this.m_progressForm.IsCancel;

                // 刷新工作空间管理器中数据源的结点
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxDesDatasource.SelectedDatasource);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <returns>是否成功</returns>
        private bool DoConversion()
        {
            // The result stays false unless the run finished uncancelled and every requested kind
            // was created. An exception or a missing source or target also leaves it false.
            bool result = false;
            try
            {
                List<DatasetType> srcDatasetTypes = new List<DatasetType>();     // 选中要转换的数据类型
                DatasetVector srcCAD = null;
                Datasource desDatasource = null;
                string pointName = string.Empty;
                string lineName = string.Empty;
                string regionName = string.Empty;
                string textName = string.Empty;

                #region 获取参数
                Dataset dataset = this.m_comboBoxSrcDataset.SelectedDataset;

                // Any vector dataset is accepted here. The source combo lists only CAD datasets,
                // so a CAD dataset is what normally arrives.
                if (dataset != null && dataset is DatasetVector)
                {
                    srcCAD = dataset as DatasetVector;
                }

                desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;
                #endregion

                // With no usable source or target, nothing is converted, nothing is logged and
                // false is returned.
                if (srcCAD != null && desDatasource != null)
                {
                    this.m_progressForm.Message = string.Format(AssistanceResources.String_CADToGISProgressMessage, srcCAD.Name);

                    // Only checked kinds get a name, and unchecked kinds keep an empty string.
                    // srcDatasetTypes records which kinds were requested, so they can be compared
                    // with the results below.
                    if (this.m_checkBoxPointDataset.Checked)
                    {
                        pointName = this.m_textBoxPointDataset.Text;
                        srcDatasetTypes.Add(DatasetType.Point);
                    }
                    if (this.m_checkBoxLineDataset.Checked)
                    {
                        lineName = this.m_textBoxLineDataset.Text;
                        srcDatasetTypes.Add(DatasetType.Line);
                    }
                    if (this.m_checkBoxRegionDataset.Checked)
                    {
                        regionName = this.m_textBoxRegionDataset.Text;
                        srcDatasetTypes.Add(DatasetType.Region);
                    }
                    if (this.m_checkBoxTextDataset.Checked)
                    {
                        textName = this.m_textBoxTextDataset.Text;
                        srcDatasetTypes.Add(DatasetType.Text);
                    }

                    // Unchecked kinds are passed with an empty name. CADToGIS returns the kinds it
                    // actually created, and these are compared with the requested ones.
                    List<DatasetType> createdDatasetTypes = _DataConversion.CADToGIS(srcCAD, desDatasource, pointName, lineName, regionName, textName, FunctionID.DesktopCADToGISID);
                    string message = string.Empty;
                    bool resultFlag = true;

                    // A cancelled run only logs the cancel message. Neither FunctionFailed nor
                    // FunctionSuccess is recorded, and false is returned.
                    if (this.m_progressForm.IsCancel == true)
                    {
                        resultFlag = false;
                        message = AssistanceResources.String_MessageCancelConversion;
                        Application.ActiveApplication.Output.Output(message, InfoType.Important);
                    }
                    else
                    {
                        // One success or failure line is logged for each requested kind, and a
                        // requested kind missing from the created list marks the whole run failed.
                        // Example: point and text are requested and CADToGIS returns only Point,
                        // so point succeeds, text fails and FunctionFailed is recorded. Created
                        // kinds that were not requested are ignored.
                        if (srcDatasetTypes.Contains(DatasetType.Point))
                        {
                            if (createdDatasetTypes.Contains(DatasetType.Point))
                            {
                                message = string.Format(AssistanceResources.String_CADToPointSuccess, dataset.Name, pointName);
                            }
                            else
                            {
                                message = string.Format(AssistanceResources.String_CADToPointFailed, dataset.Name, pointName);
                                resultFlag = false;
                            }

                            Application.ActiveApplication.Output.Output(message, InfoType.Important);
                        }
                        if (srcDatasetTypes.Contains(DatasetType.Line))
                        {
                            if (createdDatasetTypes.Contains(DatasetType.Line))
                            {
                                message = string.Format(AssistanceResources.String_CADToLineSuccess, dataset.Name, lineName);
                            }
                            else
                            {
                                message = string.Format(AssistanceResources.String_CADToLineFailed, dataset.Name, lineName);
                                resultFlag = false;
                            }

                            Application.ActiveApplication.Output.Output(message, InfoType.Important);
                        }
                        if (srcDatasetTypes.Contains(DatasetType.Region))
                        {
                            if (createdDatasetTypes.Contains(DatasetType.Region))
                            {
                                message = string.Format(AssistanceResources.String_CADToRegionSuccess, dataset.Name, regionName);
                            }
                            else
                            {
                                message = string.Format(AssistanceResources.String_CADToRegionFailed, dataset.Name, regionName);
                                resultFlag = false;
                            }

                            Application.ActiveApplication.Output.Output(message, InfoType.Important);
                        }
                        if (srcDatasetTypes.Contains(DatasetType.Text))
                        {
                            if (createdDatasetTypes.Contains(DatasetType.Text))
                            {
                                message = string.Format(AssistanceResources.String_CADToTextSuccess, dataset.Name, textName);
                            }
                            else
                            {
                                message = string.Format(AssistanceResources.String_CADToTextFailed, dataset.Name, textName);
                                resultFlag = false;
                            }

                            Application.ActiveApplication.Output.Output(message, InfoType.Important);
                        }

                        // 调用相应接口，记录任务失败或成功
                        if (resultFlag == false)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DesktopCADToGISID);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DesktopCADToGISID);
                        }
                        result = resultFlag;
                    }
                }
            }
            catch (Exception ex)
            {
                // 调用相应接口，记录任务失败
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DesktopCADToGISID);
            }
            // The value goes back through the progress form's DoWork. m_buttonOK_Click itself
            // looks only at the cancel flag.
            return result;
        }
        #endregion
    }
}
