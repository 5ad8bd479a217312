/*
 * Opens the second extremum-search dialog, preloaded from the active map. The first visible grid
 * layer becomes its grid dataset. The objects selected in the first visible region layer that has
 * a non-empty selection become its region dataset and selected regions. Earlier tracking-layer
 * results are cleared before the form is filled. Any piece that cannot be found is left unset, and
 * the dialog still opens unless an exception is raised.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Mapping;
    using System;
    using System.Collections.Generic;

    internal class _CtrlActionSelectRegionFindExtremum : _CtrlActionFindExtremum
    {
        public _CtrlActionSelectRegionFindExtremum()
        {
        }

        public _CtrlActionSelectRegionFindExtremum(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SelectRegionFindExtremum);
                base.ClearResult();
                _FormFindExtremum2 form = new _FormFindExtremum2();
                // The list stays null when the active form is not a map. Both lookups below accept
                // a null list and then return null.
                List<Layer> layers = null;
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                if (activeForm != null)
                {
                    layers = CommonToolkit.MapWrap.GetLayers(activeForm.MapControl.Map);
                }
                DatasetGrid extremumDatasetGrid = base.GetExtremumDatasetGrid(layers);
                if (extremumDatasetGrid != null)
                {
                    form.GridDataset = extremumDatasetGrid;
                }
                Layer regionLayer = this.GetRegionLayer(layers);
                if (regionLayer != null)
                {
                    List<GeoRegion> regions = new List<GeoRegion>();
                    form.RegionDataset = regionLayer.Dataset as DatasetVector;
                    // The first record is read before any end-of-data test. GetRegionLayer only
                    // returns a layer whose selection count is above zero, so the recordset has at
                    // least one record.
                    Recordset recordset = regionLayer.Selection.ToRecordset();
                    Geometry geometry = recordset.GetGeometry() as GeoRegion;
                    GeoRegion region = geometry as GeoRegion;
                    regions.Add(region);
                    recordset.MoveNext();
                    while (!recordset.IsEOF)
                    {
                        // A geometry that is not a region is added as null, so the array keeps one
                        // entry per selected record.
                        GeoRegion item = recordset.GetGeometry() as GeoRegion;
                        regions.Add(item);
                        recordset.MoveNext();
                    }
                    form.SelectedRegions = regions.ToArray();
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
                form.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Returns the first layer, in list order, that is visible, holds a region dataset and has
        /// at least one selected object. Otherwise it returns null.
        /// </summary>
        private Layer GetRegionLayer(List<Layer> layers)
        {
            Layer layer = null;
            if (layers != null)
            {
                for (int i = 0; i < layers.Count; i++)
                {
                    Layer candidate = layers[i];
                    if (((candidate.Dataset != null) && candidate.IsVisible) && ((candidate.Dataset.Type == DatasetType.Region) && (candidate.Selection != null)) && (candidate.Selection.Count > 0))
                    {
                        layer = candidate;
                        break;
                    }
                }
            }
            return layer;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The command is enabled whenever the workspace has a datasource, even with no map
                // window open. In that case the dialog opens with nothing preset.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }
    }
}
