/*
 * Wraps a native snapshot layer by reinterpreting its pointer as a group pointer and passing it to
 * the LayerGroup constructor, so child listing, counting, indexing, ungrouping and disposal rules
 * all come from LayerGroup.
 */
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 快照图层封装了快照图层对象，快照图层用于记录图层组合及图层的显示风格设置的结果。
    /// 用户只需基于数据集创建一次专题图或直方图，通过获取各种专题图或直方图的图层组合信息，移除该专题、直方图，然后插入专题、直方图的图层组合到地图上，即可实现专题图、直方图的连续性显示，如连续的等级符号专题图、连续的直方图等。
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class LayerSnapshot : LayerGroup
    {
        internal unsafe LayerSnapshot(UGC.UGLayerSnapshot* pUGLayerSnapshot, Layers layers)
            : base((UGC.UGLayerGroup*)pUGLayerSnapshot, layers)
        {
        }

        internal static unsafe LayerSnapshot CreateUGCManagedIntance(UGC.UGLayerSnapshot* pUGLayerSnapshot, Layers layers)
        {
            return new LayerSnapshot(pUGLayerSnapshot, layers);
        }
    }
}
