/*
 * Holds the settings and control points for correcting one dataset against reference points, and
 * runs the correction through a single shared Transformation engine object. Callers set
 * OriginalDataset (which also seeds the raster resample cell size), choose modes, and fill
 * OriginalPoints and ReferPoints with matching pairs. ComputerErrors, DoWork and Output each copy
 * both lists into m_transformation before using it, so the lists are the working copy and the
 * engine's control points only reflect the last such call. Transform runs DoWork inside a progress
 * form, and the Stepped handler forwards progress and cancels when that form is gone or cancelled.
 * Input loads engine state from XML or through FromSFCFile and refills the lists, while
 * DataGridViewTimeColumn pushes its ShowUpDown flag to its template and existing cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public class TransformationData
    {
        /// <summary>
        /// The engine starts in Linear mode, and the resample mode is set to Bilinear here,
        /// overriding the field's NearestNeighbor initializer.
        /// </summary>
        internal TransformationData()
        {
            m_transformation = new Transformation();
            m_transformation.TransformMode = TransformationMode.Linear;
            
            m_resampleMode = TransformationResampleMode.Bilinear;
            m_referDataset = null;
        }

        #region 定义内部变量

        /// <summary>
        /// 纠正方法转换类
        /// </summary>
        private Transformation m_transformation = null;

        /// <summary>
        /// Created anew by each Transform call; the Stepped handler reads it and treats null as a
        /// reason to cancel.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm = null;

        /// <summary>
        /// 原始数据
        /// </summary>
        private Dataset m_originalDataset = null;
        /// <summary>
        /// 参考数据
        /// </summary>
        private Dataset m_referDataset = null;
        /// <summary>
        /// 是否重采样
        /// </summary>
        private bool m_isGridResample = false;


        /// <summary>
        /// 总误差
        /// </summary>
        private double m_totleErrors = 0;
        /// <summary>
        /// 重采样分辨率
        /// </summary>
        private double m_cellSize = 0;
        /// <summary>
        /// 重采样类型
        /// </summary>
        private TransformationResampleMode m_resampleMode = TransformationResampleMode.NearestNeighbor;
        /// <summary>
        /// 纠正后是否保存到新数据集中
        /// </summary>
        private bool m_resaveDataset = false;
        /// <summary>
        /// 保存到的数据源
        /// </summary>
        private Datasource m_resaveDatasource = null;
        /// <summary>
        /// 保存到的数据集名称
        /// </summary>
        private string m_resaveName = null;

        /// <summary>
        /// 原始地图上的纠正点
        /// </summary>
        private List<Point2D> m_originalPoints;

        /// <summary>
        /// 参考数据上的纠正点
        /// </summary>
        private List<Point2D> m_referPoints;
        #endregion

        /// <summary>
        /// 纠正前的数据集
        /// </summary>
        internal Dataset OriginalDataset
        {
            get
            {
                return m_originalDataset;
            }
            set
            {
                // For Grid and Image datasets the resample cell size becomes the smaller of the
                // per-pixel width and height; e.g. bounds 1000 wide over 500 columns gives 2,
                // bounds 600 high over 400 rows gives 1.5, so the cell size is 1.5. Other types
                // and null leave the previous cell size untouched.
                m_originalDataset = value;
                if (m_originalDataset != null)
                {
                    
                    if (m_originalDataset.Type == DatasetType.Grid)
                    {
                        // The as cast relies on the Grid type tag matching a DatasetGrid object; a
                        // mismatch would give null and a NullReferenceException on the next line.
                        DatasetGrid datasetGrid = m_originalDataset as DatasetGrid;
                        
                        double x = (datasetGrid.Bounds.Width / datasetGrid.Width);
                        double y = (datasetGrid.Bounds.Height / datasetGrid.Height);
                        this.ReSampleCellSize = x < y ? x : y;
                    }
                    else if (m_originalDataset.Type == DatasetType.Image)
                    {
                        DatasetImage datasetImage = m_originalDataset as DatasetImage;
                        
                        double x = (datasetImage.Bounds.Width / datasetImage.Width);
                        double y = (this.m_originalDataset.Bounds.Height / datasetImage.Height);
                        this.ReSampleCellSize = x < y ? x : y;
                    }
                }
            }
        }

        /// <summary>
        /// 参考数据集
        /// </summary>
        internal Dataset ReferDataset
        {
            get
            {
                return m_referDataset;
            }
            set
            {
                m_referDataset = value;
            }
        }

        /// <summary>
        /// Only consulted by DoWork when a raster is saved to a new dataset, where true selects the
        /// Rectify overload that takes ResampleMode and ReSampleCellSize.
        /// </summary>
        internal bool IsGirdResample
        {
            get { return m_isGridResample; }
            set { m_isGridResample = value; }
        }

        /// <summary>
        /// 总误差
        /// </summary>
        internal double TotleErrors
        {
            get
            {
                return m_totleErrors;
            }
            set
            {
                m_totleErrors = value;
            }
        }

        /// <summary>
        /// 纠正类型
        /// </summary>
        internal TransformationMode TransformMode
        {
            get
            {
                return m_transformation.TransformMode;
            }
            set
            {
                m_transformation.TransformMode = value;
            }
        }

        /// <summary>
        /// Reading this has a side effect: for a WMS dataset it forces the engine into Rectify mode
        /// and omits the Linear and Square names. Otherwise the order is Linear, Square, Rect,
        /// Offset. Throws if OriginalDataset is null.
        /// </summary>
        internal string[] TransformationModeNames
        {
            get
            {
                DatasetType type = this.OriginalDataset.Type;
                List<string> types = new List<string>();
                if (type != DatasetType.WMS)
                {
                    types.Add(AssistanceResources.String_TransformationMode_Linear);
                    types.Add(AssistanceResources.String_TransformationMode_Square);
                }
                else
                {
                    this.m_transformation.TransformMode = TransformationMode.Rectify;
                }
                types.Add(AssistanceResources.String_TransformationMode_Rect);
                types.Add(AssistanceResources.String_TransformationMode_Offset);
                return types.ToArray();
            }
        }
        /// <summary>
        /// Rectify and any mode not listed fall through to the Rect string, so this is the inverse
        /// of GetModeByString for the four shown modes.
        /// </summary>
        internal static string GetStringByMode(TransformationMode transformMode)
        {
            string result = AssistanceResources.String_TransformationMode_Rect;
            if (transformMode == TransformationMode.Linear)
            {
                result = AssistanceResources.String_TransformationMode_Linear;
            }
            else if (transformMode == TransformationMode.Square)
            {
                result = AssistanceResources.String_TransformationMode_Square;
            }
            else if (transformMode == TransformationMode.Offset)
            {
                result = AssistanceResources.String_TransformationMode_Offset;
            }
            return result;
        }

        /// <summary>
        /// Any unmatched name yields Rectify; a null name throws because Equals is called on it.
        /// </summary>
        internal static TransformationMode GetModeByString(string name)
        {
            TransformationMode mode = TransformationMode.Rectify;
            if (name.Equals(AssistanceResources.String_TransformationMode_Linear) == true)
            {
                mode = TransformationMode.Linear;
            }
            else if (name.Equals(AssistanceResources.String_TransformationMode_Square) == true)
            {
                mode = TransformationMode.Square;
            }
            else if (name.Equals(AssistanceResources.String_TransformationMode_Offset) == true)
            {
                mode = TransformationMode.Offset;
            }
            return mode;
        }

        /// <summary>
        /// NearestNeighbor and any unlisted mode map to the Nearest string; GetResampleModeByString
        /// maps back, defaulting to NearestNeighbor.
        /// </summary>
        internal static string GetStringByResampleMode(TransformationResampleMode mode)
        {
            string result = AssistanceResources.String_Transformation_ResampleModeNearest;
            if (mode == TransformationResampleMode.Bilinear)
            {
                result = AssistanceResources.String_Transformation_ResampleModeBilinear;
            }
            else if (mode == TransformationResampleMode.Cubic)
            {
                result = AssistanceResources.String_Transformation_ResampleModeCubic;
            }
            return result;
        }

        internal static TransformationResampleMode GetResampleModeByString(string name)
        {
            TransformationResampleMode result = TransformationResampleMode.NearestNeighbor;
            if (name.Equals(AssistanceResources.String_Transformation_ResampleModeBilinear) == true)
            {
                result = TransformationResampleMode.Bilinear;
            }
            else if (name.Equals(AssistanceResources.String_Transformation_ResampleModeCubic) == true)
            {
                result = TransformationResampleMode.Cubic;
            }
            return result;
        }
        /// <summary>
        /// 栅格重采样的采样分辨率
        /// </summary>
        internal double ReSampleCellSize
        {
            get
            {
                return m_cellSize;
            }
            set
            {
                m_cellSize = value;
            }
        }

        /// <summary>
        /// 栅格重采样的方法类型
        /// </summary>
        internal TransformationResampleMode ResampleMode
        {
            get
            {
                return m_resampleMode;
            }
            set
            {
                m_resampleMode = value;
            }
        }

        /// <summary>
        /// 是否保存到新数据集中
        /// </summary>
        internal bool IsResaveDataset
        {
            get
            {
                return m_resaveDataset;
            }
            set
            {
                m_resaveDataset = value;
            }
        }

        /// <summary>
        /// 目标数据集是否可以编辑，只有源数据集只读时，目标数据集不可编辑
        /// </summary>
        internal bool CanEditTargetDataset
        {
            // Throws NullReferenceException when no original dataset is set.
            get
            {
               
                return !this.m_originalDataset.IsReadOnly;
            }
        }

        internal Datasource ResaveDatasource
        {
            get
            {
                return m_resaveDatasource;
            }
            set
            {
                m_resaveDatasource = value;
            }
        }
        internal string ResaveName
        {
            get
            {
                return m_resaveName;
            }
            set
            {
                m_resaveName = value;
            }
        }

        /// <summary>
        /// Created lazily and never replaced, so a reference a caller holds stays valid; Input
        /// clears and refills this same list.
        /// </summary>
        internal List<Point2D> OriginalPoints
        {
            get
            {
                if (m_originalPoints == null)
                {
                    m_originalPoints = new List<Point2D>();
                }
                return m_originalPoints;
            }
        }

        internal List<Point2D> ReferPoints
        {
            get
            {
                if (m_referPoints == null)
                {
                    m_referPoints = new List<Point2D>();
                }
                return m_referPoints;
            }
        }

        /// <summary>
        /// Both lists must be the same length, then the count needed depends on the mode: Rectify
        /// exactly 2, Linear at least 4, Square at least 7, Offset exactly 1. E.g. 5 pairs in
        /// Square mode gives false; any other mode gives false.
        /// </summary>
        internal bool CanComputeErrors
        {
            get
            {
                bool canCompute = false;
                if (OriginalDataset != null && OriginalPoints.Count == ReferPoints.Count)
                {

                    if (TransformMode == TransformationMode.Rectify)
                    {
                        canCompute = OriginalPoints.Count == 2;
                    }
                    else if (TransformMode == TransformationMode.Linear)
                    {
                        canCompute = OriginalPoints.Count >= 4;
                    }
                    else if (TransformMode == TransformationMode.Square)
                    {
                        canCompute = OriginalPoints.Count >= 7;
                    }
                    else if (TransformMode == TransformationMode.Offset)
                    {
                        canCompute = OriginalPoints.Count == 1;
                    }
                }
                return canCompute;
            }
        }
        /// <summary>
        /// Pushes copies of both point lists into the engine and asks it for the error; on an
        /// exception the message is logged and null is returned. The pushed points stay on the
        /// engine, which is what TransformEquation then reflects.
        /// </summary>
        internal TransformationError ComputerErrors()
        {
            TransformationError result = null;
            try
            {
                Point2Ds point2Ds = new Point2Ds();
                point2Ds.AddRange(this.OriginalPoints.ToArray());

                Point2Ds referPoint2Ds = new Point2Ds();
                referPoint2Ds.AddRange(this.ReferPoints.ToArray());
 
                m_transformation.OriginalControlPoints = point2Ds;
                m_transformation.TargetControlPoints = referPoint2Ds;
                result = m_transformation.GetError();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Runs through the progress form. Vector datasets are transformed in place or into a new
        /// dataset; Image and Grid datasets are rectified in place or into a new dataset with or
        /// without resampling. Any other dataset type leaves the result false. Saving succeeds when
        /// the engine returns a non-null dataset.
        /// </summary>
        private bool DoWork()
        {
            bool result = false;
            try
            {
                Point2Ds point2Ds = new Point2Ds();
                point2Ds.AddRange(this.OriginalPoints.ToArray());

                Point2Ds referPoint2Ds = new Point2Ds();
                referPoint2Ds.AddRange(this.ReferPoints.ToArray());
                m_transformation.OriginalControlPoints = point2Ds;
                m_transformation.TargetControlPoints = referPoint2Ds;
              
               
                // Subscribed for this run only and removed in finally, so repeated Transform calls
                // do not stack handlers; removing with a new delegate instance works because
                // delegate equality compares target and method.
                m_transformation.Stepped += new SteppedEventHandler(m_transformation_Stepped);
                // Vectors are detected by runtime type, rasters by the Type tag; a null
                // OriginalDataset fails the is test and then throws on the Type check, ending in
                // the catch.
                if (this.OriginalDataset is DatasetVector)
                {
                    if (this.IsResaveDataset == true)
                    {//保存
                        result = m_transformation.Transform(this.OriginalDataset as DatasetVector, this.ResaveDatasource, this.ResaveName) != null;
                        if (result == true && this.m_referDataset != null)
                        {
                            // The new dataset is looked up by ResaveName and given the reference
                            // dataset's projection; without a reference dataset it keeps whatever
                            // the engine gave it.
                            this.ResaveDatasource.Datasets[this.ResaveName].PrjCoordSys = this.m_referDataset.PrjCoordSys;
                        }
                    }
                    else
                    {//原结果集
                        result = m_transformation.Transform(this.OriginalDataset as DatasetVector);
                    }
                }
                else if (this.OriginalDataset.Type == DatasetType.Image || this.OriginalDataset.Type == DatasetType.Grid)
                {
                    //不保存数据集
                    if (this.IsResaveDataset == false)
                    {
                        // In-place rectify returns bool directly, while the saving overloads below
                        // return a dataset that is tested against null.
                        result = m_transformation.Rectify(this.OriginalDataset);
                    }
                    else
                    {
                        //保存数据集
                        if (this.IsGirdResample == true)
                        {
                            result = m_transformation.Rectify(this.OriginalDataset, this.ResaveDatasource, this.ResaveName, this.ResampleMode, this.ReSampleCellSize) != null;                           
                            if (result == true && this.m_referDataset != null)
                            {
                                this.ResaveDatasource.Datasets[this.ResaveName].PrjCoordSys = this.m_referDataset.PrjCoordSys;
                            }
                        }
                        else
                        {
                            result = m_transformation.Rectify(this.OriginalDataset, this.ResaveDatasource,this.ResaveName) != null;                           
                            if (result == true && this.m_referDataset != null)
                            {
                                this.ResaveDatasource.Datasets[this.ResaveName].PrjCoordSys = this.m_referDataset.PrjCoordSys;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The stack trace is logged rather than the message, and result stays false.
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            finally
            {
                // Runs whether or not the work threw, so the handler never outlives this call.
                m_transformation.Stepped -= new SteppedEventHandler(m_transformation_Stepped);
            }
            return result;
        }
        /// <summary>
        /// Each call builds a fresh progress form and runs DoWork through it, then refreshes the
        /// workspace tree for ResaveDatasource whatever the result. Exceptions from the form or
        /// refresh are logged and yield false.
        /// </summary>
        internal bool Transform()
        {
            bool result = false;
            try
            {
               
               
                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(AssistanceResources.String_transformationFormTitle, true);
                result = this.m_progressForm.DoWork(DoWork);
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.ResaveDatasource);
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message,InfoType.Exception);
                
            }
            
            return result;
        }

        /// <summary>
        /// Forwards engine progress to the form, then sets e.Cancel when there is no form or the
        /// user cancelled, so the engine's long operation is asked to stop. Errors are logged with
        /// their stack trace and otherwise swallowed.
        /// </summary>
        void m_transformation_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
               
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(AssistanceResources.String_transformationFormTitle, e.Message, e.Percent, e.RemainTime);
                }
                
                if (this.m_progressForm == null || this.m_progressForm.IsCancel == true)
                {
                    e.Cancel = true;
                }
               
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #region 纠正文件输出输入
        /// <summary>
        /// Reflects the control points last pushed into the engine by ComputerErrors, DoWork or
        /// Output, not the current lists.
        /// </summary>
        internal string TransformEquation
        {
            get
            {
                return m_transformation.TransformEquation;
            }
        }
        /// <summary>
        /// Mismatched list lengths only show an information box and write nothing. Otherwise the
        /// file is overwritten (append false) with the engine's XML after both lists are pushed
        /// into it, which also changes the engine's control points.
        /// </summary>
        internal void Output(string path)
        {
            try
            {
                if (this.OriginalPoints.Count != this.ReferPoints.Count)
                {
                    MessageBox.Show(AssistanceResources.String_Transform_UnableOutput, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false))
                    {
                        Point2Ds point2Ds = new Point2Ds();
                        point2Ds.AddRange(this.OriginalPoints.ToArray());

                        Point2Ds referPoint2Ds = new Point2Ds();
                        referPoint2Ds.AddRange(this.ReferPoints.ToArray());
                        m_transformation.OriginalControlPoints = point2Ds;
                        m_transformation.TargetControlPoints = referPoint2Ds;
                        sw.Write(m_transformation.ToXML());
                       
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// The flag chooses FromSFCFile or FromXML. On success both point lists are cleared and
        /// refilled from the engine, replacing any unsaved pairs; a failed load leaves the lists as
        /// they were. The outcome is logged at Normal level, and an exception is logged first and
        /// then counts as failure.
        /// </summary>
        internal bool Input(string xmlString, bool isSFCFile)
        {
            bool result = false;

            try
            {
                if (isSFCFile)
                {
                    result = m_transformation.FromSFCFile(xmlString);
                }
                else
                {
                    result = m_transformation.FromXML(xmlString);
                }
                if (result)
                {
                    this.OriginalPoints.Clear();
                    this.ReferPoints.Clear();
                    this.OriginalPoints.AddRange(m_transformation.OriginalControlPoints.ToArray());
                    this.ReferPoints.AddRange(this.m_transformation.TargetControlPoints.ToArray());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            if (result)
            {
                Application.ActiveApplication.Output.Output(AssistanceResources.String_Transform_InputFileSuccess, InfoType.Normal);
            }
            else
            {
                Application.ActiveApplication.Output.Output(AssistanceResources.String_Transform_InputFileFail, InfoType.Normal);
            }
            return result;
        }
        #endregion
    }



    #region Time DataGridView列转型类
    /// <summary>
    /// A grid column whose cells are DataGridViewTimeCell instances and whose ShowUpDown setting is
    /// carried to those cells.
    /// </summary>
    internal class DataGridViewTimeColumn : DataGridViewColumn
    {
        public DataGridViewTimeColumn() : base(new DataGridViewTimeCell())
        {
        }
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null is accepted; a template that fails the type test is rejected with an
            // InvalidCastException carrying an empty message.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewTimeCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewTimeCell)))
                {
                    throw new InvalidCastException("");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// base.Clone copies the cell template but not this private field, so it is copied by hand;
        /// any new column state needs the same.
        /// </summary>
        public override object Clone()
        {
            DataGridViewTimeColumn column =
                (DataGridViewTimeColumn)base.Clone();
            column.showUpDown = this.showUpDown;
            return column;
        }

        /// <summary>
        /// Does nothing when the value is unchanged. Otherwise it updates the template so new rows
        /// get the flag, then walks existing rows through SharedRow, which reads cells without
        /// unsharing the rows; cells of other types are skipped. When the column is not yet in a
        /// grid only the template changes.
        /// </summary>
        public bool ShowUpDown
        {
            get
            {
                return showUpDown;
            }
            set
            {
                if (showUpDown != value)
                {
                    showUpDown = value;
                    DataGridViewTimeCell timeCellModel =
                        (DataGridViewTimeCell)this.CellTemplate;
                    timeCellModel.ShowUpDown = value;
                    if (this.DataGridView != null && this.DataGridView.Rows != null)
                    {
                        // Update the existing cells for this column.
                        int rowCount = this.DataGridView.Rows.Count;
                        for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                        {

                            DataGridViewCell cell =this.DataGridView.Rows.SharedRow(rowIndex).Cells[this.Index];

                            if (cell is DataGridViewTimeCell)
                            {
                                timeCellModel = (DataGridViewTimeCell)cell;
                                timeCellModel.ShowUpDown = value;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Backing field for ShowUpDown; false by default.
        /// </summary>
        private bool showUpDown;
    }
    #endregion
}
