// Stand-in for SuperMap.Realspace.NetworkAnalyst.WeightFieldInfo3D, which part 027 uses and does not hold: a named weight read from one field per direction.
using System;

namespace SuperMap.Realspace.NetworkAnalyst
{
    public class WeightFieldInfo3D
    {
        private string m_name = string.Empty;
        private string m_ftWeightField = string.Empty;
        private string m_tfWeightField = string.Empty;

        // The collection that holds this item hears of each change.
        internal WeightFieldInfos3D Owner;

        public WeightFieldInfo3D()
        {
        }

        public WeightFieldInfo3D(WeightFieldInfo3D weightFieldInfo)
        {
            if (weightFieldInfo == null)
            {
                throw new ArgumentNullException("weightFieldInfo");
            }
            m_name = weightFieldInfo.m_name;
            m_ftWeightField = weightFieldInfo.m_ftWeightField;
            m_tfWeightField = weightFieldInfo.m_tfWeightField;
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; Changed(); }
        }

        public string FTWeightField
        {
            get { return m_ftWeightField; }
            set { m_ftWeightField = value; Changed(); }
        }

        public string TFWeightField
        {
            get { return m_tfWeightField; }
            set { m_tfWeightField = value; Changed(); }
        }

        private void Changed()
        {
            if (Owner != null)
            {
                Owner.OnValueChanged();
            }
        }

        internal bool IsSame(WeightFieldInfo3D other)
        {
            return other != null && m_name == other.m_name && m_ftWeightField == other.m_ftWeightField && m_tfWeightField == other.m_tfWeightField;
        }
    }
}
