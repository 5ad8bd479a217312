/*
 * Lets the user either draw a geometry on a map control or pick an existing region from the
 * current selection, and passes the result to GeometryTracked subscribers. Execute reads FormMap
 * and Action, so both must be set first. It switches the control to Track mode and attaches
 * handlers according to the mode. A drawn geometry arrives through the control's Tracked event. In
 * Select mode, the first GeoRegion in a region or CAD layer's selection is kept in m_geoRegion and
 * delivered either at once or on a later right-click. AfterSetClipRegion and AfterGeometrySelected
 * end each mode by detaching the handlers and setting Edit mode, after which another Execute call
 * is needed to pick again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 对象跟踪器。
    /// </summary>
    internal class GeometryTracker
    {
        #region 事件

        /// <summary>
        /// 对象跟踪后的事件委托。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="geometry">跟踪后生成的对象。</param>
        internal delegate void GeometryTrackedEventHandler(object sender, Geometry geometry);

        /// <summary>
        /// 对象跟踪后的事件。
        /// </summary>
        public event GeometryTrackedEventHandler GeometryTracked;
        #endregion

        #region 属性
        /// <summary>
        /// 地图窗口。
        /// </summary>
        public IFormMap FormMap
        {
            // Execute reads the field directly, so it must be set before Execute. If it is null,
            // Execute fails inside its try block and only logs the stack trace.
            get
            {
                return this.m_formMap;
            }
            set
            {
                if (this.m_formMap != value)
                {
                    this.m_formMap = value;
                }
            }
        }

        #region 获取或设置当前的操作类型
        /// <summary>
        /// 获取或设置当前的操作类型
        /// </summary>
        /// <returns>当前操作类型。</returns>
        internal SuperMap.UI.Action Action
        {
            get
            {
                return this.m_action;
            }
            set
            {
                this.m_action = value;
            }
        }
        #endregion

        /// <summary>
        /// Defaults to SetClipRegion. Any value other than Select sends Execute down the
        /// draw-and-track path, and Select sends it down the selection path.
        /// </summary>
        SuperMap.UI.Action m_action = SuperMap.UI.Action.SetClipRegion;
        #endregion

        /// <summary>
        /// 执行跟踪
        /// </summary>
        public void Execute()
        {
            try
            {
                IFormMap formMap = this.m_formMap;
                formMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                formMap.MapControl.Action = this.m_action;

                // Draw path: the right-click, action-change and Tracked handlers stay attached
                // until AfterSetClipRegion detaches them.
                if (this.m_action != SuperMap.UI.Action.Select)
                {
                    formMap.MapControl.MouseClick += new MouseEventHandler(this.MapControl_MouseClick);
                    formMap.MapControl.ActionChanged += new ActionChangedEventHandler(this.MapControl_ActionChanged);
                    formMap.MapControl.Tracked += new TrackedEventHandler(this.MapControl_Tracked);
                }
                else
                {
                    // Select path: any action change ends the selection, and every selection
                    // change is scanned again for a region.
                    formMap.MapControl.ActionChanged += new ActionChangedEventHandler(this.MapControl_ActionChanged2);
                    formMap.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                    //先看看选择集中有没有一个区域。
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    // Layers are scanned in the order GetLayers returns them. Only the first layer
                    // whose selection holds a GeoRegion supplies the region, and layers scanned
                    // before it have their selection cleared on the way.
                    foreach (Layer layer in layers)
                    {
                        if (layer.Dataset != null && (layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.CAD))
                        {
                            if (layer.Selection.Count > 0)
                            {
                                Recordset recordset = layer.Selection.ToRecordset();
                                // This is reached only with Count > 0, so the do-while reads at
                                // least one record. Geometries that are not regions are disposed.
                                // The loop stops at the first GeoRegion, which is kept instead of
                                // disposed, after any earlier region has been released.
                                recordset.MoveFirst();
                                do
                                {
                                    Geometry geometry = recordset.GetGeometry();
                                    if (geometry.Type == GeometryType.GeoRegion)
                                    {
                                        if (this.m_geoRegion != null)
                                        {
                                            CommonToolkit.ReleaseGeometry(ref this.m_geoRegion);
                                        }

                                        this.m_geoRegion = (geometry as SuperMap.Data.GeoRegion);
                                        break;
                                    }
                                    else
                                    {
                                        geometry.Dispose();
                                        recordset.MoveNext();
                                    }
                                } while (!recordset.IsEOF);
                                CommonToolkit.ReleaseRecordset(ref recordset);

                                //存在区域都结束裁剪。
                                if (this.m_geoRegion != null)
                                {
                                    // A region that is already selected when Execute runs is
                                    // delivered at once, and selection mode ends right away.
                                    this.OnGeometryTracked(this.m_geoRegion);
                                    this.AfterGeometrySelected(formMap.MapControl);
                                    break;
                                }
                            }
                        }

                        if (layer.Selection != null && layer.Selection.Count > 0)
                        {
                            layer.Selection.Clear();
                        }
                    }
                }

                // When a region was found at once, AfterGeometrySelected has already set Edit mode
                // and this check keeps it. Otherwise the control stays in Track mode for the user.
                if (formMap.MapControl.TrackMode != SuperMap.UI.TrackMode.Edit)
                {
                    formMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 处理鼠标单击事件。
        /// </summary>
        /// <param name="sender">发送事件的对象。</param>
        /// <param name="e">包含事件数据的 <see cref="MouseEventArgs"/>。</param>
        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                MapControl mapControl = sender as MapControl;
                // A right-click is ignored while the action is already Pan2. In draw mode it
                // switches to Pan2, which raises ActionChanged. Because Pan2 is not Pan,
                // MapControl_ActionChanged then calls AfterSetClipRegion, and drawing ends without
                // GeometryTracked. In Select mode the right-click accepts the stored region.
                if (e.Button == MouseButtons.Right && mapControl.Action != SuperMap.UI.Action.Pan2)
                {
                    if (mapControl.Action != SuperMap.UI.Action.Select)
                    {
                        mapControl.Action = SuperMap.UI.Action.Pan2;
                    }
                    else
                    {
                        ////选择区域时右键接受结果
                        this.OnGeometryTracked(this.m_geoRegion);
                        this.AfterGeometrySelected(mapControl);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            try
            {
                // The click handler is detached first and attached again only when a region is
                // found. Repeated selection changes therefore never stack it, and right-click
                // acceptance works only while a region is held.
                MapControl mapControl = sender as MapControl;
                //先看看选择集中有没有一个区域。
                mapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset != null && (layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.CAD))
                    {
                        if (layer.Selection.Count > 0)
                        {
                            Recordset recordset = layer.Selection.ToRecordset();
                            recordset.MoveFirst();
                            do
                            {
                                Geometry geometry = recordset.GetGeometry();
                                if (geometry.Type == GeometryType.GeoRegion)
                                {
                                    if (this.m_geoRegion != null)
                                    {
                                        CommonToolkit.ReleaseGeometry(ref this.m_geoRegion);
                                    }

                                    this.m_geoRegion = (geometry as SuperMap.Data.GeoRegion);
                                    break;
                                }
                                else
                                {
                                    geometry.Dispose();
                                    recordset.MoveNext();
                                }
                            } while (!recordset.IsEOF);
                            CommonToolkit.ReleaseRecordset(ref recordset);

                            //存在区域都结束裁剪。
                            if (this.m_geoRegion != null)
                            {
                                // A right-click now accepts this region through
                                // MapControl_MouseClick. The tip control is created once and
                                // reused across later selection changes.
                                mapControl.MouseClick += new MouseEventHandler(this.MapControl_MouseClick);
                                if (this.m_userTips == null)
                                {
                                    this.m_userTips = new UserTipsControl(mapControl);
                                }
                                this.m_userTips.Text = CommonResources.String_UserTip_MouseClickToEndSelect;
                                this.m_userTips.ShowToCursor();
                                break;
                            }
                        }
                    }

                    // Selections are cleared after the check, so the region's own layer stays
                    // selected when the loop breaks, until AfterGeometrySelected clears every
                    // layer.
                    if (layer.Selection != null && layer.Selection.Count > 0)
                    {
                        layer.Selection.Clear();
                    }
                }


            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 处理 MapControl 的 Tracked 事件。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件参数。</param>
        private void MapControl_Tracked(object sender, SuperMap.UI.TrackedEventArgs e)
        {
            try
            {
                MapControl mapControl = sender as MapControl;
                // Subscribers receive the drawn geometry first. The handlers are then detached
                // before the action changes to Pan2, so that change does not reach
                // MapControl_ActionChanged.
                this.OnGeometryTracked(e.Geometry);

                this.AfterSetClipRegion(mapControl);
                mapControl.Action = SuperMap.UI.Action.Pan2;
            }
            catch (System.Exception)
            {
                //不需要记入日志
            }
        }

        /// <summary>
        /// 处理 MapControl 的 ActionChanged 事件。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件数据。</param>
        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // 开始设置了SetClipRegion，在设置中又出现了Pan等的切换，但还属于裁剪操作之内。
            if (e.NewAction == SuperMap.UI.Action.Pan || (e.OldAction == SuperMap.UI.Action.Pan && e.NewAction == this.m_action))
            {
                // Switching to Pan, or from Pan back to the tracking action, keeps the session
                // going. Any other change, such as Pan2 from a right-click, ends it.
                return;
            }

            this.AfterSetClipRegion(sender as MapControl);
        }

        /// <summary>
        /// 处理 MapControl 的 ActionChanged 事件。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件数据。</param>
        private void MapControl_ActionChanged2(object sender, ActionChangedEventArgs e)
        {
            // In Select mode every action change ends the selection, even when a held region has
            // not been passed to GeometryTracked.
            this.AfterGeometrySelected(sender as MapControl);
        }

        /// <summary>
        /// 设置范围后处理
        /// </summary>
        /// <param name="mapControl">地图控制</param>
        private void AfterSetClipRegion(MapControl mapControl)
        {
            try
            {
                // Detaching here lets a later Execute attach fresh handlers without this tracker
                // reacting twice to the same control event.
                mapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                mapControl.ActionChanged -= new ActionChangedEventHandler(this.MapControl_ActionChanged);
                mapControl.Tracked -= new TrackedEventHandler(this.MapControl_Tracked);
                mapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(this.MapControl_GeometrySelectChanged);
                mapControl.TrackMode = TrackMode.Edit;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择对象后处理。
        /// </summary>
        /// <param name="mapControl">地图控件。</param>
        private void AfterGeometrySelected(MapControl mapControl)
        {
            try
            {
                // Clears selections on every layer, closes and drops the tip, and releases
                // m_geoRegion. In both accept paths GeometryTracked has already been raised with
                // that region, so subscribers see it before the release.
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer.Selection != null && layer.Selection.Count > 0)
                    {
                        layer.Selection.Clear();
                    }
                }

                if (this.m_userTips != null && !this.m_userTips.IsDisposed)
                {
                    this.m_userTips.Close();
                    this.m_userTips.Dispose();
                    this.m_userTips = null;
                }
                CommonToolkit.ReleaseGeometry(ref this.m_geoRegion);

                mapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                mapControl.ActionChanged -= new ActionChangedEventHandler(this.MapControl_ActionChanged2);
                mapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(this.MapControl_GeometrySelectChanged);
                mapControl.TrackMode = TrackMode.Edit;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 引发跟踪后的事件。
        /// </summary>
        /// <param name="geometry">跟踪后的对象。</param>
        private void OnGeometryTracked(Geometry geometry)
        {
            // The event is raised synchronously, so subscribers run before the caller goes on to
            // end tracking.
            if (this.GeometryTracked != null)
            {
                this.GeometryTracked(this, geometry);
            }
        }

        /// <summary>
        /// Tip that asks for a click to finish. It is made when the first region is found and
        /// disposed in AfterGeometrySelected.
        /// </summary>
        UserTipsControl m_userTips;
        /// <summary>
        /// Region taken from a selection. The tracker holds at most one, releases the previous one
        /// before replacing it, and releases it in AfterGeometrySelected.
        /// </summary>
        private GeoRegion m_geoRegion;
        private IFormMap m_formMap;
    }
}
