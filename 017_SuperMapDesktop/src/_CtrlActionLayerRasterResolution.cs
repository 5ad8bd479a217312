/*
 * Zooms the active map to the raster's native resolution, so that one screen pixel covers one
 * image or grid cell, while keeping the current view centre. Enable gates Run: it requires a
 * current map form with exactly one active layer whose dataset is a grid or an image. Run derives
 * the cell size from the layer bounds and the dataset's pixel dimensions. It then resizes the view
 * bounds around the old centre and refreshes the map.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Data;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayerRasterResolution : CtrlAction
    {
        public _CtrlActionLayerRasterResolution()
        {
        }
        public override void Run()
        {
            try
            {
                if (this.Enable())
                {
                    IFormMap formMap = _PluginMapView.CurrentFormMap;
                    Layer layer = formMap.ActiveLayers[0];
                    Rectangle2D layerBounds = layer.Bounds;
                    Dataset dataset = layer.Dataset;
                    int width = 0, height = 0;
                    // Width and height stay 0 for any other dataset type, and the check below uses
                    // that to skip the zoom and avoid dividing by zero.
                    if (dataset is DatasetImage)
                    {
                        width = (dataset as DatasetImage).Width;
                        height = (dataset as DatasetImage).Height;
                    }
                    else if (dataset is DatasetGrid)
                    {
                        width = (dataset as DatasetGrid).Width;
                        height = (dataset as DatasetGrid).Height;
                    }
                    if (width != 0 && height != 0)
                    {
                        // Map units per cell: for example, bounds 1000 units wide over a
                        // 500-column image give delX = 2.
                        double delX = layerBounds.Width / width;
                        double delY = layerBounds.Height / height;
                        Rectangle rectangle = formMap.MapControl.ClientRectangle;
                        Rectangle2D viewRectangle = formMap.MapControl.Map.ViewBounds;
                        Point2D pCenter = viewRectangle.Center;
                        // The new view spans cell size times control pixels. With delX = 2 and an
                        // 800-pixel-wide control, the view becomes 1600 map units wide, 800 on
                        // each side of the centre. Top adds and Bottom subtracts, so Top is the
                        // larger Y value here.
                        viewRectangle.Left = pCenter.X - delX * rectangle.Width * 0.5;
                        viewRectangle.Top = pCenter.Y + delY * rectangle.Height * 0.5;
                        viewRectangle.Right = pCenter.X + delX * rectangle.Width * 0.5;
                        viewRectangle.Bottom = pCenter.Y - delY * rectangle.Height * 0.5;
                        formMap.MapControl.Map.ViewBounds = viewRectangle;
                        formMap.MapControl.Map.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (_PluginMapView.CurrentFormMap != null &&
                    _PluginMapView.CurrentFormMap.ActiveLayers.Length == 1 &&
                    _PluginMapView.CurrentFormMap.ActiveLayers[0].Dataset != null)
                {
                    if (_PluginMapView.CurrentFormMap.ActiveLayers[0].Dataset.Type == DatasetType.Grid || _PluginMapView.CurrentFormMap.ActiveLayers[0].Dataset.Type == DatasetType.Image)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }

            return enable;
        }
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
