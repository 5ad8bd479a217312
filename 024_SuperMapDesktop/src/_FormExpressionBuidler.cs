/*
 * Dialog for writing a filter expression against a vector dataset's fields. The header shows the
 * dataset name, a combo box lists its field names, and picking a field appends that name to the
 * expression builder. Callers read the result through Expression after the dialog closes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 表达式构造器
    /// </summary>
    public partial class _FormExpressionBuidler : SuperMap.Desktop.UI.UIForm
    {

        private DatasetVector m_dataset;
        public _FormExpressionBuidler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dataset is only stored here; its fields are loaded in the Load handler.
        /// </summary>
        public _FormExpressionBuidler(DatasetVector dataset)
        {
            InitializeComponent(); 
            m_dataset = dataset;
        }

        public string Expression
        {
            get
            {
                // The text typed or appended in the builder is returned as-is.
                return this.m_expressionBuilder.DisplayText;
            }
        }

        private void _FormExpressionBuidler_Load(object sender, EventArgs e)
        {
            this.Text = Properties.HydrologyAnalystResources.String_FormExpressionBuilder_Title;
            // Without a dataset the field combo stays empty and the table label keeps its designer
            // text.
            if (m_dataset != null)
            {
                this.m_comboBoxFileds.Items.Clear();
                foreach (FieldInfo field in m_dataset.FieldInfos)
                {
                    this.m_comboBoxFileds.Items.Add(field.Name);
                }
                this.m_labelTable.Text = m_dataset.Name;
            }
        }

        private void m_comboBoxFileds_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_expressionBuilder.NeedRefreshFormat = true;
            string append = this.m_comboBoxFileds.Text;
            // Both builder flags are set before AppendText so they apply to this insertion.
            this.m_expressionBuilder.NeedChangeCursorPostation = false;
            this.m_expressionBuilder.AppendText(append);  
        }
    }
}
