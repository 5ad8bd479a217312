/*
 * Runs a map-clip command on the active map window. The user either draws a rectangle, circle or
 * polygon, or picks existing region features, and the resulting shape is passed to a modal
 * _FormMapClip dialog. Run arms the command by setting the map control's track mode and action and
 * subscribing to its events, and m_isInit marks that armed state. AfterSetClipRegion tears the
 * session down: it detaches every handler, returns the control to Edit and Select, restores the
 * legend setting, closes the tip control and releases the collected regions. Cancelling, changing
 * the action, closing the dialog and losing all layers all lead to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Map command behind a drop-down button whose chosen mode decides between drawing a clip shape
    /// and clipping by the selected regions.
    /// </summary>
    internal class _CtrlActionMapClip : CtrlAction
    {
        /// <summary>
        /// Current clip mode. Select means clip by already selected region features rather than by
        /// a drawn shape.
        /// </summary>
        private Action m_action;
        private bool m_isInit;
        /// <summary>
        /// The button that invoked the command, cast from the caller; its image is swapped to show
        /// the current mode.
        /// </summary>
        private IButtonDropDown m_buttonDrowdown;
        /// <summary>
        /// Cursor tip used only in Select mode to prompt the user to pick regions and then to
        /// right-click.
        /// </summary>
        private UserTipsControl m_userTips;
        /// <summary>
        /// Regions gathered from the map selection in Select mode; this class releases them in
        /// AfterSetClipRegion.
        /// </summary>
        private GeoRegion[] m_selectedRegion;
        /// <summary>
        /// Legend setting saved at Run and restored at teardown, because Select mode switches it
        /// off while the user is picking.
        /// </summary>
        private bool m_showSelectedLayerslegend;

        public _CtrlActionMapClip()
        {
            m_action = Action.Select;
        }

        public _CtrlActionMapClip(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_action = Action.Select;
            m_buttonDrowdown = caller as IButtonDropDown;
            m_selectedRegion = null;
        }

        /// <summary>
        /// The setter changes the button image only when the mode really changes.
        /// </summary>
        internal Action ClipMapAction
        {
            get
            {
                return m_action;
            }
            set
            {
                if (m_action != value)
                {
                    m_action = value;
                    switch (value)
                    {
                        case Action.ClipRegion:
                            m_buttonDrowdown.Image = SpatialAnalystResources.Image_MapClipRectangle;
                            break;
                        case Action.ClipCircle:
                            m_buttonDrowdown.Image = SpatialAnalystResources.Image_MapClipCircle;
                            break;
                        case Action.ClipPolygon:
                            m_buttonDrowdown.Image = SpatialAnalystResources.Image_MapClipPolygon;
                            break;
                        case Action.Select:
                            m_buttonDrowdown.Image = SpatialAnalystResources.Image_MapClipSelect;
                            break;
                    }
                }

                // Any assignment made while armed, even of the same mode, ends the running
                // session, so choosing a mode from the drop-down cancels a clip in progress.
                if (m_isInit)
                {
                    AfterSetClipRegion();
                }
            }
        }

        internal bool IsInit
        {
            get { return m_isInit; }
        }

        public override void Run()
        {
            Recordset recordset = null;
            try
            {
                // A second Run while armed works as a toggle: it disarms and returns.
                if (m_isInit) //如果已经触发工
                {
                    AfterSetClipRegion();
                    return;
                }

                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Captured before Select mode may overwrite it, so AfterSetClipRegion can put it
                // back.
                m_showSelectedLayerslegend = _Toolkit.ShowSelectedLayerslegend;
                if (ClipMapAction != Action.Select)
                {
                    formMap.MapControl.TrackMode = TrackMode.Track;
                    formMap.MapControl.Action = ClipMapAction;
                    // If the control did not keep either setting, both are assigned once more.
                    if (formMap.MapControl.Action != ClipMapAction || formMap.MapControl.TrackMode != TrackMode.Track)
                    {
                        formMap.MapControl.TrackMode = TrackMode.Track;
                        formMap.MapControl.Action = ClipMapAction;
                    }
                    
                    m_isInit = true;

                    // Drawing modes get their function ID from the mode. Select sets its own ID
                    // further down, since GetFunIDByAction has no case for it.
                    m_funID = GetFunIDByAction();
                    Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);

                    // Drawing modes listen for Tracked rather than GeometrySelectChanged. All
                    // handlers added here are removed in AfterSetClipRegion.
                    formMap.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
                    formMap.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                    formMap.MapControl.MouseDown += new MouseEventHandler(MapControl_MouseDown);
                }
                else if (ClipMapAction == Action.Select)
                {
                    formMap.MapControl.TrackMode = TrackMode.Track;
                    // If regions are already selected, the dialog opens at once and the command
                    // never arms. Otherwise it waits for the user to select regions and
                    // right-click.
                    GeoRegion[] regions = FindSelectedGeoRegions();
                    if (regions == null)
                    {
                        formMap.MapControl.Action = ClipMapAction;
                        if (formMap.MapControl.Action != ClipMapAction)
                        {
                            formMap.MapControl.Action = ClipMapAction;
                        }
                        formMap.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
                        formMap.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                        formMap.MapControl.MouseDown += new MouseEventHandler(MapControl_MouseDown);
                        _Toolkit.ShowSelectedLayerslegend = false;
                        if (m_userTips == null)
                        {
                            m_userTips = new UserTipsControl(formMap.MapControl);
                        }
                        m_funID = FunctionID.SpatialAnalyst_MapClip_SelectClip;
                        Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                        m_userTips.Text = SpatialAnalystResources.String_MapClip_UserTip_SelectClipRegion;
                        m_userTips.StartToShow();
                        m_isInit = true;
                    }
                    else
                    {
                        ShowMapClipSettingForm(regions);
                    }
                    // ShowDialog is modal, so the dialog has finished with these regions by the
                    // time they are released here.
                    if (regions != null)
                    {
                        for (int i = 0; i < regions.Length; i++)
                        {
                            CommonToolkit.ReleaseGeometry(ref regions[i]);
                        }
                        regions = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged as a stack trace to the output window. The command
                // stays in whatever state it had reached.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// A right-click confirms the selection. With regions selected it opens the dialog, and
        /// with none it cancels the session.
        /// </summary>
        private void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (m_selectedRegion != null && m_selectedRegion.Length > 0)
                    {
                        if (m_userTips != null && !m_userTips.IsDisposed)
                        {
                            m_userTips.Close();
                            m_userTips.Dispose();
                            m_userTips = null;
                        }
                        // The dialog path calls AfterSetClipRegion afterwards, which releases
                        // m_selectedRegion.
                        ShowMapClipSettingForm(m_selectedRegion);
                    }
                    else
                    {
                        AfterSetClipRegion();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //要素选择改变的时候进行操作
        void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            try
            {
                // Each change rebuilds the array from the selections of all region layers, so it
                // reflects the whole current selection and not only the changed feature.
                m_selectedRegion = FindSelectedGeoRegions();
                if (m_selectedRegion != null && m_selectedRegion.Length > 0)
                {
                    // The tip text alternates between the select prompt and the right-click prompt
                    // as the selection becomes non-empty or empty.
                    if (m_userTips != null)
                    {
                        m_userTips.Text = SpatialAnalystResources.String_MapClip_UserTip_RightClick;
                        m_userTips.ShowToCursor();
                    }
                }
                else
                {
                    if (m_userTips != null)
                    {
                        m_userTips.Text = SpatialAnalystResources.String_MapClip_UserTip_SelectClipRegion;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                //按矩形或多边形进行裁剪
                if (e.Geometry is GeoRegion && ClipMapAction != Action.ClipCircle)
                {
                    GeoRegion region = e.Geometry as GeoRegion;
                    if (region != null)
                    {
                        ShowMapClipSettingForm(new GeoRegion[] { region });
                    }
                }
                else if (e.Geometry is GeoCircle) //按圆进行裁剪
                {
                    GeoCircle circle = e.Geometry as GeoCircle;
                    if (circle != null)
                    {
                        ShowMapClipSettingForm(circle);
                    }
                }
                else if (e.Geometry is GeoRegion && ClipMapAction == Action.ClipCircle)
                {
                    GeoRegion region = e.Geometry as GeoRegion;
                    if (region != null)
                    {
                        // Only the bounds width sets the size. Bounds 100 wide and 60 high centred
                        // at (50,30) give a circle at (50,30) with radius 50.
                        GeoCircle circle = new GeoCircle(region.Bounds.Center, region.Bounds.Width / 2);
                        ShowMapClipSettingForm(circle);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // A middle-button drag or a return from Pan is treated as a temporary pan and leaves
            // the session running. Any other action change ends it.
            if (Control.MouseButtons != System.Windows.Forms.MouseButtons.Middle && e.OldAction != Action.Pan)
            {
                AfterSetClipRegion();

                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Reassigned after teardown because AfterSetClipRegion forces Select. The handlers
                // are already detached, so this does not re-enter.
                formMap.MapControl.Action = e.NewAction;
            }
        }

        private void AfterSetClipRegion()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Removing a freshly built delegate still detaches the handler, since delegates
                // compare equal by target and method. Removing one that was never attached does
                // nothing.
                formMap.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                formMap.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                formMap.MapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                formMap.MapControl.MouseDown -= new MouseEventHandler(MapControl_MouseDown);

                // Puts the control back in Edit track mode with the Select action, the state that
                // Run changed.
                formMap.MapControl.TrackMode = TrackMode.Edit;
                formMap.MapControl.Action = Action.Select;

                _Toolkit.ShowSelectedLayerslegend = m_showSelectedLayerslegend;

                if (m_userTips != null && !m_userTips.IsDisposed)
                {
                    m_userTips.Close();
                    m_userTips.Dispose();
                    m_userTips = null;
                }
                if (m_selectedRegion != null)
                {
                    for (int i = 0; i < m_selectedRegion.Length; i++)
                    {
                        CommonToolkit.ReleaseGeometry(ref m_selectedRegion[i]);
                    }
                    m_selectedRegion = null;
                }
                // Cleared last so the next Run arms a new session instead of toggling off.
                m_isInit = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //查找选中的几何对象
        private GeoRegion[] FindSelectedGeoRegions()
        {
            GeoRegion[] regions = null;
            Recordset recordset = null;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                List<GeoRegion> listRegions = new List<GeoRegion>();
                GeoRegion tempRegion = null;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset != null)
                    {
                        // Besides Region datasets, the dataset type with numeric value 149 is
                        // accepted too.
                        if (layer.Dataset.Type == DatasetType.Region || (int)layer.Dataset.Type == 149)
                        {
                            if (layer.Selection.Count > 0)
                            {
                                recordset = layer.Selection.ToRecordset();
                                // A do-while is used because Selection.Count > 0 means the
                                // recordset holds at least one record.
                                do
                                {
                                    tempRegion = recordset.GetGeometry() as GeoRegion;
                                    if (tempRegion != null)
                                    {
                                        // Geometry is converted only under dynamic projection,
                                        // when the layer's and the map's coordinate systems differ
                                        // by their XML text.
                                        if (formMap.MapControl.Map.IsDynamicProjection && layer.Dataset.PrjCoordSys.ToXML() != formMap.MapControl.Map.PrjCoordSys.ToXML())
                                        {
                                            try
                                            {
                                                // A failed conversion is ignored, and the region is
                                                // kept in the layer's own coordinates.
                                                CoordSysTranslator.Convert(tempRegion, layer.Dataset.PrjCoordSys, formMap.MapControl.Map.PrjCoordSys, new CoordSysTransParameter(), CoordSysTransMethod.MTH_POSITION_VECTOR);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        listRegions.Add(tempRegion);
                                    }
                                    recordset.MoveNext();
                                } while (!recordset.IsEOF);
                            }
                        }
                    }
                }
                // An empty list leaves regions null.
                if (listRegions.Count > 0)
                {
                    regions = listRegions.ToArray();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            CommonToolkit.ReleaseRecordset(ref recordset);
            return regions;
        }

        /// <summary>
        /// 根据当前Action返回当前功能ID
        /// </summary>
        private FunctionID GetFunIDByAction()
        {
            FunctionID funID = FunctionID.DefaultValue;
            switch (ClipMapAction)
            {
                case Action.ClipCircle:
                    funID = FunctionID.SpatialAnalyst_MapClip_CircleClip;
                    break;
                case Action.ClipPolygon:
                    funID = FunctionID.SpatialAnalyst_MapClip_PolygonClip;
                    break;
                case Action.ClipRegion:
                    funID = FunctionID.SpatialAnalyst_MapClip_RegionClip;
                    break;
                default:
                    break;
            }
            return funID;
        }

        /// <summary>
        /// Opens the clip dialog for regions; a null array does nothing. When the dialog closes,
        /// the session is torn down and the tracking layer is cleared to remove the drawn shape.
        /// </summary>
        private void ShowMapClipSettingForm(GeoRegion[] clipRegions)
        {
            try
            {
                if (clipRegions != null)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    _FormMapClip formMapClip = new _FormMapClip();
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);

                    formMapClip.ClipLayers = layers;
                    formMapClip.ClipRegions = clipRegions;
                    // Regions and circle are mutually exclusive inputs, so the unused one is set
                    // to null.
                    formMapClip.ClipCircle = null;
                    formMapClip.FunID = m_funID;
                    // Blocks until the user closes the dialog; the cleanup below runs only after
                    // that.
                    formMapClip.ShowDialog();

                    AfterSetClipRegion();

                    //恢复地图默认状态
                    formMap.MapControl.Action = Action.Select;
                    formMap.MapControl.Map.TrackingLayer.Clear();
                    formMap.MapControl.Map.RefreshTrackingLayer();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Circle counterpart of the regions overload, with the same modal flow and cleanup.
        /// </summary>
        private void ShowMapClipSettingForm(GeoCircle clipCircle)
        {
            try
            {
                if (clipCircle != null)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    _FormMapClip formMapClip = new _FormMapClip();
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);

                    formMapClip.ClipLayers = layers;
                    formMapClip.ClipRegions = null;
                    // Only the circle is passed; ClipRegions stays null so the dialog clips by the
                    // circle.
                    formMapClip.ClipCircle = clipCircle;
                    formMapClip.FunID = m_funID;
                    formMapClip.ShowDialog();

                    AfterSetClipRegion();

                    //恢复地图默认状态
                    formMap.MapControl.Action = Action.Select;
                    formMap.MapControl.Map.TrackingLayer.Clear();
                    formMap.MapControl.Map.RefreshTrackingLayer();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The command is enabled only when the active map has at least one layer.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                if (formMap != null && layers.Count > 0)
                {
                    enable = true;
                }
                else if (m_isInit)
                {
                    AfterSetClipRegion();
                    formMap.MapControl.Action = Action.Select;
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// The button shows checked for as long as a clip session is armed.
        /// </summary>
        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                if (m_isInit)
                {
                    check = CheckState.Checked;
                }
            }
            catch
            {
            }
            return check;
        }
    }
}
