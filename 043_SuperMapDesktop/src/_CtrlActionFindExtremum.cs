/*
 * Acts as the base command for extremum searches on the active map. It supplies helpers that clear
 * the map's tracking layer, pick the dataset of the first visible grid layer, and draw found
 * points as small markers on the tracking layer. Its own Run does nothing and Enable returns
 * false, so derived commands override both and call these helpers, clearing earlier results before
 * new ones are added.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Mapping;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    internal class _CtrlActionFindExtremum : CtrlAction
    {
        /// <summary>
        /// This is the tag given to every marker that DrawExtremumPoint adds to the tracking layer.
        /// </summary>
        private const string m_resultLayer = "extremumPoint";

        public _CtrlActionFindExtremum()
        {
        }

        public _CtrlActionFindExtremum(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
        }

        /// <summary>
        /// Removes everything from the tracking layer of the active map window, not only extremum
        /// markers. It does nothing when the active form is not a map.
        /// </summary>
        protected void ClearResult()
        {
            try
            {
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                if (activeForm != null)
                {
                    activeForm.MapControl.Map.TrackingLayer.Clear();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// Draws at most count points, in the order the collection yields them. For example, five
        /// points with count 2 draw the first two, and count 0 draws none. A negative count never
        /// reaches zero, so every point is drawn. When the active form is not a map or the points
        /// are null, nothing is drawn and the map is not refreshed.
        /// </summary>
        public void DrawExtremumPoint(Point2Ds extremumPoints, int count, Color color)
        {
            try
            {
                if (((Application.ActiveForm != null) && (Application.ActiveForm is IFormMap)) && (extremumPoints != null))
                {
                    IFormMap activeForm = Application.ActiveForm as IFormMap;
                    foreach (Point2D pointd in extremumPoints)
                    {
                        if (count == 0)
                        {
                            break;
                        }
                        GeoPoint point = new GeoPoint();
                        point.X = pointd.X;
                        point.Y = pointd.Y;
                        GeoStyle style = new GeoStyle();
                        style.MarkerSize = new Size2D(5.0, 5.0);
                        style.MarkerSymbolID = 0;
                        style.LineColor = color;
                        point.Style = style;
                        activeForm.MapControl.Map.TrackingLayer.Add(point, "extremumPoint");
                        point.Dispose();
                        count--;
                    }
                    // A single refresh after the loop shows all the new markers at once.
                    activeForm.MapControl.Map.Refresh();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Returns the dataset of the first layer, in list order, that is visible and holds a grid.
        /// It returns null when the list is null, when no layer matches, or when an exception is
        /// raised.
        /// </summary>
        protected DatasetGrid GetExtremumDatasetGrid(List<Layer> layers)
        {
            DatasetGrid grid = null;
            try
            {
                if (layers != null)
                {
                    for (int i = 0; i < layers.Count; i++)
                    {
                        Layer layer = layers[i];
                        if ((layer.Dataset != null) && (layer.IsVisible && (layer.Dataset.Type == DatasetType.Grid)))
                        {
                            grid = layer.Dataset as DatasetGrid;
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            return grid;
        }

        public override bool Enable()
        {
            return false;
        }
    }
}
