/*
 * Opens the layer selected in the layers tree as a table and binds that table to the active map or
 * scene window. For a scene, it reads the Layer3DDataset from the 3D layers tree and queries its
 * dataset using the attribute part of the layer's display filter. For a map, it queries with the
 * layer's display filter, limited to the map's clip region when clipping is on. The action also
 * subscribes once to the toolkit's open-recordset event and handles relational events by opening
 * the recordset and binding it to the form that was active before. Enable requires exactly one
 * selected tree node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayersControlBindWindow : CtrlAction
    {
        /// <summary>
        /// Static, like the flag in _CtrlActionDatasetTabularBrowser, so only the first instance
        /// subscribes to the event.
        /// </summary>
        private static bool m_bInited = false;

        public _CtrlActionLayersControlBindWindow(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            if (!m_bInited)
            {
                m_bInited = true;
                UI.CommonToolkit.OpenRecordsetToTabularEnvent += _Toolkit_OpenRecordsetToTabularEnvent;
            }
        }

        void _Toolkit_OpenRecordsetToTabularEnvent(object sender, UI.CommonToolkit.OpenRecordsetToTabularEventArgs e)
        {
            try
            {
                // Non-relational events are handled by _CtrlActionDatasetTabularBrowser, which
                // opens an unbound table.
                if (e.Relation)
                {
                    OpenRecordsetToControlBindWindow(e.SelectedRecordset);
                }
            }
            catch
            {
            }
        }

        private void OpenRecordsetToControlBindWindow(Recordset recordset)
        {
            try
            {
                if (recordset != null)
                {
                    FormSuperTabular form = new FormSuperTabular();
                    form.SuperTabular.Recordset = recordset;
                    // Read before Show, because showing the new table can make it the active form,
                    // and the binding needs the form that was active before.
                    IForm previousActiveForm = Application.ActiveForm;
                    form.Show();

                    IForm[] selectedForms = new List<IForm> { form, previousActiveForm }.ToArray();
                    _Toolkit.BindForms(selectedForms, true, true, true);
                }
            }
            catch
            {
            }
        }

        public override void Run()
        {
            // Starts with a default value, so the catch has an ID to report even if the failure
            // comes before either branch sets one.
            FunctionID functionID = new FunctionID();
            try
            {
                IForm activeForm = Application.ActiveApplication.MainForm.FormManager.ActiveForm;
                Recordset recordset = null;
                Layer3DDataset layer3DDataset = null;
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(UI.LayersControlManager)];
                // In the scene branch the Layer3DDataset is read here so it can be attached as
                // LayerObject; QueryClipRecordset reads the same node again for the query.
                if (activeForm is IFormScene)
                {
                    Layer3DsTree layer3DsTree = (dockBar.Control as UI.LayersControlManager).Layer3DsTree;
                    Layer3DsTreeNodeBase layer3DsNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    layer3DDataset = layer3DsNode.GetData() as Layer3DDataset;
                    // Scene and map commands are recorded under different function IDs in
                    // UserInfoManage.
                    functionID = FunctionID._3DLayerManager_OpenAttributeBindWindow;
                }
                else
                {
                    functionID = FunctionID.LayerManager_OpenAttributeBindWindow;
                }
                Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);

                recordset = QueryClipRecordset(dockBar, activeForm);

                FormSuperTabular formTab = new FormSuperTabular();

                if (recordset != null)
                {
                    formTab.SuperTabular.Recordset = recordset;
                    (formTab.SuperTabular as SuperMap.Desktop.UI.SuperTabular).LayerObject = layer3DDataset;
                    formTab.Show();
                }

                // BindForms runs whether or not a recordset was assigned above.
                IForm[] selectedForms = new List<IForm> { formTab, activeForm }.ToArray();
                _Toolkit.BindForms(selectedForms, true, true, true);
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
            }
        }

        private SuperMap.Data.Recordset QueryClipRecordset(IDockBar dockBar, IForm activeForm)
        {
            DatasetVector datasetVector = null;
            Recordset recordset = null;

            // Without the layers dock bar, no query is run and null is returned, so Run does not
            // show the table.
            if (dockBar != null)
            {
                if (activeForm is IFormScene)
                {
                    Layer3DsTree layer3DsTree = (dockBar.Control as UI.LayersControlManager).Layer3DsTree;
                    Layer3DsTreeNodeBase layer3DsNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    Layer3DDataset layer3DDataset = layer3DsNode.GetData() as Layer3DDataset;
                    datasetVector = layer3DDataset.Dataset as DatasetVector;
                    QueryParameter queryParameter = new QueryParameter();
                    // Only the attribute part of the 3D display filter is copied, and geometry is
                    // not fetched.
                    queryParameter.AttributeFilter = layer3DDataset.DisplayFilter.AttributeFilter;
                    queryParameter.CursorType = CursorType.Dynamic;
                    queryParameter.HasGeometry = false;
                    recordset = datasetVector.Query(queryParameter);
                }
                else if (activeForm is IFormMap)
                {
                    Map map = (activeForm as IFormMap).MapControl.Map;
                    LayersTree layersTree = (dockBar.Control as UI.LayersControlManager).LayersTree;
                    LayersTreeNodeBase layersNode = layersTree.SelectedNode as SuperMap.UI.LayersTreeNodeBase;
                    Layer layer = layersNode.GetData() as Layer;
                    // When the layer has a display filter, the query starts from it, so the table
                    // lists the records the filter selects.
                    QueryParameter queryParameter = null;
                    if (layer.DisplayFilter == null)
                    {
                        queryParameter = new QueryParameter();
                    }
                    else
                    {
                        queryParameter = new QueryParameter(layer.DisplayFilter);
                    }
                    datasetVector = layer.Dataset as DatasetVector;
                    // Three mutually exclusive cases. With clipping on and a non-CAD layer, the
                    // query is a spatial Intersect against the clip region. With clipping on and a
                    // CAD layer, the query uses only the region's bounding rectangle. Otherwise a
                    // plain query is run. For example, a point layer under a polygon clip returns
                    // the points that intersect the polygon.
                    if (map.IsClipRegionEnabled && map.ClipRegion != null && layer.Dataset.Type != DatasetType.CAD)
                    {
                        queryParameter.CursorType = CursorType.Dynamic;
                        queryParameter.HasGeometry = false;
                        queryParameter.SpatialQueryObject = map.ClipRegion;
                        queryParameter.SpatialQueryMode = SpatialQueryMode.Intersect;
                        recordset = datasetVector.Query(queryParameter);
                    }
                    else if (map.IsClipRegionEnabled && map.ClipRegion != null && layer.Dataset.Type == DatasetType.CAD)
                    {
                        // This overload takes the bounds and an empty attribute filter, so the
                        // layer's display filter built above is not used for CAD layers.
                        recordset = datasetVector.Query(map.ClipRegion.Bounds, "", CursorType.Dynamic);
                    }
                    else if (!map.IsClipRegionEnabled || map.ClipRegion == null)
                    {
                        queryParameter.CursorType = CursorType.Dynamic;
                        queryParameter.HasGeometry = false;
                        recordset = datasetVector.Query(queryParameter);
                    }
                }
            }
            return recordset;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IForm activeForm = Application.ActiveApplication.MainForm.FormManager.ActiveForm;
                if (activeForm is IFormScene)
                {
                    Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    // Exactly one node must be selected; selecting several nodes or none disables
                    // the command.
                    if (layer3DsTree.SelectedNodes.Length == 1)
                    {
                        Layer3DsTreeNodeBase layer3DsNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                        Layer3DDataset layer3DDataset = layer3DsNode.GetData() as Layer3DDataset;
                        enable = !(layer3DDataset == null);
                    }
                }
                else
                {
                    LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (layersTree.SelectedNodes.Length == 1)
                    {
                        LayersTreeNodeBase layersNode = layersTree.SelectedNode as LayersTreeNodeBase;
                        Layer layer = layersNode.GetData() as Layer;
                        // A map layer must be backed by a DatasetVector, because
                        // QueryClipRecordset casts its dataset to DatasetVector before querying.
                        enable = layer != null && layer.Dataset != null && layer.Dataset is DatasetVector;
                    }
                }
            }
            catch { }
            return enable;
        }
    }
}
