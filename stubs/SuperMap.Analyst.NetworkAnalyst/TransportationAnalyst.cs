// Stand-in for the GIS engine's TransportationAnalyst (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class TransportationAnalyst : IDisposable
    {
        public TransportationAnalyst() { AnalystSetting = new TransportationAnalystSetting(); }
        public TransportationAnalystSetting AnalystSetting { get; set; }
        // Loading builds the engine's network model, which the stand-in cannot: it fails, as the callers handle.
        public bool Load() { return false; }
        public bool CreateModel(string fileName) { return false; }
        public bool LoadModel(string fileName) { return false; }
        public TransportationAnalystCheckResult Check() { return null; }
        public TransportationAnalystResult FindPath(TransportationAnalystParameter parameter) { return null; }
        public TransportationAnalystResult FindPath(TransportationAnalystParameter parameter, bool hasLeastEdgeCount) { return null; }
        public TransportationAnalystResult FindTSPPath(TransportationAnalystParameter parameter, bool isEndNodeAssigned) { return null; }
        public TransportationAnalystResult FindMTSPPath(TransportationAnalystParameter parameter, Point2Ds centers, bool hasLeastTotalCost) { return null; }
        public TransportationAnalystResult FindMTSPPath(TransportationAnalystParameter parameter, int[] centerNodes, bool hasLeastTotalCost) { return null; }
        public TransportationAnalystResult FindClosestFacility(TransportationAnalystParameter parameter, int eventID, int facilityCount, bool isFromEvent, double maxWeight) { return null; }
        public TransportationAnalystResult FindClosestFacility(TransportationAnalystParameter parameter, Point2D eventPoint, int facilityCount, bool isFromEvent, double maxWeight) { return null; }
        public ServiceAreaResult FindServiceArea(TransportationAnalystParameter parameter, double[] weights, bool isFromCenter, bool isCenterMutuallyExclusive) { return null; }
        public LocationAnalystResult FindLocation(LocationAnalystParameter parameter) { return null; }
        public System.Collections.Generic.List<int> FindCriticalNodes(int fromNode, int toNode) { return new System.Collections.Generic.List<int>(); }
        public System.Collections.Generic.List<int> FindCriticalEdges(int fromNode, int toNode) { return new System.Collections.Generic.List<int>(); }
        public bool UpdateEdgeWeight(int edgeID, int fromNodeID, int toNodeID, string weightName, double weight) { return false; }
        public bool UpdateTurnNodeWeight(int nodeID, int fromEdgeID, int toEdgeID, string turnWeightField, double weight) { return false; }
        public void Dispose() { }
    }
}
