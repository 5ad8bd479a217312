/*
 * Shows the coordinate system of the map under the mouse in the text box that invoked the command.
 * Mouse moves over the target map control and over the reference map control both go to one shared
 * handler. Run does nothing, so the text changes only through these mouse events.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionTrasformationPrjCoordSys : CtrlAction
    {
        public _CtrlActionTrasformationPrjCoordSys()
        {
        }

        public _CtrlActionTrasformationPrjCoordSys(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void TargetMapControl_MouseMove(object sender, MouseEventArgs e)
        {
            MapControl_MouseMove(sender, e);
        }

        public override void ReferenceMapControl_MouseMove(object sender, MouseEventArgs e)
        {
            MapControl_MouseMove(sender, e);
        }

        /// <summary>
        /// Reads the sender map's PrjCoordSys and writes a resource prefix plus the geographic
        /// system name for longitude-latitude, the distance unit name for non-earth, and the
        /// projection name for every other type.
        /// </summary>
        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // If Caller is not an ITextBox or sender is not a MapControl, the resulting null
                // dereference is caught and logged below as an error stack trace.
                ITextBox txt = this.Caller as ITextBox;
                SuperMap.UI.MapControl mapControl = sender as SuperMap.UI.MapControl;
                PrjCoordSys coordSys = mapControl.Map.PrjCoordSys;
                if (coordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    txt.Text = AssistanceResources.String_PrjCoordSys_EarthLongitudeLatitude + coordSys.GeoCoordSys.Name;
                }
                else if (coordSys.Type == PrjCoordSysType.NonEarth)
                {
                    txt.Text = AssistanceResources.String_PrjCoordSys_NoneEarth + CommonToolkit.UnitWrap.GetDistanceUnitName(coordSys.CoordUnit);
                }
                else
                {
                    txt.Text = AssistanceResources.String_PrjCoordSys_EarthProjection + coordSys.Name;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        public override void Run()
        {
        }
    }
}
