/*
 * Maps an analysis type to a new analysis object bound to the given layer, for both 2D and 3D
 * networks. Each method first constructs the object for the selected case, then clears the
 * selections held by the layer's form, so a new analysis does not inherit them. The 2D method
 * returns null for a type it does not list, while the 3D method falls back to the path-finding
 * analysis. Callers must pass a non-null layer because both methods read its NetForm.
 */
namespace SuperMap.Desktop
{
    internal class NetInstanceFactory
    {
        /// <summary>
        /// An unlisted InstanceType yields null but still clears the layer's selections, since the
        /// clearing step runs after the switch regardless of the case taken.
        /// </summary>
        public static NetInstance CreateNetInstance(InstanceType instanceType, NetLayer netLayer)
        {
            NetInstance netInstance = null;
            // One case per listed InstanceType, each constructing the matching Instance class with
            // the same layer.
            switch (instanceType)
            {
                case InstanceType.FindPath:
                    netInstance = new InstanceFindPath(netLayer);
                    break;
                case InstanceType.FindTSPPath:
                    netInstance = new InstanceFindTSPPath(netLayer);
                    break;
                case InstanceType.FindClosestFacility:
                    netInstance = new InstanceFindClosestFacility(netLayer);
                    break;
                case InstanceType.FindMTSPPath:
                    netInstance = new InstanceFindMTSPPath(netLayer);
                    break;
                case InstanceType.FindServiceArea:
                    netInstance = new InstanceFindServiceArea(netLayer);
                    break;
                case InstanceType.FindClosestElement:
                    netInstance = new InstanceFindClosestElement(netLayer);
                    break;
                case InstanceType.FindConnectedElement:
                    netInstance = new InstanceFindConnectedElement(netLayer);
                    break;
                case InstanceType.FindCriticalElement:
                    netInstance = new InstanceFindCriticalElement(netLayer);
                    break;
                case InstanceType.FindLocation:
                    netInstance = new InstanceFindLocation(netLayer);
                    break;
                case InstanceType.TraceFindPath:
                    netInstance = new InstanceTraceFindPath(netLayer);
                    break;
                case InstanceType.TraceSingle:
                    netInstance = new InstanceTraceSingle(netLayer);
                    break;
                case InstanceType.TraceMulti:
                    netInstance = new InstanceTraceMulti(netLayer);
                    break;
                case InstanceType.CheckLoops:
                    netInstance = new InstanceCheckLoops(netLayer);
                    break;
            }

            //开启新的分析时，清除之前选中的一些值。
            //如开始 结束站点，需要量之间的障碍等
            netLayer.NetForm.ClearSelectedElements();
            return netInstance;
        }

        /// <summary>
        /// Never returns null: TraceMulti and any unlisted Instance3DType both produce an
        /// Instance3DFindPath.
        /// </summary>
        public static NetInstance3D CreateNetInstance3D(Instance3DType instance3DType, NetLayer3D netLayer3D)
        {
            NetInstance3D netInstance3D = null;
            switch (instance3DType)
            {
                case Instance3DType.FindPath:
                    netInstance3D = new Instance3DFindPath(netLayer3D);
                    break;
                case Instance3DType.TraceSingle:
                    netInstance3D = new Instance3DTraceSingle(netLayer3D);
                    break;
                case Instance3DType.FindCriticalFacilities:
                    netInstance3D = new Instance3DFindCriticalFacilities(netLayer3D);
                    break;
                case Instance3DType.PipeAnalyst:
                    netInstance3D = new Instance3DPipeAnalyst(netLayer3D);
                    break;
                // TraceMulti has no dedicated class here and shares the default branch, so
                // requesting it gives a path-finding analysis.
                case Instance3DType.TraceMulti:
                default:
                    netInstance3D = new Instance3DFindPath(netLayer3D);
                    break;
            }
            //开启新的分析时，清除之前选中的一些值。
            //如开始 结束站点，需要量之间的障碍等
            netLayer3D.NetForm.ClearSelectedElements();
            return netInstance3D;
        }
    }
}
