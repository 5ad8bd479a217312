/*
 * Shows a projected coordinate system's name, distance unit and description, and lets the user
 * export it, copy one onto the bound data, pick a new one, or convert data into it. A conversion
 * runs a private worker method through the DoWork of a MyFormProgressTotal dialog: the button path
 * runs DoConvertCoordSys(), and the public DoConvertCoordSys overloads run the dataset, grid or
 * datasource worker. The workers share state through fields rather than parameters: m_prjCoordSys
 * is the target system, m_coordSysTransParameter and m_coordSysTransMethod say how to convert,
 * m_srcDataset or m_srcDatasource is the source, and m_bConvert or m_resultDataset holds the
 * outcome. m_currentNum and m_totalCount feed the Stepped handlers, which turn per-dataset
 * percentages into overall progress. The target system and parameters must be set first, through
 * the PrjCoordSys property or the parameter dialog's OK event, before any DoConvertCoordSys call.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 投影信息的控件
    /// </summary>
    public class ProjectionInfoControl : DataPropertyControl
    {
        #region 内部成员变量
        /// <summary>
        /// 保存当前转换的矢量数据集
        /// </summary>
        private Dataset m_dataset;
        /// <summary>
        /// 转换的数据源
        /// </summary>
        private Datasource m_datasource;
        /// <summary>
        /// 存放转换后的栅格数据
        /// </summary>
        private List<Dataset> m_resultGridDatasets;
        /// <summary>
        /// 投影转换方式面板
        /// </summary>
        private _FormCoordSysTransParameterSet m_formTransParameter;
        /// <summary>
        /// 判断是否转换
        /// </summary>
        private bool m_bConvert = false;
        /// <summary>
        /// 输出信息
        /// </summary>
        private string m_title;

        /// <summary>
        /// Source dataset for the worker methods. The public overloads set it, and
        /// DoDatasourceConvertCoordSys reassigns it for each dataset it visits. CanTranslator also
        /// reads its name for its messages.
        /// </summary>
        private Dataset m_srcDataset;
        /// <summary>
        /// Raster produced by DoDatasetGridConvertCoordSys. The three-argument DoConvertCoordSys
        /// resets it to null before the run and returns it afterwards, so null means no raster was
        /// produced.
        /// </summary>
        private Dataset m_resultDataset;
        /// <summary>
        /// When non-null, the grid worker writes rasters back into this datasource instead of into
        /// a separate target. The dataset overloads set it to null, and the datasource overload
        /// sets it.
        /// </summary>
        private Datasource m_srcDatasource;
        /// <summary>
        /// Per-call target from the three-argument DoConvertCoordSys, cleared after that call.
        /// While set, it takes precedence over TargetDatasource in DoDatasetGridConvertCoordSys.
        /// </summary>
        private Datasource m_tarDatasource;
        /// <summary>
        /// Per-call result name from the three-argument overload, cleared after that call. A
        /// non-null value takes precedence over TargetDatasetName.
        /// </summary>
        private string m_tarDatasetName;

        /// <summary>
        /// 数据集对应的投影坐标系
        /// </summary>
        private Dictionary<string, PrjCoordSys> m_dictPrjCoordSys = new Dictionary<string, PrjCoordSys>();

        //事件
        public delegate void PrjCoordSysParamChangedEventHandler(object sender, CoordSysTransParamArgs e);

        /// <summary>
        /// Event data for PrjCoordSysParamChanged. The parameter dialog's OK handler passes true.
        /// The copy and reset buttons pass false, because there only the coordinate system itself
        /// changed.
        /// </summary>
        public class CoordSysTransParamArgs : EventArgs
        {
            private bool m_isTransParamChanged;
            public CoordSysTransParamArgs(bool isTransParamChanged)
            {
                this.m_isTransParamChanged = isTransParamChanged;
            }

            /// <summary>
            /// 坐标转换参数设置值是否修改
            /// </summary>
            public bool IsTransParamChanged
            {
                get { return m_isTransParamChanged; }
            }
        }
        #endregion


        /// <summary>
        /// 构造方法
        /// </summary>
        public ProjectionInfoControl()
        {
            // Creates the child controls first, because the field resets below and later handlers
            // write to them. Their text stays the designer's English placeholders until the Load
            // handler localizes it.
            InitializeComponent();
            m_dataset = null;
            m_datasource = null;
            m_coordSysTransParameter = null;
            m_prjCoordSys = null;
            m_resultGridDatasets = new List<Dataset>();
            TransDataset = null;
            TargetDatasource = null;

            // Localization waits for Load, so a control that is never shown keeps the placeholder
            // texts.
            this.Load += new EventHandler(ProjectionInfoControl_Load);
        }

        private bool m_readOnly;
        /// <summary>
        /// 设置控件是否是只读
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                // The setter has a side effect: it enables or disables the convert, reset and copy
                // buttons at once. The export button is untouched.
                m_readOnly = value;
                OnReadOnlyChanged();
            }
            get
            {
                return m_readOnly;
            }
        }

        /// <summary>
        /// 投影坐标系
        /// </summary>
        public PrjCoordSys PrjCoordSys
        {
            set
            {
                // Assigning also refreshes the name, unit and description boxes. This same value
                // is the target system for every later conversion.
                m_prjCoordSys = value;
                UpDataProjectionInfo(m_prjCoordSys);
            }
            get
            {
                return m_prjCoordSys;
            }
        }
        
        /// <summary>
        /// Displayed coordinate system, and also the conversion target. The PrjCoordSys setter,
        /// UpDataProjectionInfo and the parameter dialog handlers all write it.
        /// </summary>
        private PrjCoordSys m_prjCoordSys;

        /// <summary>
        /// 坐标系转换参数
        /// </summary>
        public CoordSysTransParameter CoordSysTransParameter
        {
            get
            {
                return m_coordSysTransParameter;
            }
            private set
            {
                m_coordSysTransParameter = value;
            }
        }
        /// <summary>
        /// 投影坐标转换参数
        /// </summary>
        private CoordSysTransParameter m_coordSysTransParameter;

        /// <summary>
        /// 坐标系转换方式
        /// </summary>
        public CoordSysTransMethod CoordSysTransMethod
        {
            get
            {
                return m_coordSysTransMethod;
            }
            private set
            {
                m_coordSysTransMethod = value;
            }
        }
        /// <summary>
        /// 坐标系转换方式
        /// </summary>
        private CoordSysTransMethod m_coordSysTransMethod;

        /// <summary>
        /// 所有数据集的总体个数
        /// </summary>
        private int m_totalCount;

        /// <summary>
        /// 当前数据集的个数
        /// </summary>
        private int m_currentNum;

        /// <summary>
        /// 正在转换进度条
        /// </summary>
        private MyFormProgressTotal m_formProgressBar;

        //事件
        public event PrjCoordSysParamChangedEventHandler PrjCoordSysParamChanged;

        /// <summary>
        /// 要转换的数据集
        /// </summary>
        internal Dataset TransDataset { get; set; }

        /// <summary>
        /// 目标数据集名称
        /// </summary>
        internal string TargetDatasetName { get; set; }

        /// <summary>
        /// 目标数据源
        /// </summary>
        internal Datasource TargetDatasource { get; set; }

        #region 私有方法

        /// <summary>
        /// 国际化处理界面显示字符串
        /// </summary>
        private void ProcessUIString()
        {
            // Replaces the designer texts with localized resource strings. A failure is logged
            // with its stack trace as fatal, and the placeholders stay.
            try
            {
                this.m_buttonConvert.Text = ControlsResources.String_ProjectionInfoControl_ButtonProjectionConversion;
                this.m_buttonCopy.Text = ControlsResources.String_ButtonCopyCoordSys;
                this.m_buttonReset.Text = ControlsResources.String_ProjectionInfoControl_ButtonResetProjectionInfo;
                this.m_buttonExport.Text = ControlsResources.String_ProjectionInfoControl_ButtonOutputProjectionInfo;
                this.m_labelProjectionInfo.Text = ControlsResources.String_ProjectionInfoControl_LabelProjectionInfo;
                this.m_labelprjCoordSysName.Text = ControlsResources.String_ProjectionInfoControl_LabelPrjCoordSysName;
                this.m_labelGeoUnit.Text = ControlsResources.String_ProjectionInfoControl_LabelGeographyUnit;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// 初始化控件的属性
        /// </summary>
        private void FillProjectProperty()
        {

        }

        /// <summary>
        /// 数据集切换，更新控件
        /// </summary>
        private void ResetDataPrjCoordSys(PrjCoordSys prjCoordSys, FunctionID funID)
        {
            try
            {
                // Dataset mode and datasource mode are told apart by which of m_dataset and
                // m_datasource is set. If both or neither are set, nothing is changed.
                if (m_dataset != null && m_datasource == null)
                {
                    this.m_dataset.PrjCoordSys = prjCoordSys;
                }
                else if (m_dataset == null && m_datasource != null)
                {
                    string message = string.Empty;
                    message = string.Format(ControlsResources.String_ApplyPrjCoordSys, m_datasource.Alias);
                    // Yes gives every dataset the new system. No only gives datasets that lack
                    // their own system the datasource's current one, so they keep their present
                    // meaning once the datasource changes below.
                    DialogResult dialogResult = MessageBox.Show(message, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.Yes)
                    {
                        foreach (Dataset ds in this.m_datasource.Datasets)
                        {
                            ds.PrjCoordSys = prjCoordSys;
                        }
                    }
                    else
                    {
                        foreach (Dataset ds in this.m_datasource.Datasets)
                        {
                            if (!ds.HasPrjCoordSys)
                            {
                                ds.PrjCoordSys = m_datasource.PrjCoordSys;
                            }
                        }
                    }
                    // Runs after either answer, so the datasource itself always takes the new
                    // system in this branch.
                    m_datasource.PrjCoordSys = prjCoordSys;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, funID);
            }
        }

        /// <summary>
        /// 判断坐标系是否可以转换
        /// </summary>
        /// <param name="oriPrjCoordSys">原来的投影坐标系</param>
        /// <param name="desPrjCoordSys">要转换的投影坐标系</param>
        /// <returns></returns>
        private bool CanTranslator(PrjCoordSys oriPrjCoordSys, PrjCoordSys desPrjCoordSys)
        {
            // Returns true only when the target is non-null, differs from the source by the ==
            // operator, and the source is not NonEarth (planar). The two refusals each show a
            // message box naming m_srcDataset. Any exception, for example from a null source
            // system, ends in false with no message.
            bool bReturn = false;
            try
            {
                if (desPrjCoordSys != null)
                {
                    // 原坐标系和目标坐标系相同则不转换
                    string strResult = string.Empty;
                    if (oriPrjCoordSys == desPrjCoordSys)
                    {
                        strResult = string.Format(ControlsResources.String_PrjSame_DatasetUnTrans, this.m_srcDataset.Name);
                        MessageBox.Show(strResult);
                    }
                    else if (oriPrjCoordSys.Type == PrjCoordSysType.NonEarth)//源坐标为平面坐标系则不能转换
                    {
                        strResult = string.Format(ControlsResources.String_NoEarthPrj_DatasetUnTrans, this.m_srcDataset.Name);
                        MessageBox.Show(strResult);
                    }
                    else
                    {
                        bReturn = true;
                    }
                }
            }
            catch
            {
            }
            return bReturn;
        }


        /// <summary>
        /// 投影转换
        /// </summary>
        /// <returns>返回转换是否成功</returns>
        private bool DoDatasetConvertCoordSys()
        {
            // Converts a vector dataset in place. The result starts as false, so a refusal from
            // CanTranslator or an exception leaves false.
            m_bConvert = false;
            try
            {
                // Subscribing before the conversion lets the library's progress events reach
                // dataset_Stepped and the progress dialog.
                m_srcDataset.Stepped += dataset_Stepped;
                if (CanTranslator(m_srcDataset.PrjCoordSys, m_prjCoordSys))
                {
                    m_bConvert = CoordSysTranslator.Convert(m_srcDataset, m_prjCoordSys, this.m_coordSysTransParameter, this.m_coordSysTransMethod);
                }
                // The result line is written even when CanTranslator refused, so a refusal is also
                // logged as a failure.
                Application.ActiveApplication.Output.Output(this.OutputConvertResult(this.m_bConvert, this.m_srcDataset));
                m_srcDataset.Stepped -= dataset_Stepped;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return m_bConvert;
        }

        /// <summary>
        /// 栅格投影转换
        /// </summary>
        /// <returns>返回转换是否成功</returns>
        private bool DoDatasetGridConvertCoordSys()
        {
            // Raster conversion creates a new dataset rather than changing the source. Success
            // means the library returned a non-null dataset.
            m_bConvert = false;
            try
            {
                m_srcDataset.Stepped += dataset_Stepped;
                if (CanTranslator(m_srcDataset.PrjCoordSys, m_prjCoordSys))
                {
                    // An empty target name falls back to a free name derived from the source
                    // name in the source's datasource.
                    string targetDatasetName = this.m_tarDatasetName != null ? this.m_tarDatasetName : this.TargetDatasetName;
                    // The per-call name is checked first and the TargetDatasetName property
                    // second. For example, with m_tarDatasetName null and TargetDatasetName empty,
                    // the result gets a free name derived from the source name.
                    string resultDataset = string.IsNullOrEmpty(targetDatasetName) ? m_srcDataset.Datasource.Datasets.GetAvailableDatasetName(m_srcDataset.Name) : targetDatasetName;
                    // When a whole datasource is being converted, rasters are written back into
                    // it. Otherwise they go to the passed target, or to TargetDatasource.
                    Datasource datasource = this.m_srcDatasource == null ? (this.m_tarDatasource != null ? this.m_tarDatasource : this.TargetDatasource) : this.m_srcDatasource;
                    // Both the transform parameters and the method come from the fields set by the
                    // parameter dialog. If none were set, the field values are passed as they
                    // stand.
                    m_resultDataset = CoordSysTranslator.Convert(m_srcDataset, m_prjCoordSys, datasource, resultDataset, this.m_coordSysTransParameter, this.m_coordSysTransMethod);
                    if (m_resultDataset != null)
                    {
                        m_bConvert = true;
                    }
                }
                // On failure m_resultDataset may be null. That overload's failure branch reads
                // only the source, and any formatting exception turns into an empty message.
                Application.ActiveApplication.Output.Output(this.OutputConvertResult(m_bConvert, m_srcDataset, m_resultDataset));
                m_srcDataset.Stepped -= dataset_Stepped;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return m_bConvert;
        }

        /// <summary>
        /// 数据源投影转换
        /// </summary>
        /// <returns>返回转换是否成功</returns>
        private bool DoDatasourceConvertCoordSys()
        {
            // Converts every dataset of m_srcDatasource and then moves the datasource itself to
            // the target system. The return value is the m_bConvert left by the last dataset
            // processed.
            m_bConvert = false;
            try
            {
                if (CanTranslator(m_srcDatasource.PrjCoordSys, m_prjCoordSys))
                {
                    // The count is read once, before the loop. m_currentNum then drives the "n of
                    // total" text in dataset_Stepped.
                    m_totalCount = m_srcDatasource.Datasets.Count;
                    m_currentNum = 1;
                    // Walks from the last index down to zero. For example, with 4 datasets, i = 3
                    // is shown as 1 of 4 and i = 0 as 4 of 4.
                    for (int i = m_srcDatasource.Datasets.Count - 1; i >= 0; i--)
                    {
                        // On cancel, indices 0..i have not been processed. Those without their own
                        // system get the datasource's current (old) one, because the line after
                        // the loop still switches the datasource to the target.
                        if (m_formProgressBar != null && m_formProgressBar.IsCancel == true)
                        {
                            for (int j = 0; j <= i; j++)
                            {
                                if (!m_srcDatasource.Datasets[j].HasPrjCoordSys)
                                {
                                    m_srcDatasource.Datasets[j].PrjCoordSys = m_srcDatasource.PrjCoordSys;
                                }
                            }
                            break;
                        }
                        m_currentNum = m_totalCount - i;
                        // Stored in the shared field because the worker methods and
                        // CanTranslator's messages read m_srcDataset, not a parameter.
                        m_srcDataset = m_srcDatasource.Datasets[i];
                        // Vector datasets are converted in place. Anything else goes through the
                        // raster path, which writes a new dataset into this same datasource.
                        if (m_srcDatasource.Datasets[i] is DatasetVector)
                        {
                            DoDatasetConvertCoordSys();
                        }
                        else
                        {
                            DoDatasetGridConvertCoordSys();
                        }
                    }
                    // Also runs after a cancel, so the datasource moves to the target even if only
                    // some datasets were converted.
                    m_srcDatasource.PrjCoordSys = m_prjCoordSys;

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return m_bConvert;
        }

        /// <summary>
        /// 坐标转换
        /// </summary>
        /// <returns>返回转换是否成功</returns>
        private bool DoConvertCoordSys()
        {
            // Worker for the parameter-dialog path. It works on m_dataset or m_datasource,
            // whichever one alone is set, and returns m_bConvert.
            try
            {
                m_bConvert = false;
                string message = string.Empty;
                if (m_dataset != null && m_datasource == null)
                {
                    m_currentNum = 1;
                    m_totalCount = 1;
                    m_dataset.Stepped += dataset_Stepped;
                    // Here CanTranslator's messages still name m_srcDataset, not m_dataset.
                    if(CanTranslator(m_dataset.PrjCoordSys,m_prjCoordSys))
                    {
                        message = string.Format(ControlsResources.String_BeginTrans_Dataset, m_dataset.Name);
                        Application.ActiveApplication.Output.Output(message, InfoType.Information);
                        if (m_dataset is DatasetVector)
                        {
                            try
                            {
                                m_bConvert = CoordSysTranslator.Convert(m_dataset, m_prjCoordSys, m_coordSysTransParameter, m_coordSysTransMethod);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // For rasters, the target datasource and name come from
                            // m_formTransParameter, so that dialog's OK handler must have stored
                            // the dialog before this runs.
                            Dataset desDataset = CoordSysTranslator.Convert(m_dataset, m_prjCoordSys, m_formTransParameter.TargetDatasource,  
                            m_formTransParameter.TargetDatasetName, m_coordSysTransParameter, m_coordSysTransMethod);
                            if (desDataset != null)
                            {
                                if (desDataset.Type == DatasetType.Grid)
                                {
                                    // Only grid results are collected. After the progress dialog
                                    // closes, formTransParameter_EventDialogOK computes their
                                    // extrema.
                                    m_resultGridDatasets.Add(desDataset);
                                }
                                m_bConvert = true;
                            }
                        }
                    }
                    m_dataset.Stepped -= dataset_Stepped;
                }
                else if (m_dataset == null && m_datasource != null)
                {
                    // The total is the dataset count. m_currentNum is rewritten per dataset below,
                    // so the progress text reads i + 1 of total.
                    m_currentNum = 1;
                    m_totalCount = m_datasource.Datasets.Count;
                    // The datasource's own system is checked first. Each dataset is then checked
                    // again below against its own system.
                    if (CanTranslator(m_datasource.PrjCoordSys, m_prjCoordSys))
                    {
                        Application.ActiveApplication.Output.Output(message, InfoType.Information);
                        try
                        {
                            Datasets datasets = m_datasource.Datasets;
                            for (int i = 0; i < m_totalCount; i++)
                            {
                                // Cancel is only checked between datasets. A conversion in
                                // progress is stopped through e.Cancel in dataset_Stepped.
                                if (m_formProgressBar != null && m_formProgressBar.IsCancel == true)
                                {
                                    break;
                                }
                                m_currentNum = i + 1;
                                Dataset dataset = datasets[i];
                                dataset.Stepped += dataset_Stepped;
                                if (CanTranslator(dataset.PrjCoordSys, m_prjCoordSys))
                                {
                                    if (dataset is DatasetVector)
                                    {
                                        message = string.Format(ControlsResources.String_BeginTrans_Dataset, datasets[i].Name);
                                        m_title = message;
                                        try
                                        {
                                            m_bConvert = CoordSysTranslator.Convert(dataset, m_prjCoordSys, m_coordSysTransParameter, m_coordSysTransMethod);
                                        }
                                        catch
                                        {
                                        }

                                        // Vector results are logged one by one through message.
                                        // The overall m_bConvert keeps only the last dataset's
                                        // outcome.
                                        message = this.OutputConvertResult(m_bConvert, dataset);
                                    }
                                    else
                                    {
                                        // The raster result goes into the dataset's own datasource
                                        // under a free name derived from its name.
                                        string resultDataset = dataset.Datasource.Datasets.GetAvailableDatasetName(dataset.Name);
                                        Dataset desDataset = CoordSysTranslator.Convert(dataset, m_prjCoordSys, dataset.Datasource, resultDataset, m_coordSysTransParameter, m_coordSysTransMethod);
                                        if (desDataset != null)
                                        {
                                            if (desDataset.Type == DatasetType.Grid)
                                            {
                                                m_resultGridDatasets.Add(desDataset);
                                            }
                                            m_bConvert = true;
                                        }
                                        else
                                        {
                                            m_bConvert = false;
                                        }

                                        // The three-argument formatter names both the source and
                                        // the new raster. If desDataset is null, only the failure
                                        // branch runs.
                                        message = this.OutputConvertResult(m_bConvert, dataset, desDataset);
                                    }
                                }
                                // OutputConvertResult returns an empty string when formatting
                                // throws, and in that case nothing is printed.
                                if (message.Length > 0)
                                {
                                    Application.ActiveApplication.Output.Output(message, InfoType.Information);
                                }
                                dataset.Stepped -= dataset_Stepped;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            finally
            {
                // The finally block unsubscribes again, so an exception thrown between += and -=
                // does not leave dataset_Stepped attached. Removing a handler that is not attached
                // does nothing in C#.
                if (m_dataset != null)
                {
                    m_dataset.Stepped -= dataset_Stepped;
                }
                if (m_datasource != null)
                {
                    m_datasource.Stepped -= new SteppedEventHandler(m_datasource_Stepped);
                }
            }
            return m_bConvert;
        }

        /// <summary>
        /// 输出投影转换结果
        /// </summary>
        /// <param name="bConvert">判断是否转换</param>
        /// <param name="dataset">转换的数据集</param>
        /// <returns>数据集转换结果</returns>
        private string OutputConvertResult(bool bConvert, Dataset dataset)
        {
            // Builds the log line for an in-place vector conversion from the dataset name and its
            // datasource alias. Any exception, such as a null dataset, yields an empty string.
            string message = string.Empty;
            try
            {
                if (bConvert)
                {
                    message = ControlsResources.String_CoordSysTrans_VectorSuccess;
                    message = string.Format(message, dataset.Name, dataset.Datasource.Alias);
                }
                else
                {
                    message = ControlsResources.String_CoordSysTrans_Failed;
                    message = string.Format(message, dataset.Name, dataset.Datasource.Alias);
                }
            }
            catch
            {
            }
            return message;
        }

       /// <summary>
       /// 输出投影转换结果
       /// </summary>
       /// <param name="bConvert">判断是否转换</param>
       /// <param name="dataset">转换的数据集</param>
       /// <param name="targetDataset">生成的数据集</param>
       /// <returns>数据集转换结果</returns>
        private string OutputConvertResult(bool bConvert, Dataset dataset, Dataset targetDataset)
        {
            // Raster variant: a success names the source and the created dataset with their
            // datasource aliases. A failure uses the same text as the vector variant.
            string message = string.Empty;
            try
            {
                if (bConvert)
                {
                    message = ControlsResources.String_CoordSysTrans_RasterSuccess;
                    message = string.Format(message, dataset.Name, dataset.Datasource.Alias, targetDataset.Name, targetDataset.Datasource.Alias);
                }
                else
                {
                    message = ControlsResources.String_CoordSysTrans_Failed;
                    message = string.Format(message, dataset.Name, dataset.Datasource.Alias);
                }
            }
            catch
            {
            }
            return message;
        }

        /// <summary>
        /// 更新控件中投影信息
        /// </summary>
        private void UpDataProjectionInfo(PrjCoordSys prjCoordSys)
        {
            // Stores the system as the current target as well as showing it. A null system clears
            // the boxes and disables export and convert.
            try
            {
                this.m_prjCoordSys = prjCoordSys;
                if (this.m_prjCoordSys != null)
                {
                    this.m_textBoxProjectName.Text = prjCoordSys.Name;
                    this.m_textBoxGeoUnit.Text = UnitWrap.GetDistanceUnitName(prjCoordSys.CoordUnit);
                    this.m_buttonExport.Enabled = true;
                    // The convert button follows the reset button, which ReadOnly controls, so a
                    // read-only control stays unable to convert after a refresh.
                    this.m_buttonConvert.Enabled = m_buttonReset.Enabled;
                    this.m_textBoxDescription.Text = PrjCoordSysWrap.GetDescription(prjCoordSys);
                    // A NonEarth (planar) system can be neither converted nor exported here, so
                    // both buttons are disabled after the general settings above.
                    if (prjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        this.m_buttonConvert.Enabled = false;
                        this.m_buttonExport.Enabled = false;
                    }
                }
                else
                {
                    this.m_textBoxProjectName.Text = string.Empty;
                    this.m_textBoxGeoUnit.Text = string.Empty;
                    this.m_buttonExport.Enabled = false;
                    this.m_buttonConvert.Enabled = false;
                    this.m_textBoxDescription.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// 当设置控件可写状态有改变时执行
        /// </summary>
        private void OnReadOnlyChanged()
        {
            try
            {
                // Only these three buttons depend on the flag. Export stays as
                // UpDataProjectionInfo last left it.
                this.m_buttonConvert.Enabled = !m_readOnly;
                this.m_buttonReset.Enabled = !m_readOnly;
                this.m_buttonCopy.Enabled = !m_readOnly;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// 在设置信息发生变化时，触发事件
        /// </summary>
        /// <param name="isTransParamChanged">是否是改变投影转换参数</param>
        private void OnCoordSysParamChanged(bool isTransParamChanged)
        {
            try
            {
                // The handler list is checked for null because no subscriber is required.
                if (PrjCoordSysParamChanged != null)
                {
                	PrjCoordSysParamChanged(this, new  CoordSysTransParamArgs(isTransParamChanged));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }
        #endregion


        #region 控件事件

        //控件的载入事件
        private void ProjectionInfoControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Localizes the texts once, on first load.
                ProcessUIString();
                FillProjectProperty();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }


        #endregion


        #region 界面按钮单击事件
        /// <summary>
        /// 导出投影信息
        /// </summary>
        private void m_buttonExport_Click(object sender, EventArgs e)
        {
            // The function run is recorded before the export. ExportPrjInfoToFile's Yes and No map
            // to the success and failure messages; any other result, such as a cancelled file
            // dialog, shows nothing.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.PrjExportFile);
            DialogResult prjSort = PrjCoordSysWrap.ExportPrjInfoToFile(m_prjCoordSys);
            if (prjSort == DialogResult.Yes)
            {
                MessageBox.Show(ControlsResources.String_ExportPrjInfoFile_Success, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if(prjSort==DialogResult.No)
            {
                MessageBox.Show(ControlsResources.String_ExportPrjInfoFile_Failed, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 复制坐标系
        /// </summary>
        private void m_buttonCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike reset, copy writes the chosen system onto the bound dataset or datasource
                // through ResetDataPrjCoordSys, then shows it and raises the event with false.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CopyPrjCoordSys);
                _FormCopyPrjCoordSys formCopyPrjCoordSys = new _FormCopyPrjCoordSys();
                formCopyPrjCoordSys.ShowDialog();
                if (formCopyPrjCoordSys.DialogResult == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CopyPrjCoordSys);
                    // Data is updated before the display, so a failure inside ResetDataPrjCoordSys
                    // is logged there while the display still changes.
                    ResetDataPrjCoordSys(formCopyPrjCoordSys.PrjCoordSys, FunctionID.CopyPrjCoordSys);
                    UpDataProjectionInfo(formCopyPrjCoordSys.PrjCoordSys);
                    OnCoordSysParamChanged(false);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CopyPrjCoordSys);
                }
                else
                {
                    // Closing the copy dialog any other way than OK is recorded as a failed
                    // function run.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CopyPrjCoordSys);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, FunctionID.CopyPrjCoordSys);
            }
        }

        /// <summary>
        /// 重置坐标系
        /// </summary>
        private void m_buttonReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset only changes the displayed target system and raises the event. It does not
                // write the system onto any data. Exceptions from the dialog are swallowed.
                FormCoordSysSetting frmCoorSys = new FormCoordSysSetting();
                frmCoorSys.EnableButtonOK = true;
                frmCoorSys.CurrentPrjCoordSys = m_prjCoordSys;
                frmCoorSys.ShowDialog();
                if (frmCoorSys.DialogResult == DialogResult.OK)
                { 
                    UpDataProjectionInfo(frmCoorSys.CurrentPrjCoordSys);
                    OnCoordSysParamChanged(false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 投影转换
        /// </summary>
        private void m_buttonConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // No conversion happens here. The dialog only collects settings, and its OK event
                // calls TransParameterChanged.
                _FormCoordSysTransParameterSet frmTransParameter = new _FormCoordSysTransParameterSet();
                // The dataset and target datasource are preset in the dialog only when both
                // properties are set.
                if (this.TransDataset != null && this.TargetDatasource != null)
                {
                    frmTransParameter.TransDatasets = new Dataset[] { this.TransDataset };
                    frmTransParameter.TargetDatasource = this.TargetDatasource;
                }
                frmTransParameter.EventDialogOK += new EventHandler(TransParameterChanged);
                // A new parameter object per click means values from an earlier dialog session are
                // not reused.
                m_coordSysTransParameter = new CoordSysTransParameter();
                frmTransParameter.PrjCoordSysTransParameter = m_coordSysTransParameter;

                frmTransParameter.ShowDialog();
            }
            catch
            { 
            }
        }

        private void TransParameterChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the dialog's settings into the shared fields the workers read, and
                // refreshes the display with the new target system.
                m_formTransParameter = sender as _FormCoordSysTransParameterSet;
                if (m_formTransParameter != null)
                {
                    m_coordSysTransParameter = m_formTransParameter.PrjCoordSysTransParameter;
                    //坐标系转换方式
                    m_coordSysTransMethod = m_formTransParameter.PrjTransMethod;
                    //目标投影坐标系
                    m_prjCoordSys = m_formTransParameter.PrjCoordSysObj;
                    // These properties are the fallback target for DoDatasetGridConvertCoordSys
                    // when no per-call target is given.
                    this.TargetDatasetName = m_formTransParameter.TargetDatasetName;
                    this.TargetDatasource = m_formTransParameter.TargetDatasource;
                    this.UpDataProjectionInfo(m_prjCoordSys);
                }
                // Raised with true even when the sender is not the parameter dialog and nothing
                // was copied.
                OnCoordSysParamChanged(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }   
        }

        /// <summary>
        /// 涉及转换设置完成，进行投影转换
        /// </summary>
        private void formTransParameter_EventDialogOK(object sender, EventArgs e)
        {
            // Runs a full conversion after parameter entry. It stores the settings, in datasource
            // mode closes datasets in use after asking, runs DoConvertCoordSys under a progress
            // dialog, then logs, refreshes the workspace tree and computes raster extrema.
            try
            {
                m_formTransParameter = sender as _FormCoordSysTransParameterSet;
                if (m_formTransParameter != null)
                {
                    m_coordSysTransParameter = m_formTransParameter.PrjCoordSysTransParameter;
                    //坐标系转换方式
                    m_coordSysTransMethod = m_formTransParameter.PrjTransMethod;
                    //目标投影坐标系
                    m_prjCoordSys = m_formTransParameter.PrjCoordSysObj;
                    if (m_datasource != null && m_dataset == null)
                    {
                        bool isOpen = false;

                        // Looks through the open map windows for a layer whose dataset name exists
                        // in the datasource. Matching is by name only, so a same-named dataset
                        // from another datasource also counts.
                        foreach (IForm frm in Application.ActiveApplication.MainForm.FormManager)
                        {
                            if (frm is IFormMap)
                            {
                                IFormMap form = frm as IFormMap;
                                if (form != null)
                                {
                                    List<Mapping.Layer> layers = MapWrap.GetLayers((form.MapControl as MapControl).Map);
                                    foreach (Mapping.Layer layer in layers)
                                    {
                                        if (m_datasource.Datasets.Contains(layer.Dataset.Name))
                                        {
                                            isOpen = true;
                                            break;
                                        }
                                    }
                                }
                                else if (frm is IFormScene)
                                {
                                    IFormScene formS = frm as IFormScene;
                                    if (formS != null)
                                    {
                                        foreach (Realspace.Layer3D layer in (formS.SceneControl as SceneControl).Scene.Layers)
                                        {
                                            Realspace.Layer3DDataset layeData = layer as Realspace.Layer3DDataset;
                                            if (layeData != null && m_datasource.Datasets.Contains(layeData.Dataset.Name))
                                            {
                                                isOpen = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (isOpen)
                                {
                                    break;
                                }
                            }
                        }

                        // Any dataset of the datasource that is open also counts as in use, even
                        // if no window shows it.
                        foreach (Dataset dataset in m_datasource.Datasets)
                        {
                            if (dataset.IsOpen)
                            {
                                isOpen = true;
                                break;
                            }
                        }
                        if (isOpen)
                        {
                            string message = string.Format(CoreResources.String_MessageBox_DatasetOpenMessage, m_datasource.Alias);
                            // OK closes every dataset of the datasource. Cancel returns before the
                            // progress dialog is created, so nothing is converted.
                            if (MessageBox.Show(this, message, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // buoyuandui becomes true when the active map has a layer bound to
                                // one of these datasets with non-zero width and height. That map
                                // is then refreshed after the datasets are closed.
                                bool buoyuandui = false;
                                foreach (Dataset dataset in m_datasource.Datasets)
                                {
                                    IFormMap formMap = Application.ActiveForm as IFormMap;
                                    if (formMap != null && !buoyuandui)
                                    {
                                        List<Mapping.Layer> layers = MapWrap.GetLayers((formMap.MapControl as MapControl).Map);
                                        foreach (Mapping.Layer layer in layers)
                                        {
                                            // Datasets whose bounds have zero width or height
                                            // never set buoyuandui.
                                            if (dataset.Bounds.Width != 0 && dataset.Bounds.Height != 0)
                                            {
                                                if (layer.Dataset == dataset)
                                                {
                                                    buoyuandui = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // Each dataset is closed whether or not the active map showed
                                    // it.
                                    dataset.Close();
                                }

                                if (buoyuandui)
                                {
                                    ((Application.ActiveForm as IFormMap).MapControl as MapControl).Map.Refresh();
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                      
                    }
                    // 采用进度条进行投影转换，防止程序失去响应
                    m_formProgressBar = new MyFormProgressTotal();
                    // Cancel must be visible, because the workers and Stepped handlers poll
                    // IsCancel to stop.
                    m_formProgressBar.CancelButtonVisible = true;
                    m_formProgressBar.Text = ControlsResources.string_PrjTransformMessage;
                    m_formProgressBar.TopMost = false;
                    // Cleared before the run, so only rasters from this conversion get their
                    // extrema computed.
                    this.m_resultGridDatasets.Clear();
                    m_formProgressBar.DoWork += DoConvertCoordSys;
                    m_formProgressBar.ShowDialog();
                    // 输出转换结果
                    string strOutPut = string.Empty;
                    // m_bConvert is read after ShowDialog returns. In datasource mode it reflects
                    // the last dataset converted.
                    if (m_bConvert)
                    {
                        strOutPut = ControlsResources.String_CoordSysTrans_Success;
                        // 刷新投影信息控件
                        this.UpDataProjectionInfo(m_prjCoordSys);
                    }
                    else
                    {
                        strOutPut = ControlsResources.String_CoordSysTrans_Failed;
                    }
                    // 刷新工作空间管理器
                    m_formTransParameter.RefreshWorkspaceTree(m_dataset != null ? m_dataset.Datasource : m_datasource);
                    foreach (Dataset dsGrid in this.m_resultGridDatasets)
                    {
                        // Extrema are computed for the new grids after the conversion, so they are
                        // ready for display.
                        if (dsGrid.Type == DatasetType.Grid)
                        {
                            (dsGrid as DatasetGrid).CalculateExtremum();
                        }
                    }
                    
                    Application.ActiveApplication.Output.Output(strOutPut, InfoType.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            finally
            {
                // The finally block also runs on the early return, so it closes whatever progress
                // dialog m_formProgressBar refers to.
                if (m_formProgressBar != null)
                {
                    m_formProgressBar.Close();
                }
            }
        }

        /// <summary>
        /// Progress handler that counts datasets itself: each time a dataset reports 100 percent,
        /// m_currentNum moves on, capped at m_totalCount.
        /// </summary>
        private void m_datasource_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (e.Percent == 100)
                {
                    this.m_currentNum += 1;
                }
                this.m_currentNum = this.m_currentNum > this.m_totalCount ? this.m_totalCount : this.m_currentNum;
                // Reads m_formProgressBar without a null check. An exception is logged as fatal.
                if (!this.m_formProgressBar.IsCancel)
                {
                    string caption = string.Empty;
                    if (e.Title == null || e.Title == string.Empty)
                    {
                        caption = ControlsResources.string_PrjTransformMessage;
                    }
                    else
                    {
                        caption = e.Title;
                    }
                    string lbTotalInfoText = string.Format(ControlsResources.string_CurrentTransformingDataset, this.m_currentNum, this.m_totalCount);
                    // The overall percentage spreads each dataset over an equal share. For
                    // example, total 3, current 2 and percent 50 give (100 + 50) / 3 = 50.
                    int subPercent = ((this.m_currentNum - 1) * 100 + e.Percent) / this.m_totalCount;
                    // Capped at 100, because a repeated 100 percent on the last dataset could
                    // otherwise go past it.
                    subPercent = subPercent > 100 ? 100 : subPercent;
                    string caption02 = ControlsResources.string_TransformDatasetTimeMessage;
                    this.m_formProgressBar.UpdateProgress(caption, e.Message, e.Percent, lbTotalInfoText,
                        subPercent, caption02, e.RemainTime);
                }
                else
                {
                    // Setting e.Cancel asks the running library operation to stop once the user
                    // has cancelled.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// 数据集作投影转换
        /// </summary>
        /// <param name="srcDataset">待转换的数据集</param>
        /// <returns></returns>
        public bool DoConvertCoordSys(Dataset srcDataset)
        {
            // Converts one dataset under a progress dialog and returns m_bConvert. Vector datasets
            // are changed in place; rasters go to the target described at
            // DoDatasetGridConvertCoordSys. m_prjCoordSys and the transform fields must be set
            // before the call.
            try
            {
                // Clearing m_srcDatasource keeps the grid worker from writing into a datasource
                // left over from an earlier datasource run.
                this.m_srcDatasource = null;
                this.m_srcDataset = srcDataset;
                this.m_currentNum = 1;
                this.m_totalCount = 1;
                // 采用进度条进行投影转换，防止程序失去响应
                m_formProgressBar = new MyFormProgressTotal();
                m_formProgressBar.CancelButtonVisible = true;
                m_formProgressBar.Text = ControlsResources.string_PrjTransformMessage;
                m_formProgressBar.TopMost = false;
                this.m_resultGridDatasets.Clear();
                // The worker is chosen by type before ShowDialog. Exactly one DoWork handler is
                // attached to each new dialog.
                if (srcDataset is DatasetVector)
                {
                    m_formProgressBar.DoWork += DoDatasetConvertCoordSys;
                }
                else
                {
                    m_formProgressBar.DoWork += DoDatasetGridConvertCoordSys;
                }
                m_formProgressBar.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            finally
            {
                if (this.m_formProgressBar != null)
                {
                    m_formProgressBar.Close();
                }
            }

            return this.m_bConvert;
        }

        /// <summary>
        /// 栅格数据集作投影转换
        /// </summary>
        /// <param name="srcDataset">待转换的栅格数据集</param>
        /// <param name="tarDatasource">生成的目标数据源</param>
        /// <param name="tarDatasetName">生成的结果数据集名称</param>
        /// <returns></returns>
        public Dataset DoConvertCoordSys(Dataset srcDataset, Datasource tarDatasource, string tarDatasetName)
        {
            // Converts a raster into the given datasource under the given name, and returns the
            // new dataset, or null on refusal or failure. A null or empty name falls back as
            // described at DoDatasetGridConvertCoordSys.
            try
            {
                this.m_srcDatasource = null;
                this.m_srcDataset = srcDataset;
                this.m_tarDatasource = tarDatasource;
                this.m_tarDatasetName = tarDatasetName;
                this.m_resultDataset = null;
                this.m_currentNum = 1;
                this.m_totalCount = 1;
                // 采用进度条进行投影转换，防止程序失去响应
                m_formProgressBar = new MyFormProgressTotal();
                m_formProgressBar.CancelButtonVisible = true;
                m_formProgressBar.Text = ControlsResources.string_PrjTransformMessage;
                m_formProgressBar.TopMost = false;
                this.m_resultGridDatasets.Clear();
                m_formProgressBar.DoWork += DoDatasetGridConvertCoordSys;
                m_formProgressBar.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            finally
            {
                if (this.m_formProgressBar != null)
                {
                    m_formProgressBar.Close();
                }
            }

            // The per-call target is cleared afterwards, so later calls fall back to
            // TargetDatasource and TargetDatasetName again.
            this.m_tarDatasource = null;
            this.m_tarDatasetName = null;
            return this.m_resultDataset;
        }

        /// <summary>
        /// 对数据源中数据集作投影转换
        /// </summary>
        /// <param name="srcDatasource">待转换的数据源</param>
        /// <returns></returns>
        public bool DoConvertCoordSys(Datasource srcDatasource)
        {
            // m_bConvert is reset here as well, so a failure before the worker runs returns false.
            this.m_bConvert = false;
            try
            {
                // Only the datasource is set. The worker picks each dataset and sets the progress
                // counters itself.
                this.m_srcDatasource = srcDatasource;
                // 采用进度条进行投影转换，防止程序失去响应
                m_formProgressBar = new MyFormProgressTotal();
                m_formProgressBar.CancelButtonVisible = true;
                m_formProgressBar.Text = ControlsResources.string_PrjTransformMessage;
                m_formProgressBar.TopMost = false;
                this.m_resultGridDatasets.Clear();
                // DoDatasourceConvertCoordSys walks the datasets in reverse and moves the
                // datasource to the target at the end.
                m_formProgressBar.DoWork += DoDatasourceConvertCoordSys;
                m_formProgressBar.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            finally
            {
                if (this.m_formProgressBar != null)
                {
                    m_formProgressBar.Close();
                }
            }

            return this.m_bConvert;
        }

        /// <summary>
        /// Progress handler for a single dataset run or for each dataset in a loop. Unlike
        /// m_datasource_Stepped, it relies on the caller to set m_currentNum and does not cap the
        /// overall percentage.
        /// </summary>
        private void dataset_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // If m_formProgressBar is null, the resulting exception is swallowed, so progress
                // simply stops updating.
                if (!this.m_formProgressBar.IsCancel)
                {
                    string caption = string.Empty;
                    if (e.Title == null || e.Title == string.Empty)
                    {
                        caption = ControlsResources.string_PrjTransformMessage;
                    }
                    else
                    {
                        caption = e.Title;
                    }
                    string lbTotalInfoText = string.Format(ControlsResources.string_CurrentTransformingDataset, this.m_currentNum, this.m_totalCount);
                    // For example, total 4, current 2 and percent 50 give (100 + 50) / 4 = 37 by
                    // integer division. A single dataset shows its own percentage.
                    int subPercent = ((this.m_currentNum - 1) * 100 + e.Percent) / this.m_totalCount;
                    string caption02 = ControlsResources.string_TransformDatasetTimeMessage;
                    this.m_formProgressBar.UpdateProgress(caption, e.Message, e.Percent, lbTotalInfoText,
                        subPercent, caption02, e.RemainTime);
                }
                else
                {
                    // Asks the library to stop this dataset's conversion. The loops in the workers
                    // then break on their own IsCancel check.
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes, disposes and releases the progress dialog, then forces a garbage collection.
        /// </summary>
        private void CloseProgressBar()
        {
            if (m_formProgressBar != null)
            {
                m_formProgressBar.Close();
                m_formProgressBar.Dispose();
                m_formProgressBar = null;
            }
            GC.Collect();
        }
        #endregion

        #region 界面控件

        /// <summary>
        /// InitializeComponent does not assign this container, so Dispose skips it unless other
        /// code sets it.
        /// </summary>
        private IContainer components = null;
        private UILabel m_labelprjCoordSysName;
        private UIButton m_buttonExport;
        private UIButton m_buttonReset;
        private UILabel m_labelGeoUnit;
        private UIButton m_buttonCopy;
        private UIButton m_buttonConvert;
        private UITextBox m_textBoxDescription;
        private UILabel m_labelProjectionInfo;
        private UITextBox m_textBoxProjectName;
        private UITextBox m_textBoxGeoUnit;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on explicit disposal and only if it exists,
            // then lets the base class dispose the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelprjCoordSysName = new UILabel();
            this.m_buttonExport = new UIButton();
            this.m_buttonReset = new UIButton();
            this.m_labelGeoUnit = new UILabel();
            this.m_buttonCopy = new UIButton();
            this.m_buttonConvert = new UIButton();
            this.m_textBoxDescription = new UITextBox();
            this.m_labelProjectionInfo = new UILabel();
            this.m_textBoxProjectName = new UITextBox();
            this.m_textBoxGeoUnit = new UITextBox();
            this.SuspendLayout();
            // 
            // m_labelprjCoordSysName
            // 
            this.m_labelprjCoordSysName.AutoEllipsis = true;
            this.m_labelprjCoordSysName.BackColor = Color.Transparent;
            this.m_labelprjCoordSysName.Location = new Point(4, 6);
            this.m_labelprjCoordSysName.Name = "m_labelprjCoordSysName";
            this.m_labelprjCoordSysName.Size = new Size(101, 12);
            this.m_labelprjCoordSysName.TabIndex = 0;
            this.m_labelprjCoordSysName.Text = "prjCoordSysName:";
            // 
            // m_buttonExport
            // 
            this.m_buttonExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_buttonExport.Location = new Point(6, 250);
            this.m_buttonExport.Name = "m_buttonExport";
            this.m_buttonExport.Size = new Size(131, 23);
            this.m_buttonExport.TabIndex = 6;
            this.m_buttonExport.Text = "ExportprjCoordSys...";
            this.m_buttonExport.UseVisualStyleBackColor = true;
            this.m_buttonExport.Click += new EventHandler(this.m_buttonExport_Click);
            // 
            // m_buttonReset
            // 
            this.m_buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonReset.Location = new Point(287, 250);
            this.m_buttonReset.Name = "m_buttonReset";
            this.m_buttonReset.Size = new Size(131, 23);
            this.m_buttonReset.TabIndex = 8;
            this.m_buttonReset.Text = "ResetPrjCoordSys...";
            this.m_buttonReset.UseVisualStyleBackColor = true;
            this.m_buttonReset.Click += new EventHandler(this.m_buttonReset_Click);
            // 
            // m_labelGeoUnit
            // 
            this.m_labelGeoUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_labelGeoUnit.AutoEllipsis = true;
            this.m_labelGeoUnit.BackColor = Color.Transparent;
            this.m_labelGeoUnit.Location = new Point(362, 6);
            this.m_labelGeoUnit.Name = "m_labelGeoUnit";
            this.m_labelGeoUnit.Size = new Size(83, 12);
            this.m_labelGeoUnit.TabIndex = 2;
            this.m_labelGeoUnit.Text = "DistanceUnit:";
            // 
            // m_buttonCopy
            // 
            this.m_buttonCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_buttonCopy.Location = new Point(143, 250);
            this.m_buttonCopy.Name = "m_buttonCopy";
            this.m_buttonCopy.Size = new Size(131, 23);
            this.m_buttonCopy.TabIndex = 7;
            this.m_buttonCopy.Text = "copyPrjCoordSys...";
            this.m_buttonCopy.UseVisualStyleBackColor = true;
            this.m_buttonCopy.Click += new EventHandler(this.m_buttonCopy_Click);
            // 
            // m_buttonConvert
            // 
            this.m_buttonConvert.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonConvert.Location = new Point(424, 250);
            this.m_buttonConvert.Name = "m_buttonConvert";
            this.m_buttonConvert.Size = new Size(131, 23);
            this.m_buttonConvert.TabIndex = 9;
            this.m_buttonConvert.Text = "ConvertPrjCoordSys...";
            this.m_buttonConvert.UseVisualStyleBackColor = true;
            this.m_buttonConvert.Click += new EventHandler(this.m_buttonConvert_Click);
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxDescription.BackColor = SystemColors.Control;
            this.m_textBoxDescription.Location = new Point(6, 49);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.ReadOnly = true;
            this.m_textBoxDescription.ScrollBars = ScrollBars.Vertical;
            this.m_textBoxDescription.Size = new Size(549, 195);
            this.m_textBoxDescription.TabIndex = 5;
            // 
            // m_labelProjectionInfo
            // 
            this.m_labelProjectionInfo.AutoEllipsis = true;
            this.m_labelProjectionInfo.AutoSize = true;
            this.m_labelProjectionInfo.BackColor = Color.Transparent;
            this.m_labelProjectionInfo.Location = new Point(4, 34);
            this.m_labelProjectionInfo.Name = "m_labelProjectionInfo";
            this.m_labelProjectionInfo.Size = new Size(101, 12);
            this.m_labelProjectionInfo.TabIndex = 4;
            this.m_labelProjectionInfo.Text = "prjCoordSysInfo:";
            // 
            // m_textBoxProjectName
            // 
            this.m_textBoxProjectName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxProjectName.BackColor = SystemColors.Control;
            this.m_textBoxProjectName.Location = new Point(111, 3);
            this.m_textBoxProjectName.Name = "m_textBoxProjectName";
            this.m_textBoxProjectName.ReadOnly = true;
            this.m_textBoxProjectName.Size = new Size(205, 21);
            this.m_textBoxProjectName.TabIndex = 1;
            // 
            // m_textBoxGeoUnit
            // 
            this.m_textBoxGeoUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_textBoxGeoUnit.BackColor = SystemColors.Control;
            this.m_textBoxGeoUnit.Location = new Point(451, 3);
            this.m_textBoxGeoUnit.Name = "m_textBoxGeoUnit";
            this.m_textBoxGeoUnit.ReadOnly = true;
            this.m_textBoxGeoUnit.Size = new Size(104, 21);
            this.m_textBoxGeoUnit.TabIndex = 3;
            // 
            // ProjectionInfoControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_labelprjCoordSysName);
            this.Controls.Add(this.m_buttonExport);
            this.Controls.Add(this.m_buttonReset);
            this.Controls.Add(this.m_labelGeoUnit);
            this.Controls.Add(this.m_buttonCopy);
            this.Controls.Add(this.m_buttonConvert);
            this.Controls.Add(this.m_textBoxDescription);
            this.Controls.Add(this.m_labelProjectionInfo);
            this.Controls.Add(this.m_textBoxProjectName);
            this.Controls.Add(this.m_textBoxGeoUnit);
            this.MinimumSize = new Size(561, 277);
            this.Name = "ProjectionInfoControl";
            this.Size = new Size(561, 277);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
