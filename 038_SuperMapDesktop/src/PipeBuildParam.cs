/*
 * Holds the settings for building a pipe network from a line dataset: the dataset, the names of
 * its node ID, start-node, end-node and valve fields, an override flag, and one field-settings and
 * one symbol-settings object. The constructor fills all of them and sets the valve field name to
 * "IsValve". It then passes each default field name in the field settings through
 * GetAvailableFieldName and stores the result. The line symbol field is checked against the line
 * dataset itself, and every marker field is checked against its ChildDataset.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class PipeBuildParam
    {
        /// <summary>
        /// Backing field for ValveField; the constructor sets it to "IsValve", so it is never null
        /// right after construction.
        /// </summary>
        private string m_valveField;
        private bool m_isFieldsOverride;
        /// <summary>
        /// Created once in the constructor. The property exposes it read-only, so callers can edit
        /// this instance but cannot replace it.
        /// </summary>
        private PipeFieldsSetting m_fieldsSetting;
        private PipeSymbolSetting m_symbolSetting;

        /// <summary>
        /// 构建路网的线数据集
        /// </summary>
        public DatasetVector Dataset { get; set; }

        /// <summary>
        /// 节点ID字段
        /// </summary>
        public string NodeIDField { get; set; }

        /// <summary>
        /// 起始点字段
        /// </summary>
        public string FNodeField { get; set; }

        /// <summary>
        /// 终止节点字段
        /// </summary>
        public string TNodeField { get; set; }

        /// <summary>
        /// 阀门字段
        /// </summary>
        public string ValveField
        {
            get { return this.m_valveField; }
            set { this.m_valveField = value; }
        }

        /// <summary>
        /// 是否在现有的字段基础上重新构建网络
        /// </summary>
        public bool IsFieldsOverride
        {
            get { return this.m_isFieldsOverride; }
            set { this.m_isFieldsOverride = value; }
        }

        public PipeFieldsSetting PipeFieldsSetting
        {
            get { return this.m_fieldsSetting; }
        }

        public PipeSymbolSetting PipeSymbolSetting
        {
            get { return this.m_symbolSetting; }
        }

        /// <summary>
        /// Both dataset and dataset.ChildDataset are dereferenced below, so a null dataset or a
        /// null ChildDataset throws NullReferenceException.
        /// </summary>
        public PipeBuildParam(DatasetVector dataset, string nodeIDField, string fNodeField, string tNodeField)
        {
            this.Dataset = dataset;
            this.NodeIDField = nodeIDField;
            this.FNodeField = fNodeField;
            this.TNodeField = tNodeField;
            this.ValveField = "IsValve";
            this.m_fieldsSetting = new PipeFieldsSetting();
            this.m_symbolSetting = new PipeSymbolSetting();
            // The settings objects must exist before this step, because each call reads the
            // object's default field name and writes back the name returned for this dataset.
            this.m_fieldsSetting.LineSymbolIDField = dataset.GetAvailableFieldName(this.m_fieldsSetting.LineSymbolIDField);
            // The marker symbol field and the six rotate/scale fields go through the same call,
            // but against the child dataset rather than the line dataset.
            this.m_fieldsSetting.MarkerSymbolIDField = dataset.ChildDataset.GetAvailableFieldName(this.m_fieldsSetting.MarkerSymbolIDField);
            this.m_fieldsSetting.Marker3DRotateXField = dataset.ChildDataset.GetAvailableFieldName(this.m_fieldsSetting.Marker3DRotateXField);
            this.m_fieldsSetting.Marker3DRotateYField = dataset.ChildDataset.GetAvailableFieldName(this.m_fieldsSetting.Marker3DRotateYField);
            this.m_fieldsSetting.Marker3DRotateZField = dataset.ChildDataset.GetAvailableFieldName(this.m_fieldsSetting.Marker3DRotateZField);
            this.m_fieldsSetting.Marker3DScaleXField = dataset.ChildDataset.GetAvailableFieldName(this.m_fieldsSetting.Marker3DScaleXField);
            this.m_fieldsSetting.Marker3DScaleYField = dataset.ChildDataset.GetAvailableFieldName(this.m_fieldsSetting.Marker3DScaleYField);
            this.m_fieldsSetting.Marker3DScaleZField = dataset.ChildDataset.GetAvailableFieldName(this.m_fieldsSetting.Marker3DScaleZField);
        }
    }
}
