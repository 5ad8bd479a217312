/*
 * Dialog that asks how a grid dataset is added to a scene: as a terrain layer, as an image layer,
 * and whether the same choice applies to all remaining datasets. The dataset name is stored when
 * the form is built and written into the checkbox texts on Load, and the properties expose the
 * checkbox states.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    public partial class _FormAddDatasetGrid : SuperMap.Desktop.UI.UIForm
    {
        private string m_datasetName = string.Empty;
        public _FormAddDatasetGrid(string datasetName)
        {
            InitializeComponent();
            // Stored after InitializeComponent and used only when Load formats the texts.
            m_datasetName = datasetName;
        }
        private void _FormAddDatasetGrid_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResources();

            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置界面显示文本
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = UI.CommonToolkit.GetMessageBoxTitle();
                // The resource string gets the dataset name inserted, so each prompt names the
                // dataset being added.
                this.m_checkBoxAddAsTerrainLayer.Text = string.Format(Desktop.Properties.RealspaceViewResources.String_FormAddDatasetGrid_checkBoxAddAsTerrainLayer, m_datasetName);
                this.m_checkBoxAddAsImagelayer.Text = string.Format(Desktop.Properties.RealspaceViewResources.String_FormAddDatasetGrid_checkBoxAddAsImagelayer, m_datasetName);
                this.m_checkBoxSetBatch.Text = Desktop.Properties.RealspaceViewResources.String_Message_AllDatasetsExcuteThis;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// The OK button's DialogResult is OK, so the dialog closes with that result without any
        /// code here.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            
        }

        public bool AddAsTerrainLayer
        {
        	get { return m_checkBoxAddAsTerrainLayer.Checked; }
        	set { m_checkBoxAddAsTerrainLayer.Checked = value; }
        }
        public bool AddAsImageLayer
        {
        	get { return m_checkBoxAddAsImagelayer.Checked; }
        	set { m_checkBoxAddAsImagelayer.Checked = value; }
        }
        public bool AllDataExcuteThis
        {
            // A disabled batch checkbox reads as false even if it is checked.
            get { return this.m_checkBoxSetBatch.Checked && m_checkBoxSetBatch.Enabled; }
            set { this.m_checkBoxSetBatch.Checked = value; }
        }
        /// <summary>
        /// 设置批量转换的使能
        /// </summary>
        public bool CheckBoxSetBatchEnable
        {
            set {
                this.m_checkBoxSetBatch.Enabled = value;
                // Checked follows Enabled: enabling checks the box, and disabling clears it.
                m_checkBoxSetBatch.Checked = m_checkBoxSetBatch.Enabled;
            }
        }
        public string DatasetName
        {
        	// Changes the shown texts only if set before Load, because InitializeResources runs
        	// once at that point.
        	set { m_datasetName = value; }
        }
    }
}
