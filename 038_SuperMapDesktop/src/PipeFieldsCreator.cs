/*
 * Makes sure a 3D network dataset has the fields pipe symbols need. Its child point dataset gets
 * marker symbol ID, 3D rotate X/Y/Z and 3D scale X/Y/Z fields, and the line dataset itself gets a
 * line symbol ID field. CreatePipeFields runs eight steps in a fixed order. Each step creates or
 * reuses one field through CreateField and writes the name actually used back into the
 * PipeFieldsSetting. It stops with false at the first step that yields no name. Before each field
 * change, Stepped reports progress and lets a listener cancel.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds symbol IDs that the constructor fills with fixed defaults; every property can be
    /// reassigned.
    /// </summary>
    internal class PipeSymbolSetting
    {
        public int ValveSymbolID
        { get; set; }

        public int KneeJointSymbolID
        { get; set; }

        public int DuplexJointSymbolID
        { get; set; }

        public int TeeJointSymbolID
        { get; set; }

        public int CrossJointSymbolID
        { get; set; }

        public int UndefinedSymbolID
        { get; set; }

        public int PipeLineSymbolID
        { get; set; }

        public PipeSymbolSetting()
        {
            ValveSymbolID = 54435;
            KneeJointSymbolID = 54441;
            DuplexJointSymbolID = 54436;
            TeeJointSymbolID = 54437;
            CrossJointSymbolID = 54438;
            UndefinedSymbolID = 330101;
            PipeLineSymbolID = 964527;
        }
    }
   
    internal class PipeFieldsCreator 
    {
        /// <summary>
        /// When true, an existing field with the requested name and the same type is reused. When
        /// false, a new field is always added under an available name.
        /// </summary>
        private bool m_isFieldOverride;
        public bool IsFieldOverride
        {
            get { return m_isFieldOverride; }
            set { m_isFieldOverride = value; }
        }

        /// <summary>
        /// Matches the eight CreateField calls in CreatePipeFields and is the denominator of the
        /// progress percentage.
        /// </summary>
        private int m_totalStep = 8;

        /// <summary>
        /// The parameters passed to the constructor, used by the public CreatePipeFields.
        /// </summary>
        private PipeBuildParam m_setting;
        public PipeFieldsCreator(PipeBuildParam setting)
        {          
           m_setting = setting;         
        }

        /// <summary>
        /// Reset to 0 per run and incremented before each CreateField, so progress reads step n of
        /// 8.
        /// </summary>
        private int m_currentStep;

        public bool CreatePipeFields()
        {
            return CreatePipeFields(m_setting);
        }

        private bool CreatePipeFields(PipeBuildParam param)
        {
            bool result = false;
            m_currentStep = 0;
            // A null parameter or a dataset that is not a 3D network returns false and touches no
            // fields.
            if (param != null && NetworkAnalystHelper.IsNetworkDataset3D(param.Dataset))
            {
                // The seven marker fields go on the child point dataset; only the line symbol
                // field goes on the line dataset itself.
                DatasetVector datasetPoint = param.Dataset.ChildDataset;
                DatasetVector datasetLine = param.Dataset;

                PipeFieldsSetting pipeFieldsSetting = param.PipeFieldsSetting;

                //为统一，把未创建的字段统一补上，需要先创建以区分字段是否是设好的字段名
                m_currentStep++;
                // The returned name replaces the configured one. An empty result means the step
                // was cancelled or the add failed. Fields from earlier steps stay created, with
                // their names already written back.
                pipeFieldsSetting.MarkerSymbolIDField = CreateField(datasetPoint, pipeFieldsSetting.MarkerSymbolIDField, FieldType.Int32, "0");
                if (string.IsNullOrEmpty(pipeFieldsSetting.MarkerSymbolIDField))
                {
                    return result;
                }

                m_currentStep++;
                // Rotation fields default to 0, while the scale fields below default to 1.
                pipeFieldsSetting.Marker3DRotateXField = CreateField(datasetPoint, pipeFieldsSetting.Marker3DRotateXField, FieldType.Double, "0");
                if (string.IsNullOrEmpty(pipeFieldsSetting.Marker3DRotateXField))
                {
                    return result;
                }

                m_currentStep++;
                pipeFieldsSetting.Marker3DRotateYField = CreateField(datasetPoint, pipeFieldsSetting.Marker3DRotateYField, FieldType.Double, "0");
                if (string.IsNullOrEmpty(pipeFieldsSetting.Marker3DRotateYField))
                {
                    return result;
                }

                m_currentStep++;
                pipeFieldsSetting.Marker3DRotateZField = CreateField(datasetPoint, pipeFieldsSetting.Marker3DRotateZField, FieldType.Double, "0");
                if (string.IsNullOrEmpty(pipeFieldsSetting.Marker3DRotateZField))
                {
                    return result;
                }

                m_currentStep++;
                pipeFieldsSetting.Marker3DScaleXField = CreateField(datasetPoint, pipeFieldsSetting.Marker3DScaleXField, FieldType.Double, "1");
                if (string.IsNullOrEmpty(pipeFieldsSetting.Marker3DScaleXField))
                {
                    return result;
                }

                m_currentStep++;
                pipeFieldsSetting.Marker3DScaleYField = CreateField(datasetPoint, pipeFieldsSetting.Marker3DScaleYField, FieldType.Double, "1");
                if (string.IsNullOrEmpty(pipeFieldsSetting.Marker3DScaleYField))
                {
                    return result;
                }

                m_currentStep++;
                pipeFieldsSetting.Marker3DScaleZField = CreateField(datasetPoint, pipeFieldsSetting.Marker3DScaleZField, FieldType.Double, "1");
                if (string.IsNullOrEmpty(pipeFieldsSetting.Marker3DScaleZField))
                {
                    return result;
                }

                m_currentStep++;
                pipeFieldsSetting.LineSymbolIDField = CreateField(datasetLine, pipeFieldsSetting.LineSymbolIDField, FieldType.Int32, "0");
                if (string.IsNullOrEmpty(pipeFieldsSetting.LineSymbolIDField))
                {
                    return result;
                }

                // Reached only when all eight fields have a name.
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns the field name to use, or empty on cancel or failure. It disposes the FieldInfo
        /// it looked up or created before returning.
        /// </summary>
        private string CreateField(DatasetVector dataset, string name, FieldType fieldType, string defaultValue)
        {
            string result = string.Empty;
           
            bool keepField = false;
          
            FieldInfo fieldInfo = null;

            //此设置需要与pipeFieldsSetting.MarkerSymbolIDField等赋值配合
            //为统一处理未设置的字段，应始终将其设为true
            if (m_isFieldOverride)
            {
                 // Both the name and the type must match for reuse. A same-named field of another
                 // type makes a new field get added under an available name.
                 fieldInfo = dataset.FieldInfos[name];
                 if (fieldInfo != null && fieldInfo.Type == fieldType)
                 {
                      keepField = true;
                 }
            }

            // For example, step 3 gives 3 * 100 / 8 = 37 with integer division, and step 8 gives
            // 100. Math.Min caps the value at 100.
            SteppedEventArgs steppedEventArgs = new SteppedEventArgs(Math.Min(m_currentStep * 100 / m_totalStep, 100), TimeSpan.Zero, "正在为节点数据集创建字段...", string.Format("正在处理 {0}/{1}...", m_currentStep, m_totalStep), String.Empty);
            this.OnStepped(steppedEventArgs);
            // Cancel is checked before any change, so a cancelled step leaves the dataset as it
            // was and returns empty.
            if (steppedEventArgs.Cancel)
            {
                return result;
            }

            if (!keepField)
            {
                string available = string.Empty;
                available = dataset.GetAvailableFieldName(name);
                // The available name serves as both name and caption. The field is required and
                // carries the given default value.
                fieldInfo = new FieldInfo()
                    {
                        Type = fieldType,
                        Name = available,
                        Caption = available,
                        DefaultValue = defaultValue,
                        IsRequired = true
                    };

                // Add returns the new field's index; a negative index counts as failure and leaves
                // the result empty.
                if (dataset.FieldInfos.Add(fieldInfo) >= 0)
                {
                    result = available;
                }
            }
            else
            {
                result = name;
            }
            
            if (fieldInfo != null)
            {
                fieldInfo.Dispose();
            }

            return result;
        }

        /// <summary>
        /// 分步后引发；
        /// </summary>
        public event SteppedEventHandler Stepped;

        /// <summary>
        /// 分步后引发；
        /// </summary>
        protected virtual void OnStepped(SteppedEventArgs args)
        {
            // Raised only with non-null args and at least one subscriber. With no subscriber,
            // nothing sets Cancel and each step goes on.
            if (args != null && this.Stepped != null)
            {
                this.Stepped(this, args);
            }
        }
    }
}
