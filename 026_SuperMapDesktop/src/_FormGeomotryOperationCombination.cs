/*
 * Combination dialog built on the geometry operation base form, holding property data for the
 * operation.
 */
namespace SuperMap.Desktop
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop;

    /// <summary>
    /// 组合Form
    /// </summary>
    internal partial class _FormGeomotryOperationCombination : _FormGeometryOperationBase
    {
        private Dictionary<string, object> m_propertyData;
        public _FormGeomotryOperationCombination(IFormMap formMap, _OperationType operationType, DatasetType datasetType)
            : base(formMap, operationType, datasetType)
        {
            InitializeComponent();
            // Set after InitializeComponent, which otherwise leaves the designer's placeholder
            // Text as the title.
            this.Text = MapEditorResources.String_GeometryOperation_Combination;
        }
        /// <summary>
        /// 属性数据
        /// </summary>
        public Dictionary<string, object> PropertyData
        {
            // The getter does not read m_propertyData. It returns GetPropertyData() on every
            // access, while the setter only stores into m_propertyData.
            get
            {
                return this.GetPropertyData();
            }
            set
            {
                this.m_propertyData = value;
            }
        }
        protected override void Execute()
        {
        }
    }
}
