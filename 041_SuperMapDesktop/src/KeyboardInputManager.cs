/*
 * Shows floating text boxes beside the cursor or the assistant lines so a user can type
 * coordinates, lengths, angles, widths and heights, or offsets while drawing a geometry on a map
 * or scene control. EnableKeyboardInput builds the set of boxes for the input method's parameter
 * type. SetControlValue is then fed each mouse-driven parameter: it copies live values into
 * unlocked boxes, overrides the parameters from locked boxes, and places the boxes and the
 * assistant lines drawn by DrawingToolkit. GetInputParam turns the box texts back into a drawing
 * parameter relative to the input method's base point. Tab, Shift+Tab and Return in a box move
 * focus or raise Inputed, and parseable edits in a focused box raise ParameterChanged. The stored
 * input method, the last cursor point and the six box fields are state that all these methods
 * share.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Realspace;
    using SuperMap.UI;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Box lifetime runs from EnableKeyboardInput to DisposeTextBoxs. Between those calls the host
    /// control's mouse enter and leave events only show and hide the boxes; they do not create or
    /// destroy them.
    /// </summary>
    internal class KeyboardInputManager
    {
        /// <summary>
        /// Extra pixels subtracted in MoveTextBoxToCursor when a box is flipped to the left of or
        /// above the cursor, on top of the box's own offset and size.
        /// </summary>
        private const int MOUSE_ICON_WIDTH = 18;
        /// <summary>
        /// Pixel height of the whole stack of point boxes. It is used only to test whether the
        /// stack would run past the control's bottom edge; the XYZ value covers the third box.
        /// </summary>
        private const int TOTAL_TEXTBOX_HEIGHT_XY = 65;
        private const int TOTAL_TEXTBOX_HEIGHT_XYZ = 98;
        /// <summary>
        /// Static, so every instance shares this value, and it holds whatever the most recent
        /// point-type EnableKeyboardInput set. It starts at the two-box height.
        /// </summary>
        private static int m_totalTextboxsHeight = TOTAL_TEXTBOX_HEIGHT_XY;
        private GeoStyle m_styleAsstistant;
        private Control m_containControl;
        /// <summary>
        /// Draws the tracking assistant lines and computes box locations near them. It is created
        /// only when the host is a MapControl or SceneControl; for any other control it stays null.
        /// </summary>
        private DrawingToolkit m_assistantLineKit;
        /// <summary>
        /// Input method of the current session, as returned by Clone. It is null before the first
        /// enable and after DisableKeyboardInput, and a null value sends the next enable down the
        /// rebuild path.
        /// </summary>
        private ParameterInputMethod m_inputMethod;
        private IGeometryDrawingManager m_drawingManager;
        /// <summary>
        /// Last Point2D handed to SetControlValue. GetInputParam reads it for the direction of
        /// Length input, the distance of Angle input and the signs of WidthHeight input.
        /// </summary>
        private Point2D m_currentPoint2D;
        /// <summary>
        /// Only the boxes that the current parameter type needs are non-null. For WidthHeight and
        /// Offset, the Length and Height fields hold the width or X-offset box and the height or
        /// Y-offset box.
        /// </summary>
        private GeometryParamTextBox m_textBoxX;
        private GeometryParamTextBox m_textBoxY;
        private GeometryParamTextBox m_textBoxZ;
        private GeometryParamTextBox m_textBoxLength;
        private GeometryParamTextBox m_textBoxAngle;
        private GeometryParamTextBox m_textBoxHeight;
        /// <summary>
        /// Set by EnableKeyboardInput and cleared by DisableKeyboardInput. An unsupported parameter
        /// type also leaves it false.
        /// </summary>
        private bool m_isEnable;

        /// <summary>
        /// Raised through SendInputedEvent when Return is pressed in any box.
        /// </summary>
        public event EventHandler<EventArgs> Inputed;

        /// <summary>
        /// Raised with a null sender, and only when a focused box's text changes to a number that
        /// parses.
        /// </summary>
        public event EventHandler<EventArgs> ParameterChanged;

        /// <summary>
        /// Hooks the host's MouseEnter and MouseLeave so the boxes disappear while the cursor is
        /// outside the control and come back when it returns. The assistant style is set to line
        /// symbol 2 with a fill opaque rate of zero.
        /// </summary>
        public KeyboardInputManager(Control containControl, IGeometryDrawingManager drawingManager)
        {
            this.m_containControl = containControl;
            this.m_drawingManager = drawingManager;
            if (containControl is MapControl)
            {
                this.m_assistantLineKit = new DrawingToolkit(containControl as MapControl, this.m_drawingManager);
            }
            else if (containControl is SceneControl)
            {
                this.m_assistantLineKit = new DrawingToolkit(containControl as SceneControl, this.m_drawingManager);
            }
            this.m_styleAsstistant = new GeoStyle();
            this.m_styleAsstistant.LineSymbolID = 2;
            this.m_styleAsstistant.FillOpaqueRate = 0;
            // Input starts disabled with no method; the first EnableKeyboardInput therefore always
            // builds boxes.
            this.m_isEnable = false;
            this.m_inputMethod = null;
            this.m_containControl.MouseEnter += new EventHandler(this.m_containControl_MouseEnter);
            this.m_containControl.MouseLeave += new EventHandler(this.m_containControl_MouseLeave);
        }

        /// <summary>
        /// Hides every existing box while the cursor is outside the host. Close is used instead of
        /// disposing, so the fields stay set and MouseEnter can show the same boxes, with their
        /// text and locks, again.
        /// </summary>
        private void m_containControl_MouseLeave(object sender, EventArgs e)
        {
            if (this.m_textBoxX != null)
            {
                this.m_textBoxX.Close();
            }
            if (this.m_textBoxY != null)
            {
                this.m_textBoxY.Close();
            }
            if (this.m_textBoxZ != null)
            {
                this.m_textBoxZ.Close();
            }
            if (this.m_textBoxLength != null)
            {
                this.m_textBoxLength.Close();
            }
            if (this.m_textBoxHeight != null)
            {
                this.m_textBoxHeight.Close();
            }
            if (this.m_textBoxAngle != null)
            {
                this.m_textBoxAngle.Close();
            }
        }

        /// <summary>
        /// Re-shows the boxes when the cursor enters. Coordinate boxes always return, but the
        /// length, height and angle boxes stay hidden during a map pan action, in line with
        /// SetControlValue, which closes them while panning.
        /// </summary>
        private void m_containControl_MouseEnter(object sender, EventArgs e)
        {
            if (this.m_textBoxX != null)
            {
                this.m_textBoxX.Show();
            }
            if (this.m_textBoxY != null)
            {
                this.m_textBoxY.Show();
            }
            if (this.m_textBoxZ != null)
            {
                this.m_textBoxZ.Show();
            }
            if (!this.IsPaning())
            {
                if (this.m_textBoxLength != null)
                {
                    this.m_textBoxLength.Show();
                }
                if (this.m_textBoxHeight != null)
                {
                    this.m_textBoxHeight.Show();
                }
                if (this.m_textBoxAngle != null)
                {
                    this.m_textBoxAngle.Show();
                }
            }
        }

        internal bool IsEnable
        {
            get
            {
                return this.m_isEnable;
            }
        }

        /// <summary>
        /// Destroys all boxes and forgets the input method. Because m_inputMethod becomes null, the
        /// next EnableKeyboardInput always rebuilds rather than reusing boxes.
        /// </summary>
        internal void DisableKeyboardInput()
        {
            this.DisposeTextBoxs();
            this.m_inputMethod = null;
            this.m_isEnable = false;
        }

        /// <summary>
        /// Wires each new box to the shared key and text handlers, so Tab, Return and typed numbers
        /// from any box reach this manager. OffsetX and OffsetY are the box's pixel offset from the
        /// cursor, which MoveTextBoxToCursor reads; Param receives the resource caption.
        /// </summary>
        private GeometryParamTextBox CreateTextBox(ParamType paramType, int offsetX, int offsetY, string param)
        {
            GeometryParamTextBox textBox = new GeometryParamTextBox(this.m_containControl, paramType);
            textBox.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
            textBox.TextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            textBox.OffsetX = offsetX;
            textBox.OffsetY = offsetY;
            textBox.Param = param;
            return textBox;
        }

        /// <summary>
        /// Starts or refreshes keyboard input for one drawing step, choosing which boxes exist from
        /// the method's ParameterType and ParameterDimension. Exceptions are written to the
        /// application output and are not rethrown.
        /// </summary>
        internal void EnableKeyboardInput(ParameterInputMethod inputMethod)
        {
            try
            {
                this.m_isEnable = true;
                // Kept boxes start the new step unlocked, so values typed for the previous step
                // stop overriding the mouse.
                this.UnlockTextBoxs();
                // The boxes are rebuilt only when the parameter type or dimension differs from the
                // previous call, or when a length and angle input has no boxes yet; otherwise the
                // existing boxes, their text and locks are kept and only the tracking tag is cleared.
                if (this.m_inputMethod == null || this.m_inputMethod.ParameterType != inputMethod.ParameterType || this.m_inputMethod.ParameterDimension != inputMethod.ParameterDimension
                    || (inputMethod.ParameterType == DrawingParameterType.LengthAngle && this.m_textBoxLength == null))
                {
                    // On the very first call the field is filled before the setup, because
                    // SetXYText below reads ParameterDimension from it and would otherwise meet a
                    // null method.
                    if (this.m_inputMethod == null)
                    {
                        this.m_inputMethod = inputMethod;
                    }
                    // Clears the previous set, including any tracking tag, before creating boxes
                    // for the new type.
                    this.DisposeTextBoxs();
                    if (inputMethod.ParameterType == DrawingParameterType.Point)
                    {
                        // Resets the stack height to two boxes; the 3D branch below raises it when
                        // it adds the Z box.
                        m_totalTextboxsHeight = TOTAL_TEXTBOX_HEIGHT_XY;
                        // Boxes stack below and to the right of the cursor. X sits at offset (16,
                        // 24), and each next box goes one pixel below the previous box's bottom,
                        // so Y's OffsetY is 24 plus the X box height plus 1.
                        this.m_textBoxX = this.CreateTextBox(ParamType.X, 16, 24, Properties.Resources.String_Coordinate_X);
                        this.m_textBoxY = this.CreateTextBox(ParamType.Y, this.m_textBoxX.OffsetX, this.m_textBoxX.OffsetY + this.m_textBoxX.Height + 1, Properties.Resources.String_Coordinate_Y);
                        if (inputMethod.ParameterDimension == DrawingParameterDimension.Dimension3D)
                        {
                            m_totalTextboxsHeight = TOTAL_TEXTBOX_HEIGHT_XYZ;
                            this.m_textBoxZ = this.CreateTextBox(ParamType.Z, this.m_textBoxY.OffsetX, this.m_textBoxY.OffsetY + this.m_textBoxY.Height + 1, Properties.Resources.String_Coordinate_Z);
                        }
                        // Fills the boxes from the cursor position before they appear, so they
                        // open showing the current coordinates rather than blanks.
                        this.SetXYText();
                        this.m_textBoxX.StartToShow();
                        this.m_textBoxY.StartToShow();
                        if (this.m_textBoxZ != null)
                        {
                            this.m_textBoxZ.StartToShow();
                        }
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.LengthAngle && inputMethod.BasePoint2D != Point2D.Empty)
                    {
                        this.m_textBoxLength = this.CreateTextBox(ParamType.Length, 16, 24, Properties.CoreResources.String_GeometryDrawingParam_Length);
                        this.m_textBoxAngle = this.CreateTextBox(ParamType.Angle, this.m_textBoxLength.OffsetX, this.m_textBoxLength.OffsetY + this.m_textBoxLength.Height + 1, Properties.CoreResources.String_GeometryDrawingParam_Angle);
                        // Relative inputs start at "0" until SetControlValue supplies live values.
                        this.m_textBoxAngle.Text = "0";
                        this.m_textBoxLength.Text = "0";
                        this.m_textBoxLength.StartToShow();
                        this.m_textBoxAngle.StartToShow();
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.Length)
                    {
                        this.m_textBoxLength = this.CreateTextBox(ParamType.Length, 16, 24, Properties.CoreResources.String_GeometryDrawingParam_Length);
                        this.m_textBoxLength.Text = "0";
                        this.m_textBoxLength.StartToShow();
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.Angle)
                    {
                        this.m_textBoxAngle = this.CreateTextBox(ParamType.Angle, 16, 24, Properties.CoreResources.String_GeometryDrawingParam_Angle);
                        this.m_textBoxAngle.Text = "0";
                        this.m_textBoxAngle.StartToShow();
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.WidthHeight)
                    {
                        // Width and height reuse the length and height fields, and both boxes use
                        // ParamType.Length.
                        this.m_textBoxLength = this.CreateTextBox(ParamType.Length, 16, 24, Properties.CoreResources.String_Label_Width);
                        this.m_textBoxHeight = this.CreateTextBox(ParamType.Length, this.m_textBoxLength.OffsetX, this.m_textBoxLength.OffsetY + this.m_textBoxLength.Height + 1, Properties.CoreResources.String_GeometryDrawingParam_Height);
                        this.m_textBoxLength.Text = "0";
                        this.m_textBoxHeight.Text = "0";
                        this.m_textBoxHeight.StartToShow();
                        this.m_textBoxLength.StartToShow();
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.Offset)
                    {
                        // Offset reuses the same two fields, with the OffsetX and OffsetY types
                        // and captions.
                        this.m_textBoxLength = this.CreateTextBox(ParamType.OffsetX, 16, 24, Properties.CoreResources.String_GeometryDrawingParam_OffsetX);
                        this.m_textBoxHeight = this.CreateTextBox(ParamType.OffsetY, this.m_textBoxLength.OffsetX, this.m_textBoxLength.OffsetY + this.m_textBoxLength.Height + 1, Properties.CoreResources.String_GeometryDrawingParam_OffsetY);
                        this.m_textBoxLength.Text = "0";
                        this.m_textBoxHeight.Text = "0";
                        this.m_textBoxHeight.StartToShow();
                        this.m_textBoxLength.StartToShow();
                    }
                    else if (inputMethod.ParameterType != DrawingParameterType.None)
                    {
                        this.m_isEnable = false;
                    }
                }
                else
                {
                    // Same layout kept, so only the previous tracking tag is removed; the next
                    // SetControlValue draws new assistant lines.
                    this.m_assistantLineKit.RemoveDrawingTrackingTag();
                }
                // Stores what Clone returns. The next call compares against this value, and every
                // other method reads it.
                this.m_inputMethod = inputMethod.Clone();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Takes the field by reference, so the null assignment clears the manager's own field and
        /// the null checks elsewhere treat the box as gone.
        /// </summary>
        private static void CloseTextBox(ref GeometryParamTextBox textBox)
        {
            if (textBox != null)
            {
                textBox.Close();
                textBox.Dispose();
                textBox = null;
            }
        }

        /// <summary>
        /// Removes the tracking tag, then closes, disposes and nulls all six box fields; null
        /// fields are skipped by CloseTextBox. Exceptions are logged to the application output.
        /// </summary>
        internal void DisposeTextBoxs()
        {
            try
            {
                this.m_assistantLineKit.RemoveDrawingTrackingTag();
                CloseTextBox(ref this.m_textBoxX);
                CloseTextBox(ref this.m_textBoxY);
                CloseTextBox(ref this.m_textBoxZ);
                CloseTextBox(ref this.m_textBoxLength);
                CloseTextBox(ref this.m_textBoxHeight);
                CloseTextBox(ref this.m_textBoxAngle);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the cursor's world position into the X, Y and Z boxes, but only into boxes that
        /// are not locked, so typed values survive. Called from EnableKeyboardInput once the point
        /// boxes exist.
        /// </summary>
        private void SetXYText()
        {
            try
            {
                // On a map, the screen cursor is converted to client pixels and then to map
                // coordinates. The Z box, when present, is simply set to "0".
                if (this.m_containControl is MapControl)
                {
                    MapControl mapControl = this.m_containControl as MapControl;
                    Point clientPoint = mapControl.PointToClient(Cursor.Position);
                    Point2D mapPoint = mapControl.Map.PixelToMap(clientPoint);
                    if (!this.m_textBoxX.Locked)
                    {
                        this.m_textBoxX.Text = mapPoint.X.ToString();
                    }
                    if (!this.m_textBoxY.Locked)
                    {
                        this.m_textBoxY.Text = mapPoint.Y.ToString();
                    }
                    if (this.m_textBoxZ != null && !this.m_textBoxZ.Locked)
                    {
                        this.m_textBoxZ.Text = "0";
                    }
                }
                else if (this.m_containControl is SceneControl)
                {
                    SceneControl sceneControl = this.m_containControl as SceneControl;
                    Point clientPoint = sceneControl.PointToClient(Cursor.Position);
                    // Skipped unless the cursor is strictly right of and below the client origin.
                    // A cursor at x 0 or to the left of or above the scene leaves the boxes
                    // unchanged.
                    if (clientPoint.X > 0 && clientPoint.Y > 0)
                    {
                        // 2D input ignores terrain, so the point lies on the globe surface; 3D
                        // input picks against terrain and models, so Z is the height that was hit.
                        PixelToGlobeMode mode = this.m_inputMethod.ParameterDimension == DrawingParameterDimension.Dimension2D ? PixelToGlobeMode.IgnoreTerrain : PixelToGlobeMode.TerrainAndModel;
                        Point3D globePoint = sceneControl.Scene.PixelToGlobe(clientPoint, mode);
                        if (!this.m_textBoxX.Locked)
                        {
                            this.m_textBoxX.Text = globePoint.X.ToString();
                        }
                        if (!this.m_textBoxY.Locked)
                        {
                            this.m_textBoxY.Text = globePoint.Y.ToString();
                        }
                        if (this.m_textBoxZ != null && !this.m_textBoxZ.Locked)
                        {
                            this.m_textBoxZ.Text = globePoint.Z.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Places one box at the cursor plus its offset, flipping it when it would leave the
        /// control. For example, with a box 120 pixels wide, cursor X 900 and right edge 1000: x is
        /// 916, 916 + 120 exceeds 1000, so x becomes 916 − 16 − 120 − 18 = 762, left of the cursor.
        /// </summary>
        private void MoveTextBoxToCursor(GeometryParamTextBox textBox, Point cursorPosition, Point bottomRight)
        {
            int x = cursorPosition.X + textBox.OffsetX;
            int y = cursorPosition.Y + textBox.OffsetY;
            if (x + textBox.Width > bottomRight.X)
            {
                x = x - textBox.OffsetX - textBox.Width - MOUSE_ICON_WIDTH;
            }
            // The vertical test uses the whole stack height rather than this box's own offset, so
            // all stacked boxes move up by the same amount and keep their order. With cursor Y
            // 960, a bottom edge of 1000 and a height of 65, Y's box rises by 65 + 18.
            if (cursorPosition.Y + m_totalTextboxsHeight > bottomRight.Y)
            {
                y = y - m_totalTextboxsHeight - MOUSE_ICON_WIDTH;
            }
            textBox.Location = new Point(x, y);
        }

        /// <summary>
        /// Only point input follows the cursor; the other types are placed beside their assistant
        /// lines by SetControlValue. Any exception here is discarded without logging.
        /// </summary>
        private void MoveToCursor()
        {
            try
            {
                if (this.m_inputMethod.ParameterType == DrawingParameterType.Point)
                {
                    Point cursorPosition = Cursor.Position;
                    // The control's bottom-right corner in screen coordinates, which is the same
                    // space as Cursor.Position, so the two can be compared directly.
                    Point bottomRight = this.m_containControl.PointToScreen(new Point(this.m_containControl.Width, this.m_containControl.Height));
                    this.MoveTextBoxToCursor(this.m_textBoxX, cursorPosition, bottomRight);
                    this.MoveTextBoxToCursor(this.m_textBoxY, cursorPosition, bottomRight);
                    if (this.m_textBoxZ != null)
                    {
                        this.MoveTextBoxToCursor(this.m_textBoxZ, cursorPosition, bottomRight);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called with each mouse-driven parameter. Each branch copies live values into unlocked
        /// boxes and, for locked boxes whose text parses, writes the typed value into parameters.
        /// When a lock applies, parameters is rebuilt from the box texts by GetInputParam before
        /// the boxes and assistant lines are placed. Point input is tested before panning, so the
        /// panning branch only affects the other types.
        /// </summary>
        internal void SetControlValue(GeometryDrawingParameter parameters)
        {
            try
            {
                // needInverse is true only for 2D input in a globe scene whose active layer's
                // dataset has a projected coordinate system. The boxes then show geographic values
                // while parameters stays in projected ones.
                bool needInverse = false;
                PrjCoordSys prjCoordSys = null;
                if (this.m_containControl is SceneControl && this.m_inputMethod.ParameterDimension == DrawingParameterDimension.Dimension2D)
                {
                    Layer3D layer = (this.m_containControl as SceneControl).ActiveEditableLayer;
                    if (layer != null)
                    {
                        prjCoordSys = (layer as Layer3DDataset).Dataset.PrjCoordSys;
                        if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.NonEarth && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && (this.m_containControl as SceneControl).Scene.Type == SceneType.Globe)
                        {
                            needInverse = true;
                        }
                    }
                }
                // Stored before any GetInputParam call below, which reads it for direction,
                // distance and sign.
                this.m_currentPoint2D = parameters.Point2D;
                double value = 0.0;
                if (this.m_inputMethod.ParameterType == DrawingParameterType.Point && this.m_textBoxX != null && this.m_textBoxY != null)
                {
                    // An unlocked X shows the live value; a locked X whose text parses overrides
                    // it. Locked text that does not parse leaves the live value in place.
                    if (!this.m_textBoxX.Locked)
                    {
                        if (needInverse)
                        {
                            Point2Ds points = new Point2Ds();
                            points.Add(new Point2D(parameters.X, parameters.Y));
                            CoordSysTranslator.Inverse(points, prjCoordSys);
                            this.m_textBoxX.Text = points[0].X.ToString();
                        }
                        else
                        {
                            this.m_textBoxX.Text = parameters.X.ToString();
                        }
                    }
                    else if (double.TryParse(this.m_textBoxX.Text, out value))
                    {
                        // Only the longitude is replaced: the live point is inverted, the typed X
                        // is paired with its latitude, and that point is projected forward again,
                        // which can change both projected X and Y.
                        if (needInverse)
                        {
                            Point2Ds points = new Point2Ds();
                            points.Add(new Point2D(parameters.X, parameters.Y));
                            CoordSysTranslator.Inverse(points, prjCoordSys);
                            Point2Ds typedPoints = new Point2Ds();
                            typedPoints.Add(new Point2D(value, points[0].Y));
                            CoordSysTranslator.Forward(typedPoints, prjCoordSys);
                            parameters.X = typedPoints[0].X;
                            parameters.Y = typedPoints[0].Y;
                        }
                        else
                        {
                            parameters.X = value;
                        }
                    }
                    if (!this.m_textBoxY.Locked)
                    {
                        if (needInverse)
                        {
                            Point2Ds points = new Point2Ds();
                            // Uses parameters.X, which a locked X box has already replaced with
                            // the projected form of its typed value.
                            points.Add(new Point2D(parameters.X, parameters.Y));
                            CoordSysTranslator.Inverse(points, prjCoordSys);
                            this.m_textBoxY.Text = points[0].Y.ToString();
                        }
                        else
                        {
                            this.m_textBoxY.Text = parameters.Y.ToString();
                        }
                    }
                    else if (double.TryParse(this.m_textBoxY.Text, out value))
                    {
                        parameters.Y = value;
                    }
                    // Z is never converted; it is only mirrored into the box or overridden from
                    // it.
                    if (this.m_textBoxZ != null)
                    {
                        if (!this.m_textBoxZ.Locked)
                        {
                            this.m_textBoxZ.Text = parameters.Z.ToString();
                        }
                        else if (double.TryParse(this.m_textBoxZ.Text, out value))
                        {
                            parameters.Z = value;
                        }
                    }
                    // A lock on any box rebuilds the whole point from the box texts, including the
                    // forward projection in the globe case. The replacement is held in the local
                    // parameters variable.
                    if (this.HasLockedTextBox())
                    {
                        parameters = this.GetInputParam();
                    }
                    this.MoveToCursor();
                }
                else if (this.IsPaning())
                {
                    bool closed = false;
                    if (this.m_textBoxLength != null && this.m_textBoxLength.Visible)
                    {
                        this.m_textBoxLength.Close();
                        closed = true;
                    }
                    if (this.m_textBoxHeight != null && this.m_textBoxHeight.Visible)
                    {
                        this.m_textBoxHeight.Close();
                        closed = true;
                    }
                    if (this.m_textBoxAngle != null && this.m_textBoxAngle.Visible)
                    {
                        this.m_textBoxAngle.Close();
                        closed = true;
                    }
                    if (closed && this.m_containControl != null)
                    {
                        this.m_containControl.Invalidate();
                    }
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.LengthAngle && this.m_textBoxLength != null && this.m_textBoxAngle != null)
                {
                    // Mirrors or overrides length and angle in the same way as the point boxes,
                    // then places both boxes along the base-to-current line.
                    if (!this.m_textBoxLength.Locked)
                    {
                        this.m_textBoxLength.Text = parameters.Length.ToString();
                    }
                    else if (double.TryParse(this.m_textBoxLength.Text, out value))
                    {
                        parameters.Length = value;
                    }
                    if (!this.m_textBoxAngle.Locked)
                    {
                        this.m_textBoxAngle.Text = parameters.Angle.ToString();
                    }
                    else if (double.TryParse(this.m_textBoxAngle.Text, out value))
                    {
                        parameters.Angle = value;
                    }
                    if (this.HasLockedTextBox())
                    {
                        parameters = this.GetInputParam();
                    }
                    // Assistant geometry uses real locations, which are geographic on a projected
                    // globe and unchanged otherwise. realLength is the base-to-current distance
                    // after that conversion, or the parameter length when no conversion applies.
                    Point2D basePoint = this.GetRealLocation(this.m_inputMethod.BasePoint2D);
                    Point2D currentPoint = this.GetRealLocation(parameters.Point2D);
                    double realLength = this.GetRealLength(parameters.Length, this.m_inputMethod.BasePoint2D, parameters.Point2D);
                    this.m_textBoxLength.Location = this.m_assistantLineKit.GetTextBoxLengthLocation(basePoint, currentPoint, parameters.Angle, 23.0);
                    this.m_textBoxAngle.Location = this.m_assistantLineKit.GetTextBoxAngleLocation(basePoint, realLength, 0.0, parameters.Angle);
                    this.m_assistantLineKit.DrawAngleAssisLine(basePoint, realLength, 0.0, parameters.Angle);
                    this.m_assistantLineKit.DrawLengthAssisLine(basePoint, currentPoint, parameters.Angle, 23.0, false);
                    // StartToShow runs only for hidden boxes, so a box closed during panning
                    // returns on the first update after the pan.
                    if (!this.m_textBoxLength.Visible)
                    {
                        this.m_textBoxLength.StartToShow();
                    }
                    if (!this.m_textBoxAngle.Visible)
                    {
                        this.m_textBoxAngle.StartToShow();
                    }
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.Length && this.m_textBoxLength != null)
                {
                    // Unlike the two-box branches, the rebuild through GetInputParam happens here
                    // only when the length box itself is locked and its text parses.
                    if (!this.m_textBoxLength.Locked)
                    {
                        this.m_textBoxLength.Text = parameters.Length.ToString();
                    }
                    else if (double.TryParse(this.m_textBoxLength.Text, out value))
                    {
                        parameters.Length = value;
                        parameters = this.GetInputParam();
                    }
                    Point2D basePoint = this.GetRealLocation(this.m_inputMethod.BasePoint2D);
                    Point2D currentPoint = this.GetRealLocation(parameters.Point2D);
                    this.m_textBoxLength.Location = this.m_assistantLineKit.GetTextBoxLengthLocation(basePoint, currentPoint, parameters.Angle, 0.0);
                    this.m_assistantLineKit.DrawLengthAssisLine(basePoint, currentPoint, parameters.Angle, 0.0, false);
                    if (!this.m_textBoxLength.Visible)
                    {
                        this.m_textBoxLength.StartToShow();
                    }
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.Angle && this.m_textBoxAngle != null)
                {
                    // A base angle outside 0 to 360 counts as no base angle and is drawn from 0.
                    double baseAngle = this.m_inputMethod.BaseAngle;
                    if (baseAngle > 360.0 || baseAngle < 0.0)
                    {
                        baseAngle = 0.0;
                    }
                    if (!this.m_textBoxAngle.Locked)
                    {
                        this.m_textBoxAngle.Text = parameters.Angle.ToString();
                    }
                    else if (double.TryParse(this.m_textBoxAngle.Text, out value))
                    {
                        parameters.Angle = value;
                        parameters = this.GetInputParam();
                    }
                    Point2D basePoint = this.GetRealLocation(this.m_inputMethod.BasePoint2D);
                    Point2D currentPoint = this.GetRealLocation(parameters.Point2D);
                    double realLength = this.GetRealLength(parameters.Length, this.m_inputMethod.BasePoint2D, parameters.Point2D);
                    this.m_textBoxAngle.Location = this.m_assistantLineKit.GetTextBoxAngleLocation(basePoint, realLength, baseAngle, parameters.Angle);
                    this.m_assistantLineKit.DrawAngleAssisLine(basePoint, realLength, baseAngle, parameters.Angle);
                    this.m_assistantLineKit.DrawLengthAssisLine(basePoint, currentPoint, parameters.Angle, 0.0, false);
                    if (!this.m_textBoxAngle.Visible)
                    {
                        this.m_textBoxAngle.StartToShow();
                    }
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.WidthHeight && this.m_textBoxLength != null && this.m_textBoxHeight != null)
                {
                    // The length box carries the width and the height box carries the height; a
                    // rebuild follows if either is locked.
                    if (!this.m_textBoxLength.Locked)
                    {
                        this.m_textBoxLength.Text = parameters.Width.ToString();
                    }
                    else if (double.TryParse(this.m_textBoxLength.Text, out value))
                    {
                        parameters.Width = value;
                    }
                    if (!this.m_textBoxHeight.Locked)
                    {
                        this.m_textBoxHeight.Text = parameters.Height.ToString();
                    }
                    else if (double.TryParse(this.m_textBoxHeight.Text, out value))
                    {
                        parameters.Height = value;
                    }
                    if (this.HasLockedTextBox())
                    {
                        parameters = this.GetInputParam();
                    }
                    // WidthHeight and Offset share the same two-leg drawing.
                    this.DrawRectangleAssisLines(parameters);
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.Offset && this.m_textBoxLength != null && this.m_textBoxHeight != null)
                {
                    if (!this.m_textBoxLength.Locked)
                    {
                        this.m_textBoxLength.Text = parameters.OffsetX.ToString();
                    }
                    else if (double.TryParse(this.m_textBoxLength.Text, out value))
                    {
                        parameters.OffsetX = value;
                    }
                    if (!this.m_textBoxHeight.Locked)
                    {
                        this.m_textBoxHeight.Text = parameters.OffsetY.ToString();
                    }
                    else if (double.TryParse(this.m_textBoxHeight.Text, out value))
                    {
                        parameters.OffsetY = value;
                    }
                    if (this.HasLockedTextBox())
                    {
                        parameters = this.GetInputParam();
                    }
                    this.DrawRectangleAssisLines(parameters);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws two legs from the base point: a horizontal one ending at the current X and a
        /// vertical one ending at the current Y. Each leg gets its own box and its own tag name,
        /// and both are in real coordinates.
        /// </summary>
        private void DrawRectangleAssisLines(GeometryDrawingParameter parameters)
        {
            Point2D basePoint = this.GetRealLocation(this.m_inputMethod.BasePoint2D);
            Point2D currentPoint = this.GetRealLocation(parameters.Point2D);
            this.GetRealLength(parameters.Length, this.m_inputMethod.BasePoint2D, parameters.Point2D);
            Point2D horizontalEnd = new Point2D(currentPoint.X, basePoint.Y);
            Point2D verticalEnd = new Point2D(basePoint.X, currentPoint.Y);
            double horizontalOffset = 23.0;
            // The label side is chosen from the raw points. With base (0, 0) and current (5, 8), Y
            // is greater, so the horizontal offset becomes −23; X is not smaller, so the vertical
            // offset stays 23.
            if (parameters.Point2D.Y > this.m_inputMethod.BasePoint2D.Y)
            {
                horizontalOffset = -23.0;
            }
            double verticalOffset = 23.0;
            if (parameters.Point2D.X < this.m_inputMethod.BasePoint2D.X)
            {
                verticalOffset = -23.0;
            }
            this.m_textBoxLength.Location = this.m_assistantLineKit.GetTextBoxLengthLocation(basePoint, horizontalEnd, 0.0, horizontalOffset);
            this.m_textBoxHeight.Location = this.m_assistantLineKit.GetTextBoxLengthLocation(basePoint, verticalEnd, 90.0, verticalOffset);
            this.m_assistantLineKit.DrawLengthAssisLine(basePoint, horizontalEnd, 0.0, horizontalOffset, "LengthAssisLineX");
            this.m_assistantLineKit.DrawLengthAssisLine(basePoint, verticalEnd, 90.0, verticalOffset, "LengthAssisLineY");
            if (!this.m_textBoxLength.Visible)
            {
                this.m_textBoxLength.StartToShow();
            }
            if (!this.m_textBoxHeight.Visible)
            {
                this.m_textBoxHeight.StartToShow();
            }
        }

        /// <summary>
        /// Returns the active layer's projection only when the scene is a globe and that projection
        /// is neither non-earth nor longitude/latitude. In every other case, including a map host,
        /// it returns null, which tells callers to skip conversion.
        /// </summary>
        private PrjCoordSys GetProjectedSceneCoordSys()
        {
            if (this.m_containControl is SceneControl && (this.m_containControl as SceneControl).Scene.Type == SceneType.Globe)
            {
                Layer3D layer = (this.m_containControl as SceneControl).ActiveEditableLayer;
                if (layer != null)
                {
                    PrjCoordSys prjCoordSys = (layer as Layer3DDataset).Dataset.PrjCoordSys;
                    if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.NonEarth && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        return prjCoordSys;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Converts a projected point to geographic coordinates for drawing on a globe. Otherwise,
        /// and also when the conversion throws, the source point is returned unchanged.
        /// </summary>
        internal Point2D GetRealLocation(Point2D srcPoint)
        {
            Point2D result = srcPoint;
            try
            {
                PrjCoordSys prjCoordSys = this.GetProjectedSceneCoordSys();
                if (prjCoordSys != null)
                {
                    Point2Ds points = new Point2Ds();
                    points.Add(srcPoint);
                    CoordSysTranslator.Inverse(points, prjCoordSys);
                    result = points[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// On a projected globe, srtLength is ignored and the result is the length of a line
        /// between the two inverted end points, measured in geographic units. Otherwise srtLength
        /// is returned as given.
        /// </summary>
        internal double GetRealLength(double srtLength, Point2D startPoint, Point2D endPoint)
        {
            double result = srtLength;
            try
            {
                PrjCoordSys prjCoordSys = this.GetProjectedSceneCoordSys();
                if (prjCoordSys != null)
                {
                    Point2Ds points = new Point2Ds(new Point2D[] { startPoint, endPoint });
                    CoordSysTranslator.Inverse(points, prjCoordSys);
                    GeoLine line = new GeoLine(points);
                    result = line.Length;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Only a MapControl can report panning, with either of its two pan actions; for a scene
        /// this always returns false.
        /// </summary>
        private bool IsPaning()
        {
            bool isPaning = false;
            MapControl mapControl = this.m_containControl as MapControl;
            if (mapControl != null)
            {
                if (mapControl.Action == SuperMap.UI.Action.Pan || mapControl.Action == SuperMap.UI.Action.Pan2)
                {
                    isPaning = true;
                }
            }
            return isPaning;
        }

        /// <summary>
        /// The event is marked handled up front and the mark is cleared at the end, so only Tab,
        /// Shift+Tab and Return are consumed. KeyData must match exactly, so Ctrl+Tab, for example,
        /// passes through.
        /// </summary>
        private void textBox_CommandKeyPressed(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            if (e.KeyData == Keys.Tab)
            {
                this.SetTextBoxFocus(false);
                return;
            }
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                this.SetTextBoxFocus(true);
                return;
            }
            if (e.KeyData == Keys.Return)
            {
                this.SendInputedEvent();
                return;
            }
            e.Handled = false;
        }

        /// <summary>
        /// The focus, non-empty and parse checks mean text written into an unfocused box by
        /// SetControlValue or SetXYText does not raise ParameterChanged, and neither does a partial
        /// entry such as "-".
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value = 0.0;
                TextBox textBox = sender as TextBox;
                if (textBox.Focused && textBox.Text != string.Empty && double.TryParse(textBox.Text, out value) && this.ParameterChanged != null)
                {
                    this.ParameterChanged(null, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds a parameter purely from the box texts and the stored input method. If a required
        /// box does not parse, or a relative type has an empty base point, the newly constructed
        /// parameter is returned as it is.
        /// </summary>
        internal GeometryDrawingParameter GetInputParam()
        {
            GeometryDrawingParameter result = new GeometryDrawingParameter();
            if (this.m_inputMethod.ParameterType == DrawingParameterType.Point && this.m_textBoxX != null && this.m_textBoxY != null)
            {
                double x = 0.0;
                double y = 0.0;
                double z = 0.0;
                if (double.TryParse(this.m_textBoxX.Text, out x) && double.TryParse(this.m_textBoxY.Text, out y))
                {
                    result.X = x;
                    result.Y = y;
                    result.Point2D = new Point2D(x, y);
                    // For 2D input on a projected globe the typed values are geographic, so they
                    // are projected forward before being stored in X, Y and Point2D.
                    if (this.m_containControl is SceneControl && this.m_inputMethod.ParameterDimension == DrawingParameterDimension.Dimension2D)
                    {
                        Layer3D layer = (this.m_containControl as SceneControl).ActiveEditableLayer;
                        if (layer != null)
                        {
                            PrjCoordSys prjCoordSys = (layer as Layer3DDataset).Dataset.PrjCoordSys;
                            if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.NonEarth && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && (this.m_containControl as SceneControl).Scene.Type == SceneType.Globe)
                            {
                                Point2Ds points = new Point2Ds();
                                points.Add(new Point2D(result.X, result.Y));
                                CoordSysTranslator.Forward(points, prjCoordSys);
                                result.X = points[0].X;
                                result.Y = points[0].Y;
                                result.Point2D = new Point2D(points[0].X, points[0].Y);
                            }
                        }
                    }
                    // Point3D keeps the typed x and y, not the projected ones, and is set only
                    // when a Z box exists and its text parses.
                    if (this.m_textBoxZ != null && double.TryParse(this.m_textBoxZ.Text, out z))
                    {
                        result.Point3D = new Point3D(x, y, z);
                    }
                }
            }
            else if (this.m_inputMethod.ParameterType == DrawingParameterType.LengthAngle && this.m_inputMethod.BasePoint2D != Point2D.Empty)
            {
                double length = 0.0;
                double angle = 0.0;
                if (double.TryParse(this.m_textBoxLength.Text, out length) && double.TryParse(this.m_textBoxAngle.Text, out angle))
                {
                    result.Length = length;
                    result.Angle = angle;
                    // Places the point length units from the base point along angle. Point3D
                    // copies it with result.Z, which is left as the new parameter was constructed.
                    result.Point2D = DrawingToolkit.GetPoint2D(this.m_inputMethod.BasePoint2D, length, angle);
                    result.Point3D = new Point3D(result.Point2D.X, result.Point2D.Y, result.Z);
                }
            }
            else if (this.m_inputMethod.ParameterType == DrawingParameterType.Length && this.m_inputMethod.BasePoint2D != Point2D.Empty && this.m_textBoxLength != null)
            {
                double length = 0.0;
                double angle = 0.0;
                if (double.TryParse(this.m_textBoxLength.Text, out length))
                {
                    // A base angle outside 0 to 360 means no fixed direction, so the direction is
                    // taken from the base point to the last cursor point; otherwise the base angle
                    // fixes it.
                    if (this.m_inputMethod.BaseAngle > 360.0 || this.m_inputMethod.BaseAngle < 0.0)
                    {
                        angle = DrawingToolkit.GetAngle(this.m_inputMethod.BasePoint2D, this.m_currentPoint2D);
                    }
                    else
                    {
                        angle = this.m_inputMethod.BaseAngle;
                    }
                    result.Length = length;
                    result.Angle = angle;
                    result.Point2D = DrawingToolkit.GetPoint2D(this.m_inputMethod.BasePoint2D, length, angle);
                    result.Point3D = new Point3D(result.Point2D.X, result.Point2D.Y, result.Z);
                }
            }
            else if (this.m_inputMethod.ParameterType == DrawingParameterType.Angle && this.m_inputMethod.BasePoint2D != Point2D.Empty)
            {
                double length = 0.0;
                double angle = 0.0;
                if (double.TryParse(this.m_textBoxAngle.Text, out angle))
                {
                    // The distance comes from the last cursor point and the typed angle is
                    // measured from the base angle. For example, a base angle of 30 and a typed
                    // 350 give 380, which wraps once to 20. Result.Angle keeps the typed 350.
                    length = DrawingToolkit.GetLength(this.m_inputMethod.BasePoint2D, this.m_currentPoint2D);
                    result.Length = length;
                    result.Angle = angle;
                    if (this.m_inputMethod.BaseAngle > 0.0)
                    {
                        angle += this.m_inputMethod.BaseAngle;
                        if (angle > 360.0)
                        {
                            angle -= 360.0;
                        }
                    }
                    result.Point2D = DrawingToolkit.GetPoint2D(this.m_inputMethod.BasePoint2D, length, angle);
                    result.Point3D = new Point3D(result.Point2D.X, result.Point2D.Y, result.Z);
                }
            }
            else if (this.m_inputMethod.ParameterType == DrawingParameterType.WidthHeight && this.m_inputMethod.BasePoint2D != Point2D.Empty)
            {
                double x = 0.0;
                double y = 0.0;
                double baseX = this.m_inputMethod.BasePoint2D.X;
                double baseY = this.m_inputMethod.BasePoint2D.Y;
                double width = 0.0;
                double height = 0.0;
                if (double.TryParse(this.m_textBoxLength.Text, out width) && double.TryParse(this.m_textBoxHeight.Text, out height))
                {
                    // The signs follow the cursor's side of the base point. With base (10, 10),
                    // cursor (5, 20), width 4 and height 3, x is 10 − 4 = 6 and y is 10 + 3 = 13.
                    if (this.m_currentPoint2D.X > baseX)
                    {
                        x = baseX + width;
                    }
                    else
                    {
                        x = baseX - width;
                    }
                    if (this.m_currentPoint2D.Y > baseY)
                    {
                        y = baseY + height;
                    }
                    else
                    {
                        y = baseY - height;
                    }
                    result.Width = width;
                    result.Height = height;
                    result.Point2D = new Point2D(x, y);
                    result.Point3D = new Point3D(result.Point2D.X, result.Point2D.Y, result.Z);
                }
            }
            else if (this.m_inputMethod.ParameterType == DrawingParameterType.Offset && this.m_inputMethod.BasePoint2D != Point2D.Empty)
            {
                double x = 0.0;
                double y = 0.0;
                double baseX = this.m_inputMethod.BasePoint2D.X;
                double baseY = this.m_inputMethod.BasePoint2D.Y;
                double offsetX = 0.0;
                double offsetY = 0.0;
                if (double.TryParse(this.m_textBoxLength.Text, out offsetX) && double.TryParse(this.m_textBoxHeight.Text, out offsetY))
                {
                    // Offsets are added with their own signs and no cursor test. With base (10,
                    // 10), X offset 2 and Y offset −3, the point is (12, 7); the offsets are
                    // stored in Width and Height.
                    x = baseX + offsetX;
                    y = baseY + offsetY;
                    result.Width = offsetX;
                    result.Height = offsetY;
                    result.Point2D = new Point2D(x, y);
                    result.Point3D = new Point3D(result.Point2D.X, result.Point2D.Y, result.Z);
                }
            }
            return result;
        }

        /// <summary>
        /// Exceptions from raising Inputed are written to the application output instead of
        /// propagating into the key handling.
        /// </summary>
        private void SendInputedEvent()
        {
            try
            {
                this.Inputed(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Moves focus among the current type's boxes; isBack only changes the order for 3D point
        /// input. Exceptions are logged.
        /// </summary>
        internal void SetTextBoxFocus(bool isBack)
        {
            try
            {
                if (this.m_inputMethod.ParameterType == DrawingParameterType.Point)
                {
                    // 2D point input toggles between X and Y in either direction.
                    if (this.m_inputMethod.ParameterDimension == DrawingParameterDimension.Dimension2D)
                    {
                        if (this.m_textBoxX.TextBox.Focused)
                        {
                            this.m_textBoxY.TextBox.Focus();
                        }
                        else
                        {
                            this.m_textBoxX.TextBox.Focus();
                        }
                    }
                    else if (this.m_inputMethod.ParameterDimension == DrawingParameterDimension.Dimension3D)
                    {
                        // 3D input cycles X, Y, Z going forward and Z, Y, X going back. When
                        // neither X nor Y has focus, which covers Z or no box, forward goes to X
                        // and back goes to Y.
                        if (this.m_textBoxX.TextBox.Focused)
                        {
                            if (isBack)
                            {
                                this.m_textBoxZ.TextBox.Focus();
                            }
                            else
                            {
                                this.m_textBoxY.TextBox.Focus();
                            }
                        }
                        else if (this.m_textBoxY.TextBox.Focused)
                        {
                            if (isBack)
                            {
                                this.m_textBoxX.TextBox.Focus();
                            }
                            else
                            {
                                this.m_textBoxZ.TextBox.Focus();
                            }
                        }
                        else if (isBack)
                        {
                            this.m_textBoxY.TextBox.Focus();
                        }
                        else
                        {
                            this.m_textBoxX.TextBox.Focus();
                        }
                    }
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.LengthAngle)
                {
                    if (this.m_textBoxLength.TextBox.Focused)
                    {
                        this.m_textBoxAngle.TextBox.Focus();
                    }
                    else
                    {
                        this.m_textBoxLength.TextBox.Focus();
                    }
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.Length)
                {
                    // With a single box, focus just moves into it if it is not there already.
                    if (!this.m_textBoxLength.TextBox.Focused)
                    {
                        this.m_textBoxLength.TextBox.Focus();
                    }
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.Angle)
                {
                    if (!this.m_textBoxAngle.TextBox.Focused)
                    {
                        this.m_textBoxAngle.TextBox.Focus();
                    }
                }
                else if (this.m_inputMethod.ParameterType == DrawingParameterType.WidthHeight || this.m_inputMethod.ParameterType == DrawingParameterType.Offset)
                {
                    // Both two-box types toggle between their boxes regardless of direction.
                    if (this.m_textBoxLength.TextBox.Focused)
                    {
                        this.m_textBoxHeight.TextBox.Focus();
                    }
                    else
                    {
                        this.m_textBoxLength.TextBox.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the lock on every existing box. EnableKeyboardInput calls it first, so kept boxes
        /// stop overriding live values.
        /// </summary>
        internal void UnlockTextBoxs()
        {
            try
            {
                if (this.m_textBoxX != null)
                {
                    this.m_textBoxX.Locked = false;
                }
                if (this.m_textBoxY != null)
                {
                    this.m_textBoxY.Locked = false;
                }
                if (this.m_textBoxZ != null)
                {
                    this.m_textBoxZ.Locked = false;
                }
                if (this.m_textBoxLength != null)
                {
                    this.m_textBoxLength.Locked = false;
                }
                if (this.m_textBoxHeight != null)
                {
                    this.m_textBoxHeight.Locked = false;
                }
                if (this.m_textBoxAngle != null)
                {
                    this.m_textBoxAngle.Locked = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// True if any existing box is locked. SetControlValue uses it to decide whether to rebuild
        /// parameters from all box texts.
        /// </summary>
        internal bool HasLockedTextBox()
        {
            bool hasLocked = false;
            if ((this.m_textBoxX != null && this.m_textBoxX.Locked)
                || (this.m_textBoxY != null && this.m_textBoxY.Locked)
                || (this.m_textBoxZ != null && this.m_textBoxZ.Locked)
                || (this.m_textBoxLength != null && this.m_textBoxLength.Locked)
                || (this.m_textBoxHeight != null && this.m_textBoxHeight.Locked)
                || (this.m_textBoxAngle != null && this.m_textBoxAngle.Locked))
            {
                hasLocked = true;
            }
            return hasLocked;
        }
    }
}
