/*
 * Turns a point dataset into a line dataset by grouping points on a user-chosen connection field
 * and joining each group's points into one line. The designer-built controls feed state held in
 * fields: the source dataset and field come from the combo boxes, and the result datasource and
 * name come from the result group box. Clicking OK runs the conversion inside a progress form,
 * which calls back into the progress updates and polls for cancel. Afterwards it reports success
 * or failure, deletes a failed result, and refreshes the workspace tree. Smoothing, when checked,
 * is applied to the finished result dataset as one last step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class _FormPointToLine : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Last progress text sent to the progress form; it is rebuilt only when the whole-number
        /// percentage changes.
        /// </summary>
        private string m_strCurrentMessage = string.Empty;
        private string m_resultDatasetName;
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Point dataset being converted; set whenever the source dataset combo changes and read by
        /// the OK handler, the conversion and the distinct-value query.
        /// </summary>
        private DatasetVector m_srcDataset;
        /// <summary>
        /// Record count of the source dataset, used as the progress denominator and in the
        /// all-failed test; being static, every instance of this form shares it.
        /// </summary>
        private static int m_nTotalCount;
        private int m_currentPercent;
        private int m_prePercent;
        /// <summary>
        /// Maps each non-system field name of the source dataset to its type, so the result field
        /// can copy the type and filter values can be quoted to match it.
        /// </summary>
        private Dictionary<string, FieldType> m_fieldTypeList = null;
        private Datasource m_desDatasource = null;
        /// <summary>
        /// Counts connection values whose group holds only one point, which cannot form a line; it
        /// feeds the success message and the all-failed test.
        /// </summary>
        private int m_errorCount;
        //连接字段
        private string m_orderFiled = "SmID";
        /// <summary>
        /// Name of the connection field chosen in the field combo; it is used for grouping,
        /// filtering and the attribute copied onto each line.
        /// </summary>
        private string m_fielfName = string.Empty;

        public _FormPointToLine()
        {
            InitializeComponent();
            InitialResources();
            this.m_fieldTypeList = new Dictionary<string, FieldType>();
            // Only point datasets are offered as the source, so every record is expected to yield
            // a geometry whose inner point can be collected.
            this.m_comboBoxsrcDataset.DatasetTypes = new DatasetType[] { DatasetType.Point };
            this.m_comboBoxsrcDataset.Datasource = this.m_comboBoxsrcDatasource.SelectedDatasource;
            // Read-only datasources are excluded because the result dataset is created in the
            // chosen datasource.
            this.m_comboBoxdesDatasource.IncludeReadOnly = false;
            this.m_desDatasource = this.m_comboBoxdesDatasource.SelectedDatasource;
            this.m_checkBoxsmooth.Checked = false;
            this.m_resultDatasetName = "resultLine";
        }
        /// <summary>
        /// Runs on Load to set defaults: smoothing starts disabled at 2, the result name is made
        /// unique in the target datasource, and the field combo and type map are filled from the
        /// selected source dataset.
        /// </summary>
        private void InitialControlText()
        {
            this.m_textBoxSmooth.Enabled = false;
            this.m_textBoxSmooth.Value = 2;
            if (m_desDatasource != null)
            {
                // GetAvailableDatasetName returns a name not yet taken in the datasource, so an
                // existing dataset with the default name is never overwritten.
                this.m_resultDatasetName = m_desDatasource.Datasets.GetAvailableDatasetName(m_resultDatasetName);
            }
            this.m_textBoxdesDatasetName.Text = m_resultDatasetName;

            DatasetVector srcVector = m_comboBoxsrcDataset.SelectedDataset as DatasetVector;
            if (srcVector != null)
            {
                this.m_comboBoxfield.Items.Clear();
                this.m_fieldTypeList.Clear();
                FieldInfos fieldInfos = srcVector.FieldInfos;
                foreach (FieldInfo fieldinfo in fieldInfos)
                {
                    // System fields are left out, so only user fields can serve as the connection
                    // field.
                    if (!fieldinfo.IsSystemField)
                    {
                        this.m_comboBoxfield.Items.Add(fieldinfo.Name);
                        this.m_fieldTypeList.Add(fieldinfo.Name, fieldinfo.Type);
                    }
                }
                this.m_comboBoxfield.SelectedIndex = 0;
                this.m_fielfName = this.m_comboBoxfield.SelectedItem.ToString();
            }
        }

        public void InitialResources()
        {
            this.Text = AssistanceResources.String_DCT_POINT_LINE;
            this.m_groupBoxSourceData.Text = Properties.Resources.String_GroupBox_SourceData;
            this.m_groupBoxparam.Text = Properties.Resources.String_GroupBox_ParamSetting;
            this.m_groupBoxresult.Text = Properties.Resources.String_GroupBox_ResultData;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_labelsrcDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_labelsmoothness.Text = AssistanceResources.String_Smoothness;
            this.m_labeldesDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelsrcDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_labelfield.Text = AssistanceResources.String_ConnctionField;
            this.m_checkBoxsmooth.Text = AssistanceResources.String_SmoothLine;
        }

        private void _FormPointToLine_Load(object sender, EventArgs e)
        {
            this.InitialControlText();
            CheckButtonEnbaled();
        }

        /// <summary>
        /// Validates the result name on each edit; a name that is taken or invalid shows an error
        /// icon, and CheckButtonEnbaled then reads that error text to disable OK.
        /// </summary>
        private void m_textBoxdesDatasetName_TextChanged(object sender, System.EventArgs e)
        {
            if (!m_comboBoxdesDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxdesDatasetName.Text))
            {
                this.m_errorProvider.SetIconAlignment(this.m_textBoxdesDatasetName, ErrorIconAlignment.MiddleLeft);
                this.m_errorProvider.SetError(this.m_textBoxdesDatasetName, AssistanceResources.String_DatasetNameNotNull);
            }
            else
            {
                // Clear removes every error this provider shows, which is enough here because the
                // name box is the only control it marks.
                this.m_errorProvider.Clear();
            }
            CheckButtonEnbaled();
        }

        /// <summary>
        /// When the target datasource changes, the result name is made unique again for that
        /// datasource; setting the text box raises TextChanged, which revalidates it.
        /// </summary>
        private void m_comboBoxdesDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_desDatasource = m_comboBoxdesDatasource.SelectedDatasource;
            m_resultDatasetName = this.m_textBoxdesDatasetName.Text;
            // A name holding the suffix pattern goes back to the base name before a new unique
            // name is taken, so for example "resultLine_1" becomes "resultLine" and then whatever
            // free name the new datasource gives for it.
            if (m_resultDatasetName.Contains("resultLine_"))
            {
                m_resultDatasetName = "resultLine";
            }
            m_resultDatasetName = m_comboBoxdesDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_resultDatasetName);
            this.m_textBoxdesDatasetName.Text = m_resultDatasetName;
        }

        private void m_comboBoxsrcDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.m_comboBoxsrcDataset.Datasource = this.m_comboBoxsrcDatasource.SelectedDatasource;
            CheckButtonEnbaled();
        }

        /// <summary>
        /// 检查按钮状态
        /// </summary>
        public void CheckButtonEnbaled()
        {
            // OK is enabled only when a source dataset and datasource are selected, the name box
            // shows no error text, and the smoothness box holds a valid value; a failed check
            // disables it.
            if (m_comboBoxsrcDataset.SelectedDataset != null
                && this.m_errorProvider.GetError(this.m_textBoxdesDatasetName) == string.Empty
                && m_comboBoxsrcDatasource.SelectedDatasource != null
                && m_textBoxSmooth.CurrentErrorType == TextBoxNumeric.ErrorType.NotError)
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            {
                this.m_buttonOK.Enabled = false;
            }
        }

        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The progress form runs DoConversion and returns its result; DoConversion reads
                // m_progressForm to report progress and to check for cancel, so it must be
                // assigned before DoWork.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);

                if (m_progressForm.DoWork(DoConversion))
                {
                    string infoString = string.Format(AssistanceResources.String_PointToLineSucceed, this.m_srcDataset.Name,
                        this.m_resultDatasetName, this.m_srcDataset.Name, m_errorCount.ToString());
                    Application.ActiveApplication.Output.Output(infoString);
                }
                else
                {
                    // On failure or cancel, the partly built result dataset is deleted so no
                    // incomplete output is left in the datasource.
                    if (this.m_desDatasource.Datasets.Contains(m_resultDatasetName))
                    {
                        this.m_desDatasource.Datasets.Delete(m_resultDatasetName);
                    }
                    string infoString = string.Format(AssistanceResources.String_PointToLineFailed, this.m_srcDataset.Name, this.m_resultDatasetName);
                    Application.ActiveApplication.Output.Output(infoString);
                }
                // The tree is refreshed on both paths, since the datasource gained or lost a
                // dataset.
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_desDatasource);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds one line per distinct connection value: it lists the values, creates the line
        /// dataset, then for each value queries the matching points, joins their inner points in
        /// query order, and adds the line with the value as its attribute. It returns false on
        /// cancel, on an exception, or when the error count equals the total record count.
        /// </summary>
        private bool DoConversion()
        {
            //执行具体的操作
            List<string> keyValus = this.Distinct(m_fielfName);
            bool result = true;

            #region 执行操作
            DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(m_resultDatasetName, DatasetType.Line);
            // The result keeps the source's encode type, so coordinates are stored the same way in
            // both datasets.
            datasetVectorInfo.EncodeType = this.m_srcDataset.EncodeType;
            DatasetVector resultDatasetVectorLine = m_desDatasource.Datasets.Create(datasetVectorInfo);

            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            // 连线是临时生成的，在循环之外生成以后进行累加新的一条线
            GeoLine geoLine = null;
            Dictionary<string, object> values = new Dictionary<string, object>();

            try
            {
                // 处理线结果数据集时，先执行一下关闭操作，防止编辑状态无法创建字段信息和添加记录信息
                if (resultDatasetVectorLine.Type == DatasetType.Line)
                {
                    resultDatasetVectorLine.Close();
                    if (!resultDatasetVectorLine.FieldInfos.Contains(m_fielfName))
                    {
                        // The connection field is added to the result with the source field's
                        // type, so the value copied onto each line keeps its type.
                        resultDatasetVectorLine.FieldInfos.Add(new FieldInfo(m_fielfName,
                            this.m_fieldTypeList[this.m_fielfName]));
                    }
                    int nCurrent = 0;
                    m_nTotalCount = m_srcDataset.RecordCount;
                    desRecordset = resultDatasetVectorLine.GetRecordset(false, CursorType.Dynamic);
                    // 每次循环中使用查询条件进行查找，每次查找到相同类型字段的记录信息后都要将其转为线
                    // 使用查找方式“AttributeFilter = m_fielfName = typeKeyValue;”的方式
                    // 在查找方式下的查找出来的记录信息都是有类型限制的一组数据集，这样通过转线的方式就可以
                    // 将有等值属性的点记录集合转为一类属性下的线记录集合
                    var queryParameter = new QueryParameter();
                    queryParameter.AttributeFilter = string.Empty;
                    Point2Ds point2Ds = new Point2Ds();
                    string connectionName = string.Empty;
                    foreach (var typeKeyValue in keyValus)
                    {
                        // 进度条退出操作
                        if (m_progressForm.IsCancel)
                        {
                            result = false;
                            break;
                        }
                        // Builds a filter such as Name='A' for a text field or Code=3 for a
                        // numeric one; FormatFilterValue decides on the quoting.
                        connectionName = m_fielfName + "=" + this.FormatFilterValue(typeKeyValue);
                        queryParameter.AttributeFilter = connectionName;
                        // The recordset from the previous value is released before each new query,
                        // so only one source recordset is open at a time.
                        CommonToolkit.ReleaseRecordset(ref srcRecordset);
                        srcRecordset = m_srcDataset.Query(queryParameter);
                        // Reads the connection value once per group from the query result; it
                        // becomes the attribute written with this group's line.
                        var valueObject = srcRecordset.GetFieldValue(m_fielfName);
                        values.Clear();
                        values.Add(m_fielfName, valueObject);
                        // 先决条件目标记录集要存在可用，并且查询源记录集的记录大于0
                        if (desRecordset != null && srcRecordset != null && srcRecordset.RecordCount > 0)
                        {
                            // 统计错误记录数量
                            if (srcRecordset.RecordCount <= 1)
                            {
                                // A group with a single point is counted as an error and skipped,
                                // because one point cannot make a line.
                                m_errorCount++;
                                continue;
                            }
                            // 这个位置只有源记录集的记录数大于等于2的时候才会执行
                            // 批量编辑
                            Recordset.BatchEditor batchEditor = desRecordset.Batch;
                            if (batchEditor != null)
                            {
                                // With a batch editor, added records are written in blocks of up
                                // to MaxRecordCount rather than one at a time.
                                batchEditor.MaxRecordCount = _Toolkit.MaxRecordCount;
                                batchEditor.Begin();
                            }
                            srcRecordset.MoveFirst();
                            while (!srcRecordset.IsEOF)
                            {
                                if (m_progressForm.IsCancel)
                                {
                                    result = false;
                                    break;
                                }
                                else
                                {
                                    // 显示进度
                                    this.UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nCurrent);
                                }
                                Geometry geometry = srcRecordset.GetGeometry();
                                // Each point geometry adds its inner point, and the line's vertex
                                // order follows the order in which the query returns the records.
                                point2Ds.Add(geometry.InnerPoint);
                                srcRecordset.MoveNext();
                            }
                            if (m_progressForm.IsCancel)
                            {
                                result = false;
                                break;
                            }
                            // 转线
                            geoLine = new GeoLine(point2Ds);
                            // Because of short-circuit evaluation, a line is added only if it has
                            // positive length; a direct Update follows only when no batch editor
                            // exists, as the batch editor commits its own records.
                            if (geoLine != null && geoLine.Length > 0 && desRecordset.AddNew(geoLine, values) && batchEditor == null)
                            {
                                desRecordset.Update();
                            }
                            // The point list is shared across groups, so it is cleared here before
                            // the next group is collected.
                            point2Ds.Clear();
                            if (batchEditor != null)
                            {
                                batchEditor.Update();
                            }
                        }
                        // 如果存在一类属性的记录数大于等于2，就表示是成功的。
                        result = true;
                        // Groups are compared with records, so for example 3 points with values A,
                        // B and C give 3 one-point groups, the count becomes 3, equals the total
                        // of 3, and the run reports failure.
                        if (m_errorCount == m_nTotalCount)
                        {
                            result = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                result = false;
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
            }
            // 释放源记录集
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            // 释放目标记录集
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            #endregion
            // Smoothing runs on the whole result dataset after every recordset is released, with a
            // whole-number smoothness taken from the box (limited to 2 to 5 by its settings).
            if (this.m_checkBoxsmooth.Checked)
            {
                resultDatasetVectorLine.Smooth(System.Convert.ToInt32(m_textBoxSmooth.Value), false);
            }
            this.m_desDatasource.Refresh();
            return result;
        }

        /// <summary>
        /// 按连接字段类型格式化查询条件中的值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string FormatFilterValue(string value)
        {
            // Text, wide-text and char fields get single quotes, and embedded quotes are doubled,
            // so O'Neil becomes 'O''Neil'. Other types, or a field not found in the type map, pass
            // the value through as written.
            FieldType fieldType;
            if (value != null
                && this.m_fieldTypeList.TryGetValue(this.m_fielfName, out fieldType)
                && (fieldType == FieldType.Text || fieldType == FieldType.WText || fieldType == FieldType.Char))
            {
                return "'" + value.Replace("'", "''") + "'";
            }
            return value;
        }

        //显示进度
        private void UpdateProgress(string strMsg, int nCurrent)
        {
            try
            {
                // 获取当前处理进度
                m_currentPercent = nCurrent * 100 / m_nTotalCount;
                if (m_prePercent != m_currentPercent)
                {
                    m_prePercent = m_currentPercent;

                    // 更新当前进度
                    m_strCurrentMessage = String.Format(strMsg, nCurrent, m_nTotalCount);
                    m_progressForm.UpdateProgress(m_strCurrentMessage, Math.Min(m_currentPercent, 100));
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 查找当前字段与之对应的值  
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private List<string> Distinct(string fieldName)
        {
            // Lists the distinct non-null values of the field in sorted order, using GroupBy and
            // OrderBy on a geometry-free static query.
            List<string> distincKeyValues = new List<string>();
            try
            {
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.ResultFields = new string[] { fieldName };
                queryParameter.GroupBy = new string[] { fieldName };
                queryParameter.OrderBy = new string[] { fieldName };
                queryParameter.CursorType = CursorType.Static;
                queryParameter.HasGeometry = false;
                Recordset srcRecordset = this.m_srcDataset.Query(queryParameter);
                srcRecordset.MoveFirst();
                while (!srcRecordset.IsEOF)
                {
                    object fieldValue = srcRecordset.GetFieldValue(fieldName);
                    if (fieldValue != null)
                    {
                        string stringValue = fieldValue.ToString();
                        if (fieldValue is double)
                        {
                            // Doubles use the round-trip "R" format, so the text placed into the
                            // filter parses back to the stored value and the equality query still
                            // matches.
                            stringValue = ((double)fieldValue).ToString("R");
                        }
                        distincKeyValues.Add(stringValue);
                    }
                    srcRecordset.MoveNext();
                }
                // Any exception is swallowed, so the caller gets the values gathered so far or an
                // empty list, and DoConversion then has nothing to convert.
                srcRecordset.Dispose();
            }
            catch (Exception)
            {
            }
            return distincKeyValues;
        }

        /// <summary>
        /// 获取拟合算法
        /// </summary>
        /// <param name="methodString"></param>
        /// <returns></returns>
        private SmoothMethod GetSmoothMethodByString(string methodString)
        {
            // Maps two specific method names to BSpline and Polish; any other text gives
            // SmoothMethod.None.
            SmoothMethod method = SmoothMethod.None;
            try
            {
                if (methodString == "B样条法")
                {
                    method = SmoothMethod.BSpline;
                }
                else if (methodString == "磨角法")
                {
                    method = SmoothMethod.Polish;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return method;
        }

        /// <summary>
        /// Changing the source dataset rebuilds the field combo and type map together, so both
        /// always describe the same dataset; selecting index 0 raises the field handler, which sets
        /// the connection field.
        /// </summary>
        private void m_comboBoxsrcDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_srcDataset = this.m_comboBoxsrcDataset.SelectedDataset as DatasetVector;
            this.m_comboBoxfield.Items.Clear();
            this.m_fieldTypeList.Clear();
            if (this.m_srcDataset != null)
            {
                foreach (FieldInfo fieldinfo in this.m_srcDataset.FieldInfos)
                {
                    if (!fieldinfo.IsSystemField)
                    {
                        this.m_comboBoxfield.Items.Add(fieldinfo.Name);
                        this.m_fieldTypeList.Add(fieldinfo.Name, fieldinfo.Type);
                    }
                }
                if (this.m_comboBoxfield.Items.Count > 0)
                {
                    this.m_comboBoxfield.SelectedIndex = 0;
                }
            }
        }

        private void m_comboBoxfield_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the connection field in step with the combo; DoConversion and
            // FormatFilterValue read it.
            this.m_fielfName = this.m_comboBoxfield.SelectedItem.ToString();
        }
        /// <summary>
        /// 拟合复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxsmooth_CheckedChanged(object sender, EventArgs e)
        {
            // The smoothness box is editable only while smoothing is checked, matching the check
            // box that DoConversion tests.
            this.m_textBoxSmooth.Enabled = this.m_checkBoxsmooth.Checked;
        }

    }
}
