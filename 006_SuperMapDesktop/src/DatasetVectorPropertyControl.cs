/*
 * Shows the properties of one vector dataset in an editable panel and writes edited values back to
 * it. Assigning the DatasetVector property, or pressing Reset, runs UpdataDatasetVectorInfo in
 * load mode, which copies the record count, charset, spatial index name, file-cache and read-only
 * flags and four tolerance values into the controls. Pressing Apply runs it in save mode, which
 * copies the controls back onto the held dataset and then raises OnDataPropertyChanged. Edit
 * handlers call SetModifyed(true) to enable Apply and Reset, and a load or save that completes
 * ends with SetModifyed(false). A static, lazily built table maps spatial index types to display
 * names in both directions, and a separate button deletes the dataset's cache folder under the
 * application's startup directory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.IO;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Property page for a DatasetVector; it holds one dataset reference in m_datasetVector, and
    /// every load, save and cache action works on that reference.
    /// </summary>
    public class DatasetVectorPropertyControl : DataPropertyControl
    {
        /// <summary>
        /// 节点捕捉缓冲区
        /// </summary>
        private double m_dNodeSnap;

        /// <summary>
        /// 节点处理缓冲区容限
        /// </summary>
        private double m_dGrain;

        /// <summary>
        /// 悬挂弧缓冲区
        /// </summary>
        private double m_dDangle;

        /// <summary>
        /// 小多边形处理容限
        /// </summary>
        private double m_dSmallPolygon;

        /// <summary>
        /// 数据集矢量
        /// </summary>
        private DatasetVector m_datasetVector;

        /// <summary>
        /// 空间索引类型
        /// </summary>
        private static Dictionary<SpatialIndexType, string> m_SpatialIndexTypes = null;

        /// <summary>
        /// Designer container released in Dispose; the control fields below are created and laid
        /// out by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCharSet;
        private SuperMap.Desktop.UI.UILabel m_labelToleranceSmallPolygon;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxReadOnly;
        private SuperMap.Desktop.UI.UILabel m_labelToleranceGrain;
        private SuperMap.Desktop.UI.UILabel m_labelToleranceFuzzy;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelToleranceDangle;
        private SuperMap.Desktop.UI.UILabel m_labelCharSet;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFileCache;
        private SuperMap.Desktop.UI.UILabel m_labelRecordCount;
        private SuperMap.Desktop.UI.UILabel m_labelSpatialIndexType;
        private SuperMap.Desktop.UI.UIButton m_buttonResume;
        private SuperMap.Desktop.UI.UITextBox m_textBoxSpatialIndexType;
        private SuperMap.Desktop.UI.UITextBox m_textBoxRecordCount;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDatasetVector;
        /// <summary>
        /// The four TextBoxNumeric fields hold the tolerance values that are edited here; the
        /// constructor sets their MinValue to 0 and wires their TextChanged handlers.
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxToleranceNodeSnap;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxToleranceSmallPolygon;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxToleranceDangle;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxToleranceGrain;
        private SuperMap.Desktop.UI.UIButton m_CustomizeButtonToleranceClear;
        private SuperMap.Desktop.UI.UIButton m_CustomizeButtonToleranceDefault;
        private SuperMap.Desktop.UI.UIButton m_customizeButtonClearCache;

        /// <summary>
        /// 构造方法
        /// </summary>
        public DatasetVectorPropertyControl()
        {
            // InitializeComponent must run first, because every statement below touches controls
            // that it creates.
            InitializeComponent();

            this.m_datasetVector = null;
            m_dNodeSnap = 0;
            m_dGrain = 0;
            m_dDangle = 0;
            m_dSmallPolygon = 0;
            // Starts with Apply and Reset disabled, since nothing has been edited yet.
            this.SetModifyed(false);

            // 事件
            this.Load += new EventHandler(DatasetVectorPropertyToleranceControl_Load);

            // These TextChanged subscriptions are made here rather than in InitializeComponent.
            // Any later assignment to a box's Value, including during a load, marks the panel as
            // modified until the final SetModifyed(false) of that load.
            this.m_textBoxToleranceDangle.MinValue = 0;
            this.m_textBoxToleranceDangle.TextChanged += new EventHandler(m_textBoxToleranceDangle_TextChanged);
            this.m_textBoxToleranceGrain.MinValue = 0;
            this.m_textBoxToleranceGrain.TextChanged += new EventHandler(m_textBoxToleranceGrain_TextChanged);
            this.m_textBoxToleranceSmallPolygon.MinValue = 0;
            this.m_textBoxToleranceSmallPolygon.TextChanged += new EventHandler(m_textBoxToleranceSmallPolygon_TextChanged);
            this.m_textBoxToleranceNodeSnap.MinValue = 0;
            this.m_textBoxToleranceNodeSnap.TextChanged += new EventHandler(m_textBoxToleranceFuzzy_TextChanged);
        }

        /// <summary>
        /// 矢量数据集
        /// </summary>
        public DatasetVector DatasetVector
        {
            // Returns the reference last assigned or loaded; it is null until a dataset is set.
            get
            {
                return this.m_datasetVector;
            }
            // Assigning a dataset immediately fills every control from it. Assigning null makes
            // the load branch dereference a null dataset; the exception is caught and logged
            // inside UpdataDatasetVectorInfo, so the controls keep their previous contents.
            set
            {
                this.m_datasetVector = value;
                this.UpdataDatasetVectorInfo(this.m_datasetVector, false);
            }
        }

        /// <summary>
        /// 空间索引类型与名称的匹配
        /// </summary>
        private static Dictionary<SpatialIndexType, string> SpatialIndexTypes
        {
            // Built on first use and then reused for the life of the process; it holds exactly
            // five entries, one for each SpatialIndexType listed below, with names taken from the
            // resources.
            get
            {
                if (m_SpatialIndexTypes == null)
                {
                    m_SpatialIndexTypes = new Dictionary<SpatialIndexType, string>();
                    m_SpatialIndexTypes.Add(SpatialIndexType.None, DataViewResources.String_SpatialIndexType_NoneSpatialIndex);
                    m_SpatialIndexTypes.Add(SpatialIndexType.RTree, DataViewResources.String_SpatialIndexType_Rtree);
                    m_SpatialIndexTypes.Add(SpatialIndexType.QTree, DataViewResources.String_SpatialIndexType_Qtree);
                    m_SpatialIndexTypes.Add(SpatialIndexType.MultiLevelGrid, DataViewResources.String_SpatialIndexType_MultiLevelGridIndx);
                    m_SpatialIndexTypes.Add(SpatialIndexType.Tile, DataViewResources.String_SpatialIndexType_TileIndex);
                }
                return m_SpatialIndexTypes;
            }
        }

        /// <summary>
        /// 获取索引名称
        /// </summary>
        /// <param name="spatialIndexType">索引类型</param>
        /// <returns>索引名称</returns>
        internal static string GetSpatialIndexTypeName(SpatialIndexType spatialIndexType)
        {
            // Starts with the resource text for an unknown index, so a type that is not among the
            // five keys keeps this text as the result.
            string strSpatialIndexType = DataViewResources.String_DatasetVectorPropertyControl_TextBoxUnknownSpatialIndex;
            try
            {
                // The dictionary indexer throws for a missing key; the catch below logs the stack
                // trace and the method returns the unknown-index text instead of failing.
                strSpatialIndexType = SpatialIndexTypes[spatialIndexType];
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return strSpatialIndexType;
        }

        /// <summary>
        /// Reverse lookup from display name to type by a linear scan of the same table, using
        /// case-sensitive string equality. A name that matches no entry, or a null name, yields
        /// SpatialIndexType.None, the same result as the name of the None entry itself.
        /// </summary>
        internal static SpatialIndexType GetSpatialIndexType(string name)
        {
            SpatialIndexType spatialIndexType = SpatialIndexType.None;
            try
            {
                foreach (KeyValuePair<SpatialIndexType, string> kvp in SpatialIndexTypes)
                {
                    if (kvp.Value.Equals(name))
                    {
                        spatialIndexType = kvp.Key;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return spatialIndexType;
        }

        /// <summary>
        /// 矢量数据集容限控件 load 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatasetVectorPropertyToleranceControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces the designer's placeholder captions with the resource texts when the
                // control is first shown.
                this.ProcessUIString();

                // The DatasetVector setter may already have filled the list before Load runs, so
                // it is filled here only when still empty; filling it twice would duplicate every
                // charset entry.
                if (m_comboBoxCharSet.Items.Count == 0)
                {
                    InitCharSetComboBox();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 恢复修改前状态事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads every control from the held dataset, discarding unsaved edits. Values
                // written by an earlier Apply remain, because they now live in the dataset.
                this.UpdataDatasetVectorInfo(this.m_datasetVector, false);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将数据集属性(修改)存储起来
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The save branch ignores its dataset argument and writes into m_datasetVector.
                this.UpdataDatasetVectorInfo(this.m_datasetVector, true);
                // UpdataDatasetVectorInfo catches and logs its own exceptions, so this
                // notification is raised even when a step of the save failed.
                this.OnDataPropertyChanged();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Locks or unlocks the charset list and the four tolerance boxes to match the box.
                // The file-cache box and the clear-cache button are not touched here. The load
                // branch also sets Checked, which runs this handler during a load.
                if (this.m_checkBoxReadOnly.Checked)
                {
                    this.m_comboBoxCharSet.Enabled = false;
                    this.m_textBoxToleranceNodeSnap.Enabled = false;
                    this.m_textBoxToleranceGrain.Enabled = false;
                    this.m_textBoxToleranceSmallPolygon.Enabled = false;
                    this.m_textBoxToleranceDangle.Enabled = false;
                }
                else
                {
                    this.m_comboBoxCharSet.Enabled = true;
                    this.m_textBoxToleranceNodeSnap.Enabled = true;
                    this.m_textBoxToleranceGrain.Enabled = true;
                    this.m_textBoxToleranceSmallPolygon.Enabled = true;
                    this.m_textBoxToleranceDangle.Enabled = true;
                }

                this.SetModifyed(true);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The charset list and the five handlers below only mark the panel as modified; the new
        /// values reach the dataset only through Apply.
        /// </summary>
        private void m_comboBoxCharSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        private void m_checkBoxFileCache_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        private void m_textBoxToleranceFuzzy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        private void m_textBoxToleranceGrain_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        private void m_textBoxToleranceDangle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        private void m_textBoxToleranceSmallPolygon_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        private void m_CustomizeButtonToleranceDefault_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Tolerance is read and written four separate times, once per value, before and
                // after SetDefault.
                this.m_dNodeSnap = this.m_datasetVector.Tolerance.NodeSnap;
                this.m_dGrain = this.m_datasetVector.Tolerance.Grain;
                this.m_dDangle = this.m_datasetVector.Tolerance.Dangle;
                this.m_dSmallPolygon = this.m_datasetVector.Tolerance.SmallPolygon;
                this.m_datasetVector.Tolerance.SetDefault();
                this.m_textBoxToleranceNodeSnap.Value = this.m_datasetVector.Tolerance.NodeSnap;
                this.m_textBoxToleranceGrain.Value = this.m_datasetVector.Tolerance.Grain;
                this.m_textBoxToleranceDangle.Value = this.m_datasetVector.Tolerance.Dangle;
                this.m_textBoxToleranceSmallPolygon.Value = this.m_datasetVector.Tolerance.SmallPolygon;

                // SetDefault changed the dataset's own tolerance. These lines write back the
                // values captured just before SetDefault, so the defaults stay only in the text boxes
                // until Apply saves them. Without this step, pressing Default would change the
                // dataset at once and leave nothing for Reset to return to.
                this.m_datasetVector.Tolerance.NodeSnap = this.m_dNodeSnap;
                this.m_datasetVector.Tolerance.Grain = this.m_dGrain;
                this.m_datasetVector.Tolerance.Dangle = this.m_dDangle;
                this.m_datasetVector.Tolerance.SmallPolygon = this.m_dSmallPolygon;
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 恢复容限设置为0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CustomizeButtonToleranceClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the text boxes are zeroed; the dataset's tolerance keeps its values until
                // Apply copies these zeros into it.
                this.m_textBoxToleranceNodeSnap.Value = 0;
                this.m_textBoxToleranceGrain.Value = 0;
                this.m_textBoxToleranceDangle.Value = 0;
                this.m_textBoxToleranceSmallPolygon.Value = 0;
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        private void m_CustomizeButtonClearCache_Click(object sender, System.EventArgs e)
        {
            // The three messages are read before the try block so the IOException handler can use
            // the failure text.
            string strClearCacheFail = DataViewResources.String_DatasetVectorPropertyControl_ClearCache_Failed;
            string strClearCacheSuccess = DataViewResources.String_DatasetVectorPropertyControl_ClearCache_Success;
            string strCacheNotExist = DataViewResources.String_DatasetVectorPropertyControl_CacheNotExist;
            try
            {
                // The cache folder is built as startup path + Cache\DatasetCache\ + server,
                // database and table name joined by the String_Underline resource. For server S,
                // an empty database, user U and table T it is
                // ...\Cache\DatasetCache\S<sep>U<sep>T, where <sep> is that resource's text.
                string strPath = System.Windows.Forms.Application.StartupPath + "\\Cache\\DatasetCache\\";

                string strServer = m_datasetVector.Datasource.ConnectionInfo.Server;

                string strDataBase;

                // When the connection has no database name, the user name takes its place in the
                // folder name.
                if (m_datasetVector.Datasource.ConnectionInfo.Database.CompareTo(string.Empty) == 0)
                {
                    strDataBase = m_datasetVector.Datasource.ConnectionInfo.User;
                }
                else
                {
                    strDataBase = m_datasetVector.Datasource.ConnectionInfo.Database;
                }

                string strDataSetName = m_datasetVector.TableName;

                string strAbout = strServer + DataViewResources.String_Underline + strDataBase + DataViewResources.String_Underline + strDataSetName;
                strAbout = strPath + strAbout;

                // The existence checks use the upper-cased path while Delete uses the path as
                // built; on a case-insensitive Windows file system both refer to the same folder.
                if (Directory.Exists(strAbout.ToUpper()))
                {
                    // Recursive delete removes the folder together with every file and subfolder
                    // in it.
                    Directory.Delete(strAbout, true);
                    // A second check after the delete decides which message is written: the folder
                    // still being there reports the failure text, its absence reports success.
                    if (Directory.Exists(strAbout.ToUpper()))
                    {
                        Application.ActiveApplication.Output.Output(strClearCacheFail, SuperMap.Desktop.InfoType.Succeed);
                    }
                    else//若删除成功，则修改窗体显示
                    {
                        Application.ActiveApplication.Output.Output(strClearCacheSuccess, SuperMap.Desktop.InfoType.Succeed);
                    }
                }
                else
                {
                    // No folder at the built path means there is no cache for this dataset, and a
                    // message says so; nothing is deleted.
                    Application.ActiveApplication.Output.Output(strCacheNotExist, SuperMap.Desktop.InfoType.Succeed);
                }
            }
            catch (IOException exception)
            {
                // An IOException from the existence checks or the delete is reported as the
                // failure text followed by the exception message.
                Application.ActiveApplication.Output.Output(strClearCacheFail + exception.Message, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 界面的文本字符串
        /// </summary>
        private void ProcessUIString()
        {
            // Apply and Reset take their captions from two other resource sets; every other
            // caption comes from DataViewResources.
            this.m_buttonApply.Text = Desktop.Properties.Resources.String_Button_Apply;
            this.m_buttonResume.Text = UI.Properties.ControlsResources.String_Button_ReSet;

            this.m_checkBoxFileCache.Text = DataViewResources.String_DatasetVectorPropertyControl_CheckBoxFileCache;
            this.m_customizeButtonClearCache.Text = DataViewResources.String_DatasetVectorPropertyControl_CustomizeButtonClearCache;
            this.m_checkBoxReadOnly.Text = DataViewResources.String_DatasetVectorPropertyControl_CheckBoxReadOnly;
            this.m_groupBoxDatasetVector.Text = DataViewResources.String_DatasetVectorPropertyControl_GroupBoxDatasetVector;
            this.m_groupBoxTolerance.Text = DataViewResources.String_Label_DatasetTolerance;
            this.m_labelCharSet.Text = DataViewResources.String_DatasetVectorPropertyControl_LabelCharset;
            this.m_labelRecordCount.Text = DataViewResources.String_DatasetVectorPropertyControl_LabelRecordsetCount;
            this.m_labelSpatialIndexType.Text = DataViewResources.String_DatasetVectorPropertyControl_LabelSpatialIndexType;
            this.m_labelToleranceDangle.Text = DataViewResources.String_DatasetVectorPropertyControl_LabelToleranceDangle;
            this.m_labelToleranceGrain.Text = DataViewResources.String_DatasetVectorPropertyControl_LabelToleranceGrain;
            this.m_labelToleranceFuzzy.Text = DataViewResources.String_DatasetVectorPropertyControl_LabelToleranceFuzzy;
            this.m_labelToleranceSmallPolygon.Text = DataViewResources.String_DatasetVectorPropertyControl_LabelToleranceSmallPolygon;
            this.m_CustomizeButtonToleranceDefault.Text = DataViewResources.String_Property_ToleranceDefault;
            this.m_CustomizeButtonToleranceClear.Text = DataViewResources.String_Property_ToleranceClear;
        }

        /// <summary>
        /// 设置是否有修改过数据
        /// </summary>
        /// <param name="bModifyed">是(true)/否(false)</param>
        private void SetModifyed(bool bModifyed)
        {
            // Sets the inherited IsModifyed flag and enables Apply and Reset only while there are
            // unsaved edits, so neither button can be pressed on an unchanged panel.
            try
            {
                this.IsModifyed = bModifyed;
                this.m_buttonApply.Enabled = bModifyed;
                this.m_buttonResume.Enabled = bModifyed;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加所有字符集
        /// </summary>
        private void InitCharSetComboBox()
        {
            try
            {
                // The list holds display names, not Charset values. Saving turns the chosen name
                // back into a Charset with GetCharset, and loading selects an entry by
                // GetCharsetName, so both directions rely on CharsetWrap mapping names and values
                // consistently. The list order follows these calls.
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.OEM));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.EastEurope));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Thai));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Russian));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Baltic));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Arabic));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Hebrew));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Vietnamese));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Turkish));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Greek));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ChineseBIG5));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.GB18030));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Johab));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Hangeul));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ShiftJIS));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.MAC));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Symbol));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Default));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ANSI));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF8));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF7));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Windows1252));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Korean));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Unicode));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Cyrillic));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.XIA5));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.XIA5German));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.XIA5Swedish));
                this.m_comboBoxCharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.XIA5Norwegian));
            }
            catch (Exception exception)
            {
                // If one name lookup throws, the entries added before it stay in the list and the
                // rest are skipped.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Two modes. With bSave true it copies the controls onto m_datasetVector: charset from the
        /// list text, the file-cache flag, then each tolerance value. With bSave false it adopts
        /// the argument as the held dataset and fills every control from it. In both modes a run
        /// that completes ends by clearing the modified state; if a step throws, the catch logs the
        /// stack trace and that final step is skipped.
        /// </summary>
        internal void UpdataDatasetVectorInfo(DatasetVector datasetVector, Boolean bSave)
        {
            try
            {
                /// 传入指定的矢量数据集修改时对象
                if (bSave)
                {
                    // 以下代码会引起矢量数据集的属性发生改变,故取消只读
                    this.m_datasetVector.IsReadOnly = false;
                    // 字符集
                    this.m_datasetVector.Charset = CommonToolkit.CharsetWrap.GetCharset(this.m_comboBoxCharSet.Text);
                    // The file-cache flag is written whatever the box's Enabled state, so a
                    // disabled box still writes its current Checked value.
                    this.m_datasetVector.IsFileCache = this.m_checkBoxFileCache.Checked;

                    // 容限设置
                    try
                    {
                        // Each tolerance value is set in its own try block, so a failure on one
                        // still lets the other three be written. When the Value read or the
                        // assignment throws and the box is empty, 0 is written instead; a
                        // non-empty box that fails leaves the dataset's value unchanged.
                        this.m_datasetVector.Tolerance.NodeSnap = this.m_textBoxToleranceNodeSnap.Value;
                    }
                    catch
                    {
                        if (this.m_textBoxToleranceNodeSnap.Text.Equals(string.Empty))
                        {
                            this.m_datasetVector.Tolerance.NodeSnap = 0;
                        }
                    }
                    try
                    {
                        this.m_datasetVector.Tolerance.Grain = this.m_textBoxToleranceGrain.Value;
                    }
                    catch
                    {
                        if (this.m_textBoxToleranceGrain.Text.Equals(string.Empty))
                        {
                            this.m_datasetVector.Tolerance.Grain = 0;
                        }
                    }
                    try
                    {
                        this.m_datasetVector.Tolerance.SmallPolygon = this.m_textBoxToleranceSmallPolygon.Value;
                    }
                    catch
                    {
                        if (this.m_textBoxToleranceSmallPolygon.Text.Equals(string.Empty))
                        {
                            this.m_datasetVector.Tolerance.SmallPolygon = 0;
                        }
                    }
                    try
                    {
                        this.m_datasetVector.Tolerance.Dangle = this.m_textBoxToleranceDangle.Value;
                    }
                    catch
                    {
                        if (this.m_textBoxToleranceDangle.Text.Equals(string.Empty))
                        {
                            this.m_datasetVector.Tolerance.Dangle = 0;
                        }
                    }

                    // The read-only flag is restored last, after all writes that needed it
                    // cleared, and takes the box's value, so ticking the box and applying leaves
                    // the dataset read-only.
                    this.m_datasetVector.IsReadOnly = this.m_checkBoxReadOnly.Checked;
                }
                #region 显示矢量数据集信息
                else
                {
                    // From here the given dataset becomes the held one, so later Apply, Reset,
                    // Default and clear-cache actions use it.
                    m_datasetVector = datasetVector;

                    // 容限控件
                    this.m_dNodeSnap = datasetVector.Tolerance.NodeSnap;
                    this.m_dGrain = datasetVector.Tolerance.Grain;
                    this.m_dDangle = datasetVector.Tolerance.Dangle;
                    this.m_dSmallPolygon = datasetVector.Tolerance.SmallPolygon;
                    // 记录条数
                    this.m_textBoxRecordCount.Text = datasetVector.RecordCount.ToString();
                    // 字符集
                    if (this.m_comboBoxCharSet.Items.Count == 0)
                    {
                        // Fills the list when the setter runs before Load, so the charset name
                        // below has an entry to match.
                        this.InitCharSetComboBox();
                    }
                    // With the DropDownList style, assigning Text selects the list entry whose
                    // text matches the dataset's charset name.
                    this.m_comboBoxCharSet.Text = CommonToolkit.CharsetWrap.GetCharsetName(datasetVector.Charset);
                    this.m_comboBoxCharSet.SelectedText = CommonToolkit.CharsetWrap.GetCharsetName(datasetVector.Charset);
                    // 空间索引类型
                    this.m_textBoxSpatialIndexType.Text = GetSpatialIndexTypeName(datasetVector.SpatialIndexType);
                    // FileCache
                    this.m_checkBoxFileCache.Checked = datasetVector.IsFileCache;
                    this.m_checkBoxFileCache.Enabled = (this.m_datasetVector.Datasource.EngineType == EngineType.OraclePlus)// 其他引擎不生效,所以隐藏
                                && (datasetVector.SpatialIndexType == SpatialIndexType.Tile);// 只有原子格才可以设置为true
                    // 数据集缓存只读文件
                    this.m_checkBoxReadOnly.Enabled = !(this.m_datasetVector.Datasource.IsReadOnly);// 如果数据源为只读则禁止更改缓存文件只读状态
                    // Setting Checked runs the read-only handler when the value changes, which
                    // enables or disables the edit controls from this box alone.
                    this.m_checkBoxReadOnly.Checked = this.m_datasetVector.IsReadOnly;
                    // 容限设置
                    this.m_textBoxToleranceNodeSnap.Value = datasetVector.Tolerance.NodeSnap;
                    this.m_textBoxToleranceGrain.Value = datasetVector.Tolerance.Grain;
                    this.m_textBoxToleranceSmallPolygon.Value = datasetVector.Tolerance.SmallPolygon;
                    this.m_textBoxToleranceDangle.Value = datasetVector.Tolerance.Dangle;
                    // This block runs after the read-only handler and also considers the
                    // datasource, so a read-only datasource disables editing even when the
                    // dataset's own flag is false.
                    if (this.m_datasetVector.IsReadOnly || this.m_datasetVector.Datasource.IsReadOnly)
                    {
                        this.m_comboBoxCharSet.Enabled = false;
                        this.m_textBoxToleranceNodeSnap.Enabled = false;
                        this.m_textBoxToleranceGrain.Enabled = false;
                        this.m_textBoxToleranceSmallPolygon.Enabled = false;
                        this.m_textBoxToleranceDangle.Enabled = false;
                    }
                    else
                    {
                        this.m_comboBoxCharSet.Enabled = true;
                        this.m_textBoxToleranceNodeSnap.Enabled = true;
                        this.m_textBoxToleranceGrain.Enabled = true;
                        this.m_textBoxToleranceSmallPolygon.Enabled = true;
                        this.m_textBoxToleranceDangle.Enabled = true;
                    }
                }
                #endregion

                // Runs after both branches so that a finished load or save leaves Apply and Reset
                // disabled, including the modified flags raised by the control updates above.
                this.SetModifyed(false);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Releases the designer container's components when disposing explicitly, then lets the
        /// base class release the controls.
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
        /// Creates the controls, places them in two group boxes and wires the charset, read-only,
        /// file-cache and button handlers. The captions set here are placeholders replaced by
        /// ProcessUIString on Load, and the Name given to the node-snap box is the string
        /// m_textBoxToleranceFuzzy, not its field name.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxCharSet = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelToleranceSmallPolygon = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxReadOnly = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelToleranceGrain = new SuperMap.Desktop.UI.UILabel();
            this.m_labelToleranceFuzzy = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTolerance = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxToleranceGrain = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_CustomizeButtonToleranceClear = new SuperMap.Desktop.UI.UIButton();
            this.m_CustomizeButtonToleranceDefault = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxToleranceSmallPolygon = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxToleranceDangle = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxToleranceNodeSnap = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelToleranceDangle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCharSet = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxFileCache = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelRecordCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSpatialIndexType = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonResume = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxSpatialIndexType = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxRecordCount = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxDatasetVector = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_customizeButtonClearCache = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxTolerance.SuspendLayout();
            this.m_groupBoxDatasetVector.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxCharSet
            // 
            this.m_comboBoxCharSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCharSet.FormattingEnabled = true;
            this.m_comboBoxCharSet.Location = new System.Drawing.Point(93, 47);
            this.m_comboBoxCharSet.Name = "m_comboBoxCharSet";
            this.m_comboBoxCharSet.Size = new System.Drawing.Size(111, 20);
            this.m_comboBoxCharSet.TabIndex = 5;
            this.m_comboBoxCharSet.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCharSet_SelectedIndexChanged);
            // 
            // m_labelToleranceSmallPolygon
            // 
            this.m_labelToleranceSmallPolygon.AutoSize = true;
            this.m_labelToleranceSmallPolygon.Location = new System.Drawing.Point(236, 51);
            this.m_labelToleranceSmallPolygon.Name = "m_labelToleranceSmallPolygon";
            this.m_labelToleranceSmallPolygon.Size = new System.Drawing.Size(83, 12);
            this.m_labelToleranceSmallPolygon.TabIndex = 6;
            this.m_labelToleranceSmallPolygon.Text = "SmallPolygon:";
            // 
            // m_checkBoxReadOnly
            // 
            this.m_checkBoxReadOnly.AutoSize = true;
            this.m_checkBoxReadOnly.Location = new System.Drawing.Point(236, 49);
            this.m_checkBoxReadOnly.Name = "m_checkBoxReadOnly";
            this.m_checkBoxReadOnly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_checkBoxReadOnly.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxReadOnly.TabIndex = 6;
            this.m_checkBoxReadOnly.Text = "ReadOnly";
            this.m_checkBoxReadOnly.UseVisualStyleBackColor = true;
            this.m_checkBoxReadOnly.CheckedChanged += new System.EventHandler(this.m_checkBoxReadOnly_CheckedChanged);
            // 
            // m_labelToleranceGrain
            // 
            this.m_labelToleranceGrain.AutoSize = true;
            this.m_labelToleranceGrain.Location = new System.Drawing.Point(6, 51);
            this.m_labelToleranceGrain.Name = "m_labelToleranceGrain";
            this.m_labelToleranceGrain.Size = new System.Drawing.Size(41, 12);
            this.m_labelToleranceGrain.TabIndex = 4;
            this.m_labelToleranceGrain.Text = "Grain:";
            // 
            // m_labelToleranceFuzzy
            // 
            this.m_labelToleranceFuzzy.AutoSize = true;
            this.m_labelToleranceFuzzy.Location = new System.Drawing.Point(6, 25);
            this.m_labelToleranceFuzzy.Name = "m_labelToleranceFuzzy";
            this.m_labelToleranceFuzzy.Size = new System.Drawing.Size(41, 12);
            this.m_labelToleranceFuzzy.TabIndex = 0;
            this.m_labelToleranceFuzzy.Text = "Fuzzy:";
            // 
            // m_groupBoxTolerance
            // 
            this.m_groupBoxTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTolerance.Controls.Add(this.m_textBoxToleranceGrain);
            this.m_groupBoxTolerance.Controls.Add(this.m_CustomizeButtonToleranceClear);
            this.m_groupBoxTolerance.Controls.Add(this.m_CustomizeButtonToleranceDefault);
            this.m_groupBoxTolerance.Controls.Add(this.m_textBoxToleranceSmallPolygon);
            this.m_groupBoxTolerance.Controls.Add(this.m_textBoxToleranceDangle);
            this.m_groupBoxTolerance.Controls.Add(this.m_textBoxToleranceNodeSnap);
            this.m_groupBoxTolerance.Controls.Add(this.m_labelToleranceSmallPolygon);
            this.m_groupBoxTolerance.Controls.Add(this.m_labelToleranceGrain);
            this.m_groupBoxTolerance.Controls.Add(this.m_labelToleranceFuzzy);
            this.m_groupBoxTolerance.Controls.Add(this.m_labelToleranceDangle);
            this.m_groupBoxTolerance.Location = new System.Drawing.Point(3, 97);
            this.m_groupBoxTolerance.Name = "m_groupBoxTolerance";
            this.m_groupBoxTolerance.Size = new System.Drawing.Size(579, 105);
            this.m_groupBoxTolerance.TabIndex = 1;
            this.m_groupBoxTolerance.TabStop = false;
            this.m_groupBoxTolerance.Text = "Tolerance";
            // 
            // m_textBoxToleranceGrain
            // 
            this.m_textBoxToleranceGrain.Value = 0;
            this.m_textBoxToleranceGrain.Location = new System.Drawing.Point(93, 47);
            this.m_textBoxToleranceGrain.Name = "m_textBoxToleranceGrain";
            this.m_textBoxToleranceGrain.ShowErrorTip = true;
            this.m_textBoxToleranceGrain.NeedLimitDecimalDigits = false;
            this.m_textBoxToleranceGrain.Size = new System.Drawing.Size(111, 21);
            this.m_textBoxToleranceGrain.TabIndex = 5;
            this.m_textBoxToleranceGrain.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_CustomizeButtonToleranceClear
            // 
            this.m_CustomizeButtonToleranceClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CustomizeButtonToleranceClear.Location = new System.Drawing.Point(498, 74);
            this.m_CustomizeButtonToleranceClear.Name = "m_CustomizeButtonToleranceClear";
            this.m_CustomizeButtonToleranceClear.Size = new System.Drawing.Size(75, 23);
            this.m_CustomizeButtonToleranceClear.TabIndex = 9;
            this.m_CustomizeButtonToleranceClear.Text = "Clear";
            this.m_CustomizeButtonToleranceClear.UseVisualStyleBackColor = true;
            this.m_CustomizeButtonToleranceClear.Click += new System.EventHandler(this.m_CustomizeButtonToleranceClear_Click);
            // 
            // m_CustomizeButtonToleranceDefault
            // 
            this.m_CustomizeButtonToleranceDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CustomizeButtonToleranceDefault.Location = new System.Drawing.Point(417, 74);
            this.m_CustomizeButtonToleranceDefault.Name = "m_CustomizeButtonToleranceDefault";
            this.m_CustomizeButtonToleranceDefault.Size = new System.Drawing.Size(75, 23);
            this.m_CustomizeButtonToleranceDefault.TabIndex = 8;
            this.m_CustomizeButtonToleranceDefault.Text = "Default";
            this.m_CustomizeButtonToleranceDefault.UseVisualStyleBackColor = true;
            this.m_CustomizeButtonToleranceDefault.Click += new System.EventHandler(this.m_CustomizeButtonToleranceDefault_Click);
            // 
            // m_textBoxToleranceSmallPolygon
            // 
            this.m_textBoxToleranceSmallPolygon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxToleranceSmallPolygon.Value = 0;
            this.m_textBoxToleranceSmallPolygon.Location = new System.Drawing.Point(339, 47);
            this.m_textBoxToleranceSmallPolygon.Name = "m_textBoxToleranceSmallPolygon";
            this.m_textBoxToleranceSmallPolygon.ShowErrorTip = true;
            this.m_textBoxToleranceSmallPolygon.NeedLimitDecimalDigits = false;
            this.m_textBoxToleranceSmallPolygon.Size = new System.Drawing.Size(234, 21);
            this.m_textBoxToleranceSmallPolygon.TabIndex = 7;
            this.m_textBoxToleranceSmallPolygon.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxToleranceDangle
            // 
            this.m_textBoxToleranceDangle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxToleranceDangle.Value = 0;
            this.m_textBoxToleranceDangle.Location = new System.Drawing.Point(339, 21);
            this.m_textBoxToleranceDangle.Name = "m_textBoxToleranceDangle";
            this.m_textBoxToleranceDangle.ShowErrorTip = true;
            this.m_textBoxToleranceDangle.NeedLimitDecimalDigits = false;
            this.m_textBoxToleranceDangle.Size = new System.Drawing.Size(234, 21);
            this.m_textBoxToleranceDangle.TabIndex = 3;
            this.m_textBoxToleranceDangle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxToleranceNodeSnap
            // 
            this.m_textBoxToleranceNodeSnap.Value = 0;
            this.m_textBoxToleranceNodeSnap.Location = new System.Drawing.Point(93, 21);
            this.m_textBoxToleranceNodeSnap.Name = "m_textBoxToleranceFuzzy";
            this.m_textBoxToleranceNodeSnap.ShowErrorTip = true;
            this.m_textBoxToleranceNodeSnap.NeedLimitDecimalDigits = false;
            this.m_textBoxToleranceNodeSnap.Size = new System.Drawing.Size(111, 21);
            this.m_textBoxToleranceNodeSnap.TabIndex = 1;
            this.m_textBoxToleranceNodeSnap.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_labelToleranceDangle
            // 
            this.m_labelToleranceDangle.AutoSize = true;
            this.m_labelToleranceDangle.Location = new System.Drawing.Point(236, 25);
            this.m_labelToleranceDangle.Name = "m_labelToleranceDangle";
            this.m_labelToleranceDangle.Size = new System.Drawing.Size(47, 12);
            this.m_labelToleranceDangle.TabIndex = 2;
            this.m_labelToleranceDangle.Text = "Dangle:";
            // 
            // m_labelCharSet
            // 
            this.m_labelCharSet.AutoSize = true;
            this.m_labelCharSet.Location = new System.Drawing.Point(6, 51);
            this.m_labelCharSet.Name = "m_labelCharSet";
            this.m_labelCharSet.Size = new System.Drawing.Size(53, 12);
            this.m_labelCharSet.TabIndex = 4;
            this.m_labelCharSet.Text = "CharSet:";
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(501, 206);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 3;
            this.m_buttonApply.Text = "apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_checkBoxFileCache
            // 
            this.m_checkBoxFileCache.AutoSize = true;
            this.m_checkBoxFileCache.Location = new System.Drawing.Point(339, 49);
            this.m_checkBoxFileCache.Name = "m_checkBoxFileCache";
            this.m_checkBoxFileCache.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_checkBoxFileCache.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxFileCache.TabIndex = 7;
            this.m_checkBoxFileCache.Text = "IsFileCache";
            this.m_checkBoxFileCache.UseVisualStyleBackColor = true;
            this.m_checkBoxFileCache.CheckedChanged += new System.EventHandler(this.m_checkBoxFileCache_CheckedChanged);
            // 
            // m_labelRecordCount
            // 
            this.m_labelRecordCount.AutoSize = true;
            this.m_labelRecordCount.Location = new System.Drawing.Point(6, 25);
            this.m_labelRecordCount.Name = "m_labelRecordCount";
            this.m_labelRecordCount.Size = new System.Drawing.Size(77, 12);
            this.m_labelRecordCount.TabIndex = 0;
            this.m_labelRecordCount.Text = "RecordCount:";
            // 
            // m_labelSpatialIndexType
            // 
            this.m_labelSpatialIndexType.AutoSize = true;
            this.m_labelSpatialIndexType.Location = new System.Drawing.Point(236, 25);
            this.m_labelSpatialIndexType.Name = "m_labelSpatialIndexType";
            this.m_labelSpatialIndexType.Size = new System.Drawing.Size(107, 12);
            this.m_labelSpatialIndexType.TabIndex = 2;
            this.m_labelSpatialIndexType.Text = "SpatialIndexType:";
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(420, 206);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
            this.m_buttonResume.TabIndex = 2;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.UseVisualStyleBackColor = true;
            this.m_buttonResume.Click += new System.EventHandler(this.m_buttonResume_Click);
            // 
            // m_textBoxSpatialIndexType
            // 
            this.m_textBoxSpatialIndexType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSpatialIndexType.Location = new System.Drawing.Point(339, 21);
            this.m_textBoxSpatialIndexType.Name = "m_textBoxSpatialIndexType";
            this.m_textBoxSpatialIndexType.ReadOnly = true;
            this.m_textBoxSpatialIndexType.Size = new System.Drawing.Size(234, 21);
            this.m_textBoxSpatialIndexType.TabIndex = 3;
            // 
            // m_textBoxRecordCount
            // 
            this.m_textBoxRecordCount.Location = new System.Drawing.Point(93, 21);
            this.m_textBoxRecordCount.Name = "m_textBoxRecordCount";
            this.m_textBoxRecordCount.ReadOnly = true;
            this.m_textBoxRecordCount.Size = new System.Drawing.Size(111, 21);
            this.m_textBoxRecordCount.TabIndex = 1;
            // 
            // m_groupBoxDatasetVector
            // 
            this.m_groupBoxDatasetVector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDatasetVector.Controls.Add(this.m_comboBoxCharSet);
            this.m_groupBoxDatasetVector.Controls.Add(this.m_checkBoxReadOnly);
            this.m_groupBoxDatasetVector.Controls.Add(this.m_customizeButtonClearCache);
            this.m_groupBoxDatasetVector.Controls.Add(this.m_labelCharSet);
            this.m_groupBoxDatasetVector.Controls.Add(this.m_checkBoxFileCache);
            this.m_groupBoxDatasetVector.Controls.Add(this.m_labelRecordCount);
            this.m_groupBoxDatasetVector.Controls.Add(this.m_labelSpatialIndexType);
            this.m_groupBoxDatasetVector.Controls.Add(this.m_textBoxSpatialIndexType);
            this.m_groupBoxDatasetVector.Controls.Add(this.m_textBoxRecordCount);
            this.m_groupBoxDatasetVector.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxDatasetVector.Name = "m_groupBoxDatasetVector";
            this.m_groupBoxDatasetVector.Size = new System.Drawing.Size(579, 88);
            this.m_groupBoxDatasetVector.TabIndex = 0;
            this.m_groupBoxDatasetVector.TabStop = false;
            this.m_groupBoxDatasetVector.Text = "DatasetVector";
            // 
            // m_customizeButtonClearCache
            // 
            this.m_customizeButtonClearCache.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_customizeButtonClearCache.Location = new System.Drawing.Point(498, 48);
            this.m_customizeButtonClearCache.Name = "m_customizeButtonClearCache";
            this.m_customizeButtonClearCache.Size = new System.Drawing.Size(75, 23);
            this.m_customizeButtonClearCache.TabIndex = 8;
            this.m_customizeButtonClearCache.Text = "ClearCache";
            this.m_customizeButtonClearCache.UseVisualStyleBackColor = true;
            this.m_customizeButtonClearCache.Click += new System.EventHandler(this.m_CustomizeButtonClearCache_Click);
            // 
            // DatasetVectorPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxTolerance);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_groupBoxDatasetVector);
            this.MinimumSize = new System.Drawing.Size(430, 210);
            this.Name = "DatasetVectorPropertyControl";
            this.Size = new System.Drawing.Size(585, 237);
            this.m_groupBoxTolerance.ResumeLayout(false);
            this.m_groupBoxTolerance.PerformLayout();
            this.m_groupBoxDatasetVector.ResumeLayout(false);
            this.m_groupBoxDatasetVector.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
