// Stand-in for the GIS engine's SupplyCenter (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class SupplyCenter
    {
        public SupplyCenter() { }
        public SupplyCenter(SupplyCenterType type, int id, double maxWeight, double resourceValue) { Type = type; ID = id; MaxWeight = maxWeight; ResourceValue = resourceValue; }
        public int ID { get; set; }
        public double MaxWeight { get; set; }
        public double ResourceValue { get; set; }
        public SupplyCenterType Type { get; set; }
    }
}
