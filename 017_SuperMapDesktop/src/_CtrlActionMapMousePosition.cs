/*
 * Shows the map coordinates under the mouse pointer in the text box that is this action's caller.
 * On each map mouse move, the pointer position goes from screen to map coordinates and is
 * formatted by the map's coordinate system. Non-earth systems get plain X and Y,
 * longitude/latitude systems get degree text, and projected systems get X and Y plus the
 * inverse-projected longitude and latitude. Switching ribbon tabs or activating the form clears
 * the text, and Run does nothing.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapMousePosition:CtrlAction
    {
        public _CtrlActionMapMousePosition()
        {
        }
        
        public _CtrlActionMapMousePosition(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            this.UpdateControl();
        }
        
        public override void Activated(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        /// <summary>
        /// Clears the text so a stale position is not shown after the tab or the active form
        /// changes. A caller that is not a TextBox makes this throw, and the exception is logged.
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                TextBox textBox = this.Caller as TextBox;
                textBox.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                TextBox textBox = this.Caller as TextBox;
                MapControl mapControl = sender as MapControl;
                
                PrjCoordSys prj = mapControl.Map.PrjCoordSys; //获得当前地图坐标系统
                // Control.MousePosition is in screen coordinates. PointToClient turns it into the
                // map control's pixel space, which PixelToMap expects.
                System.Drawing.Point mouseposition = mapControl.PointToClient(Control.MousePosition); //当前鼠标位置
                Point2D mousePoint2D = mapControl.Map.PixelToMap(mouseposition);

                
                if (prj.Type == PrjCoordSysType.NonEarth)
                {
                    // F6 prints six decimals, for example X:123.456789,Y:45.000000.
                    textBox.Text = string.Format("X:{0:F6},Y:{1:F6}", mousePoint2D.X, mousePoint2D.Y);
                }
                else if (prj.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    // Both coordinates are formatted as degree text first and then shortened below
                    // to fit narrow text boxes.
                    string longString = CommonToolkit.UnitWrap.FormatDegree(DegreeFormat.Degree, mousePoint2D.X);
                    string latString = CommonToolkit.UnitWrap.FormatDegree(DegreeFormat.Degree, mousePoint2D.Y);
                    // Text boxes under 50 wide show degrees only, and those under 160 wide drop
                    // the seconds. Both cut at the first sign, so the degree sign must be present
                    // or Substring throws; text without a minute sign is kept whole.
                    if (textBox.Width < 50)
                    {
                        int index = longString.IndexOf(Resources.String_AngleSign_Degree);
                        longString = longString.Substring(0, index);

                        index = latString.IndexOf(Resources.String_AngleSign_Degree);
                        latString = latString.Substring(0, index);
                    }
                    else if (textBox.Width < 160)
                    {
                        int index = longString.IndexOf(Resources.String_AngleSign_Minute);
                        if (index >= 0)
                        {
                            longString = longString.Substring(0, index);
                        }

                        index = latString.IndexOf(Resources.String_AngleSign_Minute);
                        if (index >= 0)
                        {
                            latString = latString.Substring(0, index);
                        }
                    }
                    textBox.Text = string.Format(Resources.String_PrjCoordSys_LongitudeLatitude, longString, latString);
                }
                else
                {
                    // Projected systems start with the same planar X/Y text as non-earth ones.
                    textBox.Text = string.Format("X:{0:F6},Y:{1:F6}", mousePoint2D.X, mousePoint2D.Y);
                    // Three spaces separate the planar coordinates from the geographic ones
                    // appended below.
                    textBox.Text += "   ";
                    // Infinite coordinates are not inverse-projected, so the text then shows only
                    // X and Y.
                    if (!double.IsInfinity(mousePoint2D.X) && !double.IsInfinity(mousePoint2D.Y))
                    {
                        Point2Ds points = new Point2Ds();
                        points.Add(mousePoint2D);
                        // After Inverse, the point read back at index 0 holds longitude in X and
                        // latitude in Y, both formatted as degrees.
                        CoordSysTranslator.Inverse(points, prj);
                        string longString = CommonToolkit.UnitWrap.FormatDegree(DegreeFormat.Degree, points[0].X);
                        string latString = CommonToolkit.UnitWrap.FormatDegree(DegreeFormat.Degree, points[0].Y);
                        textBox.Text += string.Format(Resources.String_PrjCoordSys_LongitudeLatitude, longString, latString);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override void Run()
        {
           
        }
    }
}
