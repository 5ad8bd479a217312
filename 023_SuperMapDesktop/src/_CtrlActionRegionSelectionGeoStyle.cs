/*
 * Opens the region style dialog for the first selected 3D layer. Enable allows this only when that
 * layer is a region or RegionZ dataset layer, or a vector file layer of REGION type.
 */
using System;
using System.Linq;
using SuperMap.Data;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 高级渲染
    /// </summary>
    class _CtrlActionRegionSelectionGeoStyle : CtrlAction
    {
        public _CtrlActionRegionSelectionGeoStyle()
        {
        }
        public _CtrlActionRegionSelectionGeoStyle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// 点击按钮事件的处理
        /// </summary>
        public override void Run()
        {
            try
            {
                SuperMap.UI.Layer3DsTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                SuperMap.UI.Layer3DsTreeNodeLayer3D layerDataset ;
                // Only the first selected node is used, whatever else is selected.
                layerDataset = layerTree.SelectedNodes[0] as SuperMap.UI.Layer3DsTreeNodeLayer3D;



                SuperMap.Realspace.Layer3D layer = layerDataset.GetData() as SuperMap.Realspace.Layer3D;//图层


                _FormRegionSelectionGeoStyle frmRegionSelectionGeoStyle = new _FormRegionSelectionGeoStyle(layer);
                // The dialog is modal, so Run returns only after it closes.
                frmRegionSelectionGeoStyle.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 高级渲染按钮是否 enable
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                SuperMap.UI.Layer3DsTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                SuperMap.UI.Layer3DsTreeNodeLayer3D layerDataset;
                // FirstOrDefault gives null for an empty selection, and a node that is not a
                // Layer3DsTreeNodeLayer3D also gives null. Either way the method returns false.
                layerDataset = layerTree.SelectedNodes.Cast<object>().FirstOrDefault() as SuperMap.UI.Layer3DsTreeNodeLayer3D;

                if (layerDataset == null)
                {
                    return false;
                }

                if (layerDataset.GetData() is SuperMap.Realspace. Layer3DDataset )
                {
                    SuperMap.Realspace.Layer3DDataset dataset = layerDataset.GetData() as SuperMap.Realspace.Layer3DDataset;
   
                    // Region and RegionZ datasets both qualify, and every other dataset type stays
                    // disabled.
                    if (dataset.Dataset.Type == DatasetType.Region || dataset.Dataset.Type == DatasetType.RegionZ)
                    {
                        enable = true;
                    }
                    
                }
                else if ( layerDataset.GetData() is SuperMap.Realspace.Layer3DVectorFile  )
                {
                    SuperMap.Realspace.Layer3DVectorFile vectorfile = layerDataset.GetData() as SuperMap.Realspace.Layer3DVectorFile;

                    // Only vector files of REGION data type enable the action.
                    if ( vectorfile.DataType == SuperMap.Realspace.Layer3DVectorFileDataType.REGION )
                    {
                        enable = true;
                    }
                
                }

  
            }
            catch (Exception ex)
            {
                // An exception is logged, and the action stays disabled unless enable was already
                // set.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }

            return enable;
        }
    }
}
