/*
 * Shows the map coordinates under the mouse cursor in the caller's text box. The mouse-move
 * overrides for the target and the reference map control both route to one shared handler. That
 * handler converts the cursor from screen position to client pixels, then to map coordinates, and
 * picks the text format from the map's projection type. Run is empty, so all the work happens
 * through mouse movement.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTransformationMousePosition : CtrlAction
    {
        public _CtrlActionTransformationMousePosition()
        {
        }

        public _CtrlActionTransformationMousePosition(IBaseItem caller, IForm formClass)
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

        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Caller is expected to be a text box and sender a MapControl; if either is not,
                // the null use below throws and the stack trace goes to the output.
                var textBox = Caller as ITextBox;
                var mapControl = sender as MapControl;
                PrjCoordSys sourcePrjCoordSys = mapControl.Map.PrjCoordSys;

                // Cursor.Position is in screen coordinates, so it is made client-relative before
                // PixelToMap.
                System.Drawing.Point pt = mapControl.PointToClient(Cursor.Position);
                Point2D point2d = mapControl.PixelToMap(pt);
                if (sourcePrjCoordSys.Type == PrjCoordSysType.NonEarth)
                {
                    // Planar maps show raw values to six decimals, e.g. X:12.500000,Y:3.250000.
                    textBox.Text = string.Format("X:{0:F6},Y:{1:F6}", point2d.X, point2d.Y);
                }
                else if (sourcePrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    string x = CommonToolkit.UnitWrap.FormatDegree(DegreeFormat.DddFormat, point2d.X);
                    string y = CommonToolkit.UnitWrap.FormatDegree(DegreeFormat.DddFormat, point2d.Y);
                    textBox.Text = string.Format(AssistanceResources.String_PrjCoordSys_LongitudeLatitude, x, y);
                }
                else
                {
                    textBox.Text = string.Format("X:{0:F6},Y:{1:F6}", point2d.X, point2d.Y);
                    textBox.Text += "   ";
                    // Infinite coordinates skip the inverse projection, leaving just the X/Y text
                    // followed by spaces.
                    if (!double.IsInfinity(point2d.X) && !double.IsInfinity(point2d.Y))
                    {
                        var points = new Point2Ds();
                        points.Add(point2d);
                        // The point is wrapped in a Point2Ds collection for the inverse projection
                        // to geographic coordinates, and the result is read back from the
                        // collection's first entry.
                        CoordSysTranslator.Inverse(points, sourcePrjCoordSys);
                        string x = CommonToolkit.UnitWrap.FormatDegree(DegreeFormat.DddFormat, points[0].X);
                        string y = CommonToolkit.UnitWrap.FormatDegree(DegreeFormat.DddFormat, points[0].Y);

                        textBox.Text += string.Format(Resources.String_PrjCoordSys_LongitudeLatitude, x, y);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
        }
    }
}
