/*
 * Shows an image dataset's bands in a read-only grid with an index column and a name column.
 * Setting the DatasetImage property rebuilds the grid at once, while the localized column headers
 * are applied only when the control's Load event fires. Errors in either step are caught, and
 * their stack traces are written to the application's output as exceptions instead of being
 * thrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 影像数据集的Band信息
    /// </summary>
    public partial class DatasetImagePropertyMultiBandInfo : UserControl
    {
        public DatasetImagePropertyMultiBandInfo()
        {
            InitializeComponent();
            this.Load += new EventHandler(DatasetImagePropertyMultiBandInfo_Load);
        }

        /// <summary>
        /// 处理UI相关内容
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                this.m_ColumnBandIndex.HeaderText = Properties.DataViewResources.String_DatasetImagePropertyMultiBandInfo_BandIndex;
                this.m_ColumnBandName.HeaderText = Properties.DataViewResources.String_DatasetImagePropertyMultiBandInfo_BandName;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private DatasetImage m_datasetImage;
        public DatasetImage DatasetImage
        {
            set
            {
                this.m_datasetImage = value;
                // A null value is stored, but the rows from the previous dataset stay on screen.
                if (this.m_datasetImage != null)
                {
                    this.FillDataGridViewMultiBandInfo();
                }
            }
            get
            {
                return this.m_datasetImage;
            }
        }

        /// <summary>
        /// 填充Band信息的DataGridView
        /// </summary>
        private void FillDataGridViewMultiBandInfo()
        {
            try
            {
                // Clearing first makes each new assignment replace the rows instead of appending
                // to them; a BandCount of zero leaves the grid empty.
                m_dataGridViewMultiBandInfo.Rows.Clear();
                for (int i = 0; i < this.m_datasetImage.BandCount; i++)
                {
                    // One row is added per pass, so row i always holds band i: three bands give
                    // rows 0, 1 and 2, each named by the dataset's indexer for that band.
                    m_dataGridViewMultiBandInfo.Rows.Add(1);
                    DataGridViewCell cellBandIndex = m_dataGridViewMultiBandInfo.Rows[i].Cells[0];
                    cellBandIndex.Value = i;

                    DataGridViewCell cellBandName = m_dataGridViewMultiBandInfo.Rows[i].Cells[1];
                    cellBandName.Value = this.m_datasetImage[i];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void DatasetImagePropertyMultiBandInfo_Load(object sender, EventArgs e)
        {
            ProcessUIString();
        }
    }
}
