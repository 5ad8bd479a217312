/*
 * Holds one sheet number, a recordset of features and two feature types, and can copy those
 * features into a new vector dataset. ConvertToDataset creates that dataset in the recordset's own
 * datasource, taking the source dataset's type, encoding and projection. It then calls
 * AddFieldInfo to add the source's non-system fields before appending the records, so the new
 * dataset has those columns when the records are copied in.
 */
using SuperMap.Data;
using System;
using System.Linq;

namespace SuperMap.Desktop
{
    internal class UnmatchedGB
    {
        /// <summary>
        /// 图幅号
        /// </summary>
        private int m_gb06;
        /// <summary>
        /// 当前专题类型
        /// </summary>
        private FeatureType m_currentClass;
        /// <summary>
        /// 所属专题类型
        /// </summary>
        private FeatureType m_belongClass;
        private Recordset m_recordset;

        /// <summary>
        /// 图幅号
        /// </summary>
        public int GB06
        {
            get { return m_gb06; }
        }

        /// <summary>
        /// 当前专题类型
        /// </summary>
        public FeatureType CurrentClass
        {
            get { return m_currentClass; }
        }

        /// <summary>
        /// 所属专题类型
        /// </summary>
        public FeatureType BelongClass
        {
            get { return m_belongClass; }
        }

        /// <summary>
        /// 要素
        /// </summary>
        public Recordset Recordset
        {
            get { return m_recordset; }
        }
        
        /// <summary>
        /// Values are stored as given with no checks; a null recordset only shows up later, when
        /// ConvertToDataset returns null.
        /// </summary>
        public UnmatchedGB(int gb06, Recordset recordset, FeatureType currentClass, FeatureType belongClass)
        {
            m_gb06 = gb06;
            m_recordset = recordset;
            m_currentClass = currentClass;
            m_belongClass = belongClass;
        }

        /// <summary>
        /// 将要素转为数据集保存
        /// </summary>
        public DatasetVector ConvertToDataset()
        {
            DatasetVector datasetVector = null;
            // Without a recordset or its dataset, no dataset is created and null is returned.
            if (m_recordset != null && m_recordset.Dataset != null)
            {
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.EncodeType = m_recordset.Dataset.EncodeType;
                Datasource datasource = m_recordset.Dataset.Datasource;
                // For a source dataset "Road" and sheet number 12, the base name is "Road_12"; the
                // datasource turns it into a name not yet used there.
                datasetVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(
                    m_recordset.Dataset.Name + "_" + m_gb06.ToString());
                datasetVectorInfo.Type = m_recordset.Dataset.Type;
                datasetVector = datasource.Datasets.Create(datasetVectorInfo);                
                // If creation fails, null is returned and no records are appended.
                if (datasetVector != null)
                {
                    datasetVector.PrjCoordSys = m_recordset.Dataset.PrjCoordSys;
                    FieldInfos fieldInfos = datasetVector.FieldInfos;
                    this.AddFieldInfo(m_recordset.Dataset.FieldInfos, datasetVector);
                    datasetVector.Append(m_recordset);
                }
            }
            return datasetVector;
        }

        /// <summary>
        /// 添加字段
        /// </summary>
        /// <param name="fieldInfos"></param>
        /// <param name="datasetVector"></param>
        private void AddFieldInfo(FieldInfos fieldInfos, DatasetVector datasetVector)
        {
            try
            {
                FieldInfos teminalFieldInfos = datasetVector.FieldInfos;
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    // Skips system fields and any name the new dataset already has, so fields it
                    // was created with are not added twice.
                    if (!fieldInfos[i].IsSystemField && teminalFieldInfos.IndexOf(fieldInfos[i].Name) == -1)
                    {
                        FieldInfo fieldInfo = new FieldInfo(fieldInfos[i]);
                        // The name may still be adjusted for the target dataset, and the caption
                        // follows the final name.
                        fieldInfo.Name = datasetVector.GetAvailableFieldName(fieldInfo.Name);
                        fieldInfo.Caption = fieldInfo.Name;
                        teminalFieldInfos.Add(fieldInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // Only the stack trace is output. Fields after the one that failed are not added,
                // but ConvertToDataset still appends the records.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
