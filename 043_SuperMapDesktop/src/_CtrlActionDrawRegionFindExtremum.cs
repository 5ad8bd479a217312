/*
 * Lets the user draw a region on the active map, then opens the find-extremum dialog for that
 * region, using a grid dataset chosen from the map's layers by the base class. Run saves the
 * current track mode, switches the map control to tracking and region drawing, and subscribes
 * three handlers. AfterSetRangeRegion undoes this: it unsubscribes the handlers, restores the
 * saved mode and returns to panning. It runs after a region is tracked, when the map action
 * changes, or on a right mouse release, so each Run ends with one drawing session. Enable requires
 * the active form to be a map whose layers yield a grid dataset.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using SuperMap.Data;
    using Mapping = SuperMap.Mapping;
    using SuperMap.UI;

    /// <summary>
    /// 绘制区域查找最大最小值菜单项
    /// </summary>
    internal class _CtrlActionDrawRegionFindExtremum : _CtrlActionFindExtremum
    {
        /// <summary>
        /// 记录当前切换的跟踪模式，在分析结束后还原
        /// </summary>
        private TrackMode m_beforeMode;

        public _CtrlActionDrawRegionFindExtremum()
            : base()
        {
        }

        public _CtrlActionDrawRegionFindExtremum(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FindExtremumRegion);
                ClearResult();
                Application.ActiveApplication.Output.Output(Properties.SpatialAnalystResources.String_FindExtremum_Info);

                //切换跟踪模式
                IFormMap formMap = Application.ActiveForm as IFormMap;
                this.m_beforeMode = formMap.MapControl.TrackMode;
                formMap.MapControl.Action = SuperMap.UI.Action.Pan;
                formMap.MapControl.TrackMode = TrackMode.Track;
                formMap.MapControl.Action = SuperMap.UI.Action.DrawRegion;
                // The handlers are subscribed only after the action has been set to DrawRegion, so
                // the action changes just above do not end the session straight away.
                formMap.MapControl.ActionChanged += new ActionChangedEventHandler(this.MapControl_ActionChanged);
                formMap.MapControl.Tracked += new TrackedEventHandler(this.MapControl_Tracked);
                formMap.MapControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MapControl_MouseUp);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }

        /// <summary>
        /// Runs once the user finishes drawing. It shows the region's outline on the tracking
        /// layer, then opens the dialog with the region and the chosen grid.
        /// </summary>
        void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                GeoRegion region = e.Geometry as GeoRegion;
                if (region != null)
                {
                    GeoLine trackLine = region.ConvertToLine() as GeoLine;
                    string strTag = "FindExtremumRegionTag";
                    // The outline is stored under a fixed tag so that it can be found and removed
                    // if the dialog is cancelled. It stays on the map after OK.
                    formMap.MapControl.Map.TrackingLayer.Add(trackLine, strTag);

                    //寻找地图中最合适的数据集
                    List<Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    DatasetGrid gridDatset = this.GetExtremumDatasetGrid(layers);

                    _FormFindExtremum formExtremum = new _FormFindExtremum();
                    formExtremum.TrackedRegion = region;
                    formExtremum.GridDataset = gridDatset;
                    System.Windows.Forms.DialogResult dr = formExtremum.ShowDialog();
                    if (dr != System.Windows.Forms.DialogResult.OK)
                    {
                        //如果用户点击的取消按钮，把绘制的线对象删除。
                        int indexOfResult = formMap.MapControl.Map.TrackingLayer.IndexOf(strTag);
                        if (indexOfResult >= 0)
                        {
                            formMap.MapControl.Map.TrackingLayer.Remove(indexOfResult);
                        }
                    }
                    CommonToolkit.ReleaseGeometry(ref trackLine);
                }
                // This runs whether or not the tracked geometry is a region, so any finished track
                // ends the session.
                this.AfterSetRangeRegion();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            
        }

        void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            this.AfterSetRangeRegion();
        }

        /// <summary>
        /// A right-button release cancels the drawing session without opening the dialog.
        /// </summary>
        void MapControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    this.AfterSetRangeRegion();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void AfterSetRangeRegion()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    // Removing a newly created delegate works because delegate equality compares
                    // the target and the method. The handlers are removed before Action is reset,
                    // so that change does not call back into this method.
                    formMap.MapControl.ActionChanged -= new ActionChangedEventHandler(this.MapControl_ActionChanged);
                    formMap.MapControl.Tracked -= new TrackedEventHandler(this.MapControl_Tracked);
                    formMap.MapControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.MapControl_MouseUp);

                    formMap.MapControl.TrackMode = this.m_beforeMode;
                    formMap.MapControl.Action = SuperMap.UI.Action.Pan;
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
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    //遍历寻找数据集
                    List<Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    // The action is offered only when the base-class search over the map layers
                    // finds a grid dataset.
                    if (this.GetExtremumDatasetGrid(layers) != null)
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
    }
}
