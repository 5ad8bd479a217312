// Stands in for the engine's buffer analysis (SuperMap.Analyst.SpatialAnalyst.BufferAnalyst): buffering needs the native
// engine, so each call answers false (no buffer made), which its callers report as a failure.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static class BufferAnalyst
    {
        public static event SteppedEventHandler Stepped;

        public static bool CreateBuffer(Recordset sourceRecordset, DatasetVector resultDataset, BufferAnalystParameter bufferAnalystParameter, bool isUnion, bool isAttributesRetained)
        {
            return false;
        }

        public static bool CreateBuffer(DatasetVector sourceDataset, DatasetVector resultDataset, BufferAnalystParameter bufferAnalystParameter, bool isUnion, bool isAttributesRetained)
        {
            return false;
        }

        public static bool CreateMultiBuffer(Recordset sourceRecordset, DatasetVector resultDataset, double[] bufferRadiuses, BufferRadiusUnit bufferRadiusUnit, int semicircleSegment, bool isUnion, bool isAttributeRetained, bool isRing)
        {
            return false;
        }

        public static bool CreateMultiBuffer(DatasetVector sourceDataset, DatasetVector resultDataset, double[] bufferRadiuses, BufferRadiusUnit bufferRadiusUnit, int semicircleSegment, bool isUnion, bool isAttributeRetained, bool isRing)
        {
            return false;
        }

        public static bool CreateLineOneSideMultiBuffer(Recordset sourceRecordset, DatasetVector resultDataset, double[] bufferRadiuses, BufferRadiusUnit bufferRadiusUnit, int semicircleSegment, bool isLeft, bool isUnion, bool isAttributeRetained, bool isRing)
        {
            return false;
        }

        public static bool CreateLineOneSideMultiBuffer(DatasetVector sourceDataset, DatasetVector resultDataset, double[] bufferRadiuses, BufferRadiusUnit bufferRadiusUnit, int semicircleSegment, bool isLeft, bool isUnion, bool isAttributeRetained, bool isRing)
        {
            return false;
        }
    }
}
