/*
 * Base class for scene commands that act on the current 3D layer. When the scene's active layers
 * change, it records either the single active layer or, failing that, a terrain layer selected in
 * the layer tree. It then calls the overridable UpdateControl so subclasses can refresh their
 * ribbon control. Subclasses read the recorded layer through CurrentLayer3D and
 * CurrentTerrainLayer, which stay null whenever neither case applies.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI.Animation;
using System;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Enum;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 操作当前选择图层或者多个图层的方法的基类
    /// 删除、移除、定位、属性等等
    /// </summary>
    internal abstract class _CtrlActionCurrentLayer3D : CtrlAction
    {
        Layer3D m_layer3D;
        TerrainLayer m_terrainLayer;

        public _CtrlActionCurrentLayer3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 场景窗体中激活的三维图层发生变化时激发
        /// </summary>
        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
                // Both fields are cleared first, so at most one of them is set after each change
                // and a layer from an earlier selection never survives.
                m_layer3D = null;
                m_terrainLayer = null;
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // 如果在场景窗口中改变了图层选中状态
                if (formScene.ActiveLayer3Ds.Length == 1)
                {
                    // Only exactly one active layer counts; with zero or several active layers
                    // CurrentLayer3D stays null.
                    m_layer3D = formScene.ActiveLayer3Ds[0];
                }
                else
                {
                    Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    if (layer3DsTree != null)
                    {
                        Layer3DsTreeNodeBase theNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                        // Only a selected terrain node is picked up here; any other node type
                        // leaves both fields null.
                        if (theNode != null && theNode.Type == Layer3DsTreeNodeDataType.Terrain)
                        {
                            m_terrainLayer = theNode.GetData() as TerrainLayer;
                        }
                    }
                }

                // Subclasses are told of the change only after the fields are settled, so their
                // UpdateControl sees the new layer.
                UpdateControl();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal virtual void UpdateControl()
        {
        }

        internal Layer3D CurrentLayer3D
        {
            get { return m_layer3D; }
        }

        internal SuperMap.Realspace.TerrainLayer CurrentTerrainLayer
        {
            get { return m_terrainLayer; }
        }
    }
}
