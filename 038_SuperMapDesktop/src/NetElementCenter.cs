/*
 * Network element for a supply center. It adds a maximum weight and a supply center type to the
 * base element, defaulting to 1000 and OptionalCenter, and both properties accept any value.
 */
using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{
    internal class NetElementCenter : SuperMap.Desktop.NetElement
    {
        private double m_maxWeight;
        private SuperMap.Analyst.NetworkAnalyst.SupplyCenterType m_supplyCenterType;

        public double MaxWeight
        {
            set { m_maxWeight = value; }
            get { return m_maxWeight; }
        }

        public SuperMap.Analyst.NetworkAnalyst.SupplyCenterType SupplyCenterType
        {
            set { m_supplyCenterType = value; }
            get { return m_supplyCenterType; }
        }

        internal NetElementCenter(string name, SuperMap.Desktop.NetInstance netInstance)
            : base(name, netInstance)
        {
            m_maxWeight = 1000;
            m_supplyCenterType = SuperMap.Analyst.NetworkAnalyst.SupplyCenterType.OptionalCenter;
        }
    }
}
