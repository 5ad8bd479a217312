/*
 * Shows a dialog for choosing a datasource, one of its point datasets, optional append-height and
 * role fields, and an SQL filter, then converts the matching records into VisibilityAnalystData
 * entries. Choices cascade: changing the datasource rebuilds the dataset list, and changing the
 * dataset rebuilds both field lists. After the dialog closes with OK, a caller can read the
 * selections through the form's properties and pass a dataset to Import, which queries it with the
 * filter text. Each handler catches its own exceptions and writes the stack trace to the
 * application output instead of throwing.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 可视域分析-导入点数据窗口
    /// </summary>
    public partial class _FormVisibilityImportDatasetToPoint : SuperMap.Desktop.UI.UIForm
    {
        //Workspace
        private Workspace m_workspace = Application.ActiveApplication.Workspace;

        /// <summary>
        /// Fills the datasource list from the workspace, selects the first active datasource or
        /// else the workspace's first one, and then fills the dataset and field lists. An exception
        /// at any step is only logged, so the form can still open with some lists left empty.
        /// </summary>
        public _FormVisibilityImportDatasetToPoint()
        {
            try
            {
                this.InitializeComponent();
                for (int i = 0; i < m_workspace.Datasources.Count; i++)
                {
                    this.m_comboBoxDatasource.Add(m_workspace.Datasources[i]);
                }
                if (Application.ActiveDatasources.Length > 0)
                {
                    this.m_comboBoxDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else
                {
                    this.m_comboBoxDatasource.SelectedDatasource = this.m_workspace.Datasources[0];
                }

                this.RefreshDatasetControl();
                // The handler is attached only after the initial selection is made, so setting
                // SelectedDatasource above does not run RefreshDatasetControl a second time.
                this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗口Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormVisibilityImportDatasetToPoint_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Replaces the English texts set at design time with localized resource strings
                // once the form loads.
                InitializeResource();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 控件及窗口的初始化

        /// <summary>
        /// 初始化控件显示内容
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Import_formText;
                this.m_labelDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_labelFieldAddHeight.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Import_labelFieldAppendHeight;
                this.m_labelFieldRole.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Import_labelFieldRole;
                this.m_labelExpression.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Import_labelExpression;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新导入数据集控件
        /// </summary>
        private void RefreshDatasetControl()
        {
            try
            {
                // The dataset list is rebuilt from scratch on every datasource change, so datasets
                // from the previous datasource never remain.
                this.m_comboBoxDataset.Items.Clear();
                for (int i = 0; i < this.ImportDatasource.Datasets.Count; i++)
                {
                    // Only datasets of type Point are offered, because Import reads each record's
                    // geometry as a GeoPoint.
                    if (this.ImportDatasource.Datasets[i].Type == DatasetType.Point)
                    {
                        this.m_comboBoxDataset.Add(this.ImportDatasource.Datasets[i]);
                    }
                }
                if (this.m_comboBoxDataset.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which already refreshes the
                    // fields. The explicit call below is still needed when no point dataset
                    // exists, because then no selection change occurs and the old field lists
                    // would stay.
                    this.m_comboBoxDataset.SelectedIndex = 0;
                }

                this.RefreshFieldsControl();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }




        /// <summary>
        /// 更新字段控件
        /// </summary>
        private void RefreshFieldsControl()
        {
            try
            {
                this.m_comboBoxFieldAppendHeight.Items.Clear();
                this.m_comboBoxFieldRole.Items.Clear();
                int indexAppendHeight = 0;
                int indexRole = 0;
                // A blank first entry stands for "no field". Leaving it selected makes
                // AddHeightFieldName or RoleFieldName an empty string, and Import then skips that
                // field.
                this.m_comboBoxFieldAppendHeight.Items.Add(string.Empty);
                this.m_comboBoxFieldRole.Items.Add(string.Empty);
                if (this.ImportDataset != null)
                {
                    for (int i = 0; i < this.ImportDataset.FieldCount; i++)
                    {
                        SuperMap.Data.FieldInfo info = this.ImportDataset.FieldInfos[i];
                        // Fields of the excluded types (Boolean, Byte, Char, Date, Text, WText)
                        // are left out of both lists. For example, Double or Int32 fields appear,
                        // while a Text field does not.
                        if (info.Type != FieldType.Boolean && info.Type != FieldType.Byte && info.Type != FieldType.Char && info.Type != FieldType.Date
                            && info.Type != FieldType.Text && info.Type != FieldType.WText)
                        {
                            int j = this.m_comboBoxFieldAppendHeight.Items.Add(info.Caption);
                            int k = this.m_comboBoxFieldRole.Items.Add(info.Caption);
                            // The match is a case-sensitive substring test, and a later match
                            // overwrites an earlier one. With fields "AppendHeight" and
                            // "AppendHeight2", the second becomes preselected. If nothing matches,
                            // the index stays 0, which is the blank entry.
                            if (info.Caption.Contains("AppendHeight"))
                            {
                                indexAppendHeight = j;
                            }
                            if (info.Caption.Contains("Role"))
                            {
                                indexRole = k;
                            }
                        }
                    }
                }
                // Because of the blank entry added above, each list has at least one item here.
                if (this.m_comboBoxFieldAppendHeight.Items.Count > 0)
                {
                    this.m_comboBoxFieldAppendHeight.SelectedIndex = indexAppendHeight;
                }
                if (this.m_comboBoxFieldRole.Items.Count > 0)
                {
                    this.m_comboBoxFieldRole.SelectedIndex = indexRole;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入数据源选择事件，修改数据集的控件内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.RefreshDatasetControl();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入数据集选择事件,修改字段控件内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.RefreshFieldsControl();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 编辑SQL过滤表达式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonExpression_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The editor works on the dataset currently selected in the form. Its edited
                // sentence is copied back only when it closes with OK, so cancelling keeps the
                // previous filter text.
                SuperMap.Desktop.UI.SQLExpressionForm sqlEditer = new SuperMap.Desktop.UI.SQLExpressionForm(new Dataset[] { this.ImportDataset });
                sqlEditer.SQLSentence = this.m_textBoxExpression.Text;
                if (sqlEditer.ShowDialog(this) == DialogResult.OK)
                {
                    this.m_textBoxExpression.Text = sqlEditer.SQLSentence;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 窗口OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Setting DialogResult to OK tells the code that showed this form to read the
                // selected datasource, dataset, fields and filter.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗口Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 解析数据集为可视数据
        /// </summary>
        /// <param name="pointDataset"></param>
        /// <returns></returns>
        internal VisibilityAnalystData[] Import(DatasetVector pointDataset)
        {
            VisibilityAnalystData[] datas = null;
            SuperMap.Data.Recordset recordset = null;
            try
            {
                if (pointDataset != null)
                {
                    // The filter box text is used as the query condition. A static cursor lets the
                    // loop walk every record with MoveFirst and MoveNext.
                    recordset = pointDataset.Query(this.m_textBoxExpression.Text, CursorType.Static);
                    datas = new VisibilityAnalystData[recordset.RecordCount];
                    // When no record matches, the message is written and the form is shown again
                    // modally. After that dialog closes, the empty array created above is
                    // returned.
                    if (recordset == null || recordset.RecordCount == 0)
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Import_ExpressionError, InfoType.Impentant);
                        this.ShowDialog();
                    }
                    else
                    {
                        // Records are read in cursor order, filling one array slot per record, so
                        // datas[i] matches the i-th record of the query.
                        recordset.MoveFirst();
                        for (int i = 0; i < recordset.RecordCount; i++)
                        {
                            var pointAnalystData = new VisibilityAnalystData();
                            var geoPoint = recordset.GetGeometry() as SuperMap.Data.GeoPoint;
                            pointAnalystData.X = geoPoint.X;
                            pointAnalystData.Y = geoPoint.Y;
                            if (!string.IsNullOrEmpty(this.AddHeightFieldName))
                            {
                                double appendHeight = 0;
                                // A missing or unparsable value becomes 0: Convert.ToString(null)
                                // yields an empty string, TryParse then fails and sets
                                // appendHeight to 0. For example, the value 12.5 gives 12.5, and
                                // "abc" gives 0.
                                double.TryParse(Convert.ToString(recordset.GetFieldValue(this.AddHeightFieldName)), out appendHeight);
                                pointAnalystData.AppendHeight = appendHeight;
                            }
                            if (!string.IsNullOrEmpty(this.RoleFieldName))
                            {
                                var role = recordset.GetFieldValue(this.RoleFieldName);
                                // When the role field holds null, Role is not assigned and keeps
                                // the default from the VisibilityAnalystData constructor.
                                if (role != null)
                                {
                                    var roleValue = role.ToString();
                                    double tempRole = 0;
                                    if (!string.IsNullOrEmpty(roleValue))
                                    {
                                        double.TryParse(roleValue, out tempRole);
                                        // Only 0 and 1 are kept as role values. For example, "1"
                                        // gives 1, while "2", "0.5" or unparsable text all become
                                        // 0. The integer cast below therefore only ever sees 0 or
                                        // 1.
                                        if (tempRole != 0 && tempRole != 1)
                                        {
                                            tempRole = 0;
                                        }
                                    }
                                    pointAnalystData.Role = (VisibilityRole)(int)tempRole;
                                }
                            }
                            datas[i] = pointAnalystData;
                            recordset.MoveNext();
                        }
                    }
                }
                // This returns null when pointDataset is null, an empty array when the query
                // matched nothing, and otherwise one entry per record.
                return datas;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // A failure while reading records returns null instead of a partly filled array,
                // so callers can tell an error apart from an empty result.
                return null;
            }
            finally
            {
                // The recordset is released on every path, including after an exception and after
                // the return statements above.
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }

    }
}
