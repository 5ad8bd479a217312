/*
 * Ribbon text box action that shows the coordinate system of the active map. When built with a
 * caller, it subscribes through a weak wrapper to the shared coordinate-system change event. It
 * also refreshes on tab change, window activation and mouse movement over the map. UpdateTextBox
 * formats geographic, non-earth and projected systems differently. Run does nothing, because the
 * text is kept current by these handlers.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
namespace SuperMap.Desktop
{
    internal class _CtrlActionMapPrjCoordSys : CtrlAction
    {
        /// <summary>
        /// Keeps the handler delegate referenced by this action while the weak wrapper is
        /// subscribed to the static event.
        /// </summary>
        private CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler WeakPrjCoordSysChangedEventDelegate;

        /// <summary>
        /// An action built this way subscribes to no event and refreshes only through the
        /// overridden handlers.
        /// </summary>
        public _CtrlActionMapPrjCoordSys()
        { 
        
        }
        public _CtrlActionMapPrjCoordSys(IBaseItem caller,IForm formClass):base(caller,formClass)
        {
            RegisterEvents();
        }
        
        private void RegisterEvents()
        {
            try
            {
                WeakPrjCoordSysChangedEventDelegate = new CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler(PrjCoordSysChangedEvent);
                WeakPrjCoordSysChangedEventHandler weakCurrentPrjCoordSysChangedEventHandler = new WeakPrjCoordSysChangedEventHandler(WeakPrjCoordSysChangedEventDelegate);
                // The removal callback lets the wrapper detach itself from the static
                // PrjCoordSysChangedEvent.
                weakCurrentPrjCoordSysChangedEventHandler.RemoveDelegateCode = delegate(CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler weakEventDelegate)
                {
                    CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEvent -= weakEventDelegate;
                };
                //控件已经更改当前信息
                CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEvent += (CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler)weakCurrentPrjCoordSysChangedEventHandler;
            }
            catch (System.Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee,InfoType.Fatal,FunctionID.MapView);
            }
        }

        private void PrjCoordSysChangedEvent(object sender, CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventArgs e)
        {
            try
            {
                // The shared event covers several data types. Only a change to the current map's
                // system affects this box.
                if (e.DataType == DataType.CurrentMap)
                {
                    //如果当前地图坐标系发生变化的话
                    UpdateTextBox();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }

        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateTextBox();
        }

        public override void Activated(object sender, System.EventArgs e)
        {
            UpdateTextBox();
        }

        /// <summary>
        /// Refreshing on each mouse move keeps the box current even when the system changed without
        /// raising the event.
        /// </summary>
        public override void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateTextBox();
        }
        /// <summary>
        /// Geographic systems show a resource prefix plus the geographic system name. Non-earth
        /// systems show a prefix plus the distance unit name. Every other type shows the projection
        /// name.
        /// </summary>
        private void UpdateTextBox()
        {
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                if (mapForm != null)
                {
                    PrjCoordSys prjCoordSys = mapForm.MapControl.Map.PrjCoordSys;
                    // The caller is cast to a Windows Forms TextBox here, not to the ribbon
                    // ITextBox interface.
                    TextBox txtBoxMapPrjCoordSys = this.Caller as TextBox;
                    if (prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        txtBoxMapPrjCoordSys.Text = MapViewResources.String_PrjCoordSys_EarthLongitudeLatitude + prjCoordSys.GeoCoordSys.Name;
                    }
                    else if (prjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        txtBoxMapPrjCoordSys.Text = MapViewResources.String_PrjCoordSys_NoneEarth + CommonToolkit.UnitWrap.GetDistanceUnitName(prjCoordSys.CoordUnit);
                    }
                    else
                    {
                        txtBoxMapPrjCoordSys.Text = prjCoordSys.Name;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            
        }

        //更新地图属性面板
        private void UpdateMapProperty()
        {
            try
            {
                // 属性
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                // The map property panel is looked up by control type in the dock bar manager.
                // When no such bar exists, nothing is updated.
                IDockBar mapPropertyBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlMapProperty)];
                if (mapPropertyBar != null)
                {
                    _ControlMapProperty controlMapProperty = mapPropertyBar.Control as _ControlMapProperty;
                    controlMapProperty.UpdateProjectionTab(mapForm.MapControl.Map);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        public override void Run()
        {
           
        }
 
        
    }
}
