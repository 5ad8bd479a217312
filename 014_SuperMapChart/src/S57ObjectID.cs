/*
 * Identifies one S-57 object in a validation result by its feature object identifier, its object
 * record identifier, the vector dataset that holds it and its SmID. All four are fixed at
 * construction and can only be read.
 */
namespace SuperMap.Chart
{
    using SuperMap.Data;

    public class S57ObjectID
    {
        internal string m_featureObjectID;
        internal DatasetVector m_dataset;
        internal int m_nSmID;
        internal string m_ObjectRecordID;

        internal S57ObjectID(string featureObjectID, string ObjectRecordID, DatasetVector dataet, int smid)
        {
            this.m_nSmID = smid;
            this.m_dataset = dataet;
            this.m_featureObjectID = featureObjectID;
            this.m_ObjectRecordID = ObjectRecordID;
        }

        /// <summary>
        /// The empty form has 0 for the SmID and null for everything else.
        /// </summary>
        internal S57ObjectID()
        {
            this.m_nSmID = 0;
            this.m_featureObjectID = null;
            this.m_ObjectRecordID = null;
            this.m_dataset = null;
        }

        public string FeatureObjectID
        {
            get
            {
                return this.m_featureObjectID;
            }
        }

        public string ObjectRecordID
        {
            get
            {
                return this.m_ObjectRecordID;
            }
        }

        public DatasetVector Dataset
        {
            get
            {
                return this.m_dataset;
            }
        }

        public int RecordID
        {
            // RecordID returns the SmID passed to the constructor, not the ObjectRecordID string.
            get
            {
                return this.m_nSmID;
            }
        }
    }
}
