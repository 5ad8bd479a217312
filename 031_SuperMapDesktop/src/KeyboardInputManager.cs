/*
 * Manages floating text boxes that let the user type exact values while drawing geometry on a
 * MapControl or SceneControl. EnableKeyboardInput builds boxes for the requested parameter type:
 * point coordinates, length and angle, radius, angle, rectangle size or rectangle offset.
 * DisableKeyboardInput removes them. While drawing, the caller passes mouse-driven values to
 * SetControlValue, which copies them into unlocked boxes, keeps the values of locked boxes,
 * positions the boxes and draws assistant lines. GetInputParam works in the other direction and
 * builds a parameter object from the box texts. Typing a number into a focused box raises
 * ParameterChanged, Tab and Shift+Tab move focus, and Enter raises Inputed; the current input
 * method and the last mouse point are state that positioning, focus and parameter building all
 * read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Each of the six box fields is either null or a box created by EnableKeyboardInput. Null
    /// means the current parameter type does not use that box, and the show, close, unlock and
    /// lock-check helpers skip null fields.
    /// </summary>
    internal class KeyboardInputManager
    {
        /// <summary>
        /// Added to a box's width when the box is flipped to the left of the cursor, and to the
        /// stack height when the stack is flipped above the cursor, so the boxes clear the cursor
        /// image.
        /// </summary>
        private const int MOUSE_ICON_WIDTH = 18; // 当前鼠标图标的宽度
        private const int TOTAL_TEXTBOX_HEIGHT_XY = 65; // 当前文本框的总高度，用于启动文本框智能显示防出界功能，输入XY
        private const int TOTAL_TEXTBOX_HEIGHT_XYZ = 98; // 当前文本框的总高度，用于启动文本框智能显示防出界功能（XYZ）
        /// <summary>
        /// This field is static, so the value set by the latest EnableKeyboardInput call on any
        /// instance is what MoveToCursor uses. It switches to the XYZ height when a third
        /// coordinate box is created.
        /// </summary>
        private static int m_totalTextboxsHeight = TOTAL_TEXTBOX_HEIGHT_XY;
        private GeoStyle m_styleAsstistant; // 辅助线的风格，一些绘制对象的风格
        private Control m_containControl;
        /// <summary>
        /// Created in the constructor only when the container is a MapControl or SceneControl. It
        /// removes the tracking tag, computes box locations from map coordinates and draws the
        /// assistant lines.
        /// </summary>
        private DrawingToolkit m_assistantLineKit;
        /// <summary>
        /// The input method in effect. It is null until the first EnableKeyboardInput call and
        /// again after DisableKeyboardInput. Its ParameterType picks the branch in SetControlValue,
        /// GetInputParam, MoveToCursor and SetTextBoxFocus, and its BasePoint2D and BaseAngle
        /// anchor the computed points.
        /// </summary>
        private ParameterInputMethod m_inputMethod;
        private IGeometryDrawingManager m_drawingManager;
        /// <summary>
        /// The last point passed in through SetControlValue. GetInputParam uses it to choose the
        /// radius direction, the arc length and the rectangle quadrant, so those results follow the
        /// mouse only after SetControlValue has run.
        /// </summary>
        private Point2D m_currentPoint2D;
        private GeometryParamTextBox m_textBoxX;
        private GeometryParamTextBox m_textBoxY;
        private GeometryParamTextBox m_textBoxZ;
        /// <summary>
        /// In the Rectangle and FixedRectangle modes, m_textBoxLength and m_textBoxHeight hold the
        /// width and height boxes or the X and Y offset boxes. m_textBoxAngle serves both the
        /// Length and ArcAngle modes.
        /// </summary>
        private GeometryParamTextBox m_textBoxLength;
        private GeometryParamTextBox m_textBoxAngle;
        private GeometryParamTextBox m_textBoxHeight;
        /// <summary>
        /// Set by EnableKeyboardInput and cleared by DisableKeyboardInput or by a parameter type
        /// that has no box layout. Exposed through IsEnable.
        /// </summary>
        private bool m_isEnable;

        // 输入结束
        public event EventHandler<EventArgs> Inputed;

        // 参数改变
        public event EventHandler<EventArgs> ParameterChanged;

        /// <summary>
        /// A MapControl or SceneControl gets an assistant-line toolkit; any other control leaves
        /// m_assistantLineKit null. Keyboard input starts disabled, with no input method.
        /// </summary>
        public KeyboardInputManager(Control containControl, IGeometryDrawingManager drawingManager)
        {
            m_containControl = containControl;
            m_drawingManager = drawingManager;

            if (containControl is MapControl)
                m_assistantLineKit = new DrawingToolkit((MapControl) containControl, m_drawingManager);

            else if (containControl is SceneControl)
                m_assistantLineKit = new DrawingToolkit((SceneControl) containControl, m_drawingManager);

            m_styleAsstistant = new GeoStyle();
            m_styleAsstistant.LineSymbolID = 2;
            m_styleAsstistant.FillOpaqueRate = 0;
            m_isEnable = false;
            m_inputMethod = null;

            // For as long as the manager exists, the boxes are hidden when the mouse leaves the
            // container and shown again when it returns.
            m_containControl.MouseEnter += new EventHandler(m_containControl_MouseEnter);
            m_containControl.MouseLeave += new EventHandler(m_containControl_MouseLeave);
        }

        /// <summary>
        /// Only closes the boxes. The fields stay set, so MouseEnter can show the same boxes again;
        /// DisposeTextBoxs is the step that releases them.
        /// </summary>
        private void m_containControl_MouseLeave(object sender, EventArgs e)
        {
            //要把所有打开的文本框都关闭
            if (m_textBoxX != null)
                m_textBoxX.Close();

            if (m_textBoxY != null)
                m_textBoxY.Close();

            if (m_textBoxZ != null)
                m_textBoxZ.Close();

            if (m_textBoxLength != null)
                m_textBoxLength.Close();

            if (m_textBoxHeight != null)
                m_textBoxHeight.Close();

            if (m_textBoxAngle != null)
                m_textBoxAngle.Close();
        }

        /// <summary>
        /// Shows whichever boxes currently exist. After DisposeTextBoxs all fields are null, so
        /// nothing appears.
        /// </summary>
        private void m_containControl_MouseEnter(object sender, EventArgs e)
        {
            if (m_textBoxX != null)
                m_textBoxX.Show();

            if (m_textBoxY != null)
                m_textBoxY.Show();

            if (m_textBoxZ != null)
                m_textBoxZ.Show();

            if (m_textBoxLength != null)
                m_textBoxLength.Show();

            if (m_textBoxHeight != null)
                m_textBoxHeight.Show();

            if (m_textBoxAngle != null)
                m_textBoxAngle.Show();
        }

        /// <summary>
        /// True between EnableKeyboardInput and DisableKeyboardInput, unless the requested
        /// parameter type had no box layout.
        /// </summary>
        internal bool IsEnable
        {
            get { return m_isEnable; }
        }

        /// <summary>
        /// Releases all boxes and forgets the input method. Because the method is null, the next
        /// EnableKeyboardInput call always rebuilds the boxes.
        /// </summary>
        internal void DisableKeyboardInput()
        {
            DisposeTextBoxs();
            m_inputMethod = null;
            m_isEnable = false;
        }

        /// <summary>
        /// Boxes are rebuilt only when there is no previous method or when the parameter type or
        /// dimension has changed. A call with the same type and dimension keeps the existing boxes
        /// and only clears the tracking tag. In both cases the new method is stored for the next
        /// comparison, and any exception is written to the application output instead of
        /// propagating.
        /// </summary>
        internal void EnableKeyboardInput(ParameterInputMethod inputMethod)
        {
            try
            {
                m_isEnable = true;
                // Clears the locks on existing boxes even when they are about to be rebuilt, so a
                // reused layout starts with every box taking mouse-driven values again.
                UnlockTextBoxs();

                if (m_inputMethod == null || m_inputMethod.ParameterType != inputMethod.ParameterType ||
                    m_inputMethod.ParameterDimension != inputMethod.ParameterDimension)
                {
                    // On the first call there is no method yet. Assigning it here gives SetXYText
                    // a method to read further down; the clone at the end replaces it.
                    if (m_inputMethod == null)
                    {
                        m_inputMethod = inputMethod;
                    }

                    // Boxes from the previous layout are closed and released before the new ones
                    // are created, so no field keeps a box from the old mode.
                    DisposeTextBoxs();

                    // Point mode creates X and Y boxes, plus a Z box for LongLat. Their offsets
                    // are relative to the cursor and are applied later by MoveToCursor.
                    if (inputMethod.ParameterType == DrawingParameterType.Point)
                    {
                        m_totalTextboxsHeight = TOTAL_TEXTBOX_HEIGHT_XY;

                        m_textBoxX = new GeometryParamTextBox(m_containControl, ParamType.X);
                        m_textBoxX.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxX.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxX.OffsetX = 16;
                        m_textBoxX.OffsetY = 24;
                        m_textBoxX.Param = Properties.Resources.String_Coordinate_X;

                        m_textBoxY = new GeometryParamTextBox(m_containControl, ParamType.Y);
                        m_textBoxY.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxY.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxY.OffsetX = m_textBoxX.OffsetX;
                        // Each following box sits directly under the one before it. It shares the
                        // same OffsetX, and its OffsetY is the previous OffsetY plus the previous
                        // height plus 1.
                        m_textBoxY.OffsetY = m_textBoxX.OffsetY + m_textBoxX.Height + 1;
                        m_textBoxY.Param = Properties.Resources.String_Coordinate_Y;

                        // The LongLat dimension adds the third box. It also switches the shared
                        // stack height, used by MoveToCursor's bottom-edge check, to the three-box
                        // value.
                        if (inputMethod.ParameterDimension == DrawingParameterDimension.LongLat) // 经纬度
                        {
                            m_totalTextboxsHeight = TOTAL_TEXTBOX_HEIGHT_XYZ;
                            m_textBoxZ = new GeometryParamTextBox(m_containControl, ParamType.Z);
                            m_textBoxZ.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                            m_textBoxZ.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                            m_textBoxZ.OffsetX = m_textBoxY.OffsetX;
                            m_textBoxZ.OffsetY = m_textBoxY.OffsetY + m_textBoxY.Height + 1;
                            m_textBoxZ.Param = Properties.Resources.String_Coordinate_Z;
                        }

                        // Fills the unlocked boxes with the coordinates under the cursor before
                        // they are shown, so they open with the current position.
                        this.SetXYText();
                        this.m_textBoxX.StartToShow();
                        this.m_textBoxY.StartToShow();

                        if (m_textBoxZ != null)
                        {
                            this.m_textBoxZ.StartToShow();
                        }
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.Length &&
                             inputMethod.BasePoint2D != Point2D.Empty)
                    {
                        // Length mode needs a base point. If BasePoint2D equals Point2D.Empty,
                        // this branch is skipped and the last else-if turns keyboard input off,
                        // because Length is not None.
                        m_textBoxLength = new GeometryParamTextBox(m_containControl, ParamType.Length);
                        m_textBoxLength.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxLength.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxLength.OffsetX = 16;
                        m_textBoxLength.OffsetY = 24;
                        m_textBoxLength.Param = Properties.CoreResources.String_GeometryDrawingParam_Length;

                        m_textBoxAngle = new GeometryParamTextBox(m_containControl, ParamType.Angle);
                        m_textBoxAngle.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxAngle.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxAngle.OffsetX = m_textBoxLength.OffsetX;
                        m_textBoxAngle.OffsetY = m_textBoxLength.OffsetY + m_textBoxLength.Height + 1;
                        m_textBoxAngle.Param = Properties.CoreResources.String_GeometryDrawingParam_Angle;

                        // Both values start at 0. The box locations are set later by
                        // SetControlValue, which places them along the assistant lines.
                        m_textBoxAngle.Text = "0";
                        m_textBoxLength.Text = "0";

                        m_textBoxLength.StartToShow();
                        m_textBoxAngle.StartToShow();
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.ArcRadius)
                    {
                        // ArcRadius mode uses only the length box, which GetInputParam reads as
                        // the radius.
                        m_textBoxLength = new GeometryParamTextBox(m_containControl, ParamType.Length);
                        m_textBoxLength.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxLength.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxLength.OffsetX = 16;
                        m_textBoxLength.OffsetY = 24;
                        m_textBoxLength.Param = Properties.CoreResources.String_GeometryDrawingParam_Length;

                        m_textBoxLength.Text = "0";

                        m_textBoxLength.StartToShow();
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.ArcAngle)
                    {
                        // ArcAngle mode uses only the angle box. GetInputParam treats the angle
                        // typed here as relative to a positive BaseAngle.
                        m_textBoxAngle = new GeometryParamTextBox(m_containControl, ParamType.Angle);
                        m_textBoxAngle.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxAngle.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxAngle.OffsetX = 16;
                        m_textBoxAngle.OffsetY = 24;
                        m_textBoxAngle.Param = Properties.CoreResources.String_GeometryDrawingParam_Angle;

                        m_textBoxAngle.Text = "0";

                        m_textBoxAngle.StartToShow();
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.Rectangle)
                    {
                        // Rectangle mode uses m_textBoxLength for the width and m_textBoxHeight
                        // for the height. Both are plain length parameters, and GetInputParam
                        // decides on which side of the base point they are applied.
                        m_textBoxLength = new GeometryParamTextBox(m_containControl, ParamType.Length);
                        m_textBoxLength.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxLength.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxLength.OffsetX = 16;
                        m_textBoxLength.OffsetY = 24;
                        m_textBoxLength.Param = Properties.CoreResources.String_Label_Width;

                        m_textBoxHeight = new GeometryParamTextBox(m_containControl, ParamType.Length);
                        m_textBoxHeight.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxHeight.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxHeight.OffsetX = m_textBoxLength.OffsetX;
                        m_textBoxHeight.OffsetY = m_textBoxLength.OffsetY + m_textBoxLength.Height + 1;
                        m_textBoxHeight.Param = Properties.CoreResources.String_GeometryDrawingParam_Height;

                        m_textBoxLength.Text = "0";
                        m_textBoxHeight.Text = "0";

                        m_textBoxHeight.StartToShow();
                        m_textBoxLength.StartToShow();
                    }
                    else if (inputMethod.ParameterType == DrawingParameterType.FixedRectangle)
                    {
                        // FixedRectangle uses the same two fields as X and Y offset boxes.
                        // GetInputParam adds their values to the base point with the signs as
                        // typed.
                        m_textBoxLength = new GeometryParamTextBox(m_containControl, ParamType.OffsetX);
                        m_textBoxLength.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxLength.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxLength.OffsetX = 16;
                        m_textBoxLength.OffsetY = 24;
                        m_textBoxLength.Param = Properties.CoreResources.String_GeometryDrawingParam_OffsetX;

                        m_textBoxHeight = new GeometryParamTextBox(m_containControl, ParamType.OffsetY);
                        m_textBoxHeight.CommandKeyPressed += new EventHandler<KeyEventArgs>(textBox_CommandKeyPressed);
                        m_textBoxHeight.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        m_textBoxHeight.OffsetX = m_textBoxLength.OffsetX;
                        m_textBoxHeight.OffsetY = m_textBoxLength.OffsetY + m_textBoxLength.Height + 1;
                        m_textBoxHeight.Param = Properties.CoreResources.String_GeometryDrawingParam_OffsetY;

                        m_textBoxLength.Text = "0";
                        m_textBoxHeight.Text = "0";

                        m_textBoxHeight.StartToShow();
                        m_textBoxLength.StartToShow();
                    }
                    else if (inputMethod.ParameterType != DrawingParameterType.None)
                    {
                        // Any other type except None has no box layout, so keyboard input is
                        // switched off. None keeps input enabled with no boxes.
                        m_isEnable = false;
                    }
                }
                else
                {
                    // The layout is unchanged, so the boxes are kept and only the toolkit's
                    // tracking tag is removed.
                    m_assistantLineKit.RemoveDrawingTrackingTag();
                }
                // Stored for the next call's type and dimension comparison, and read by every
                // later member that uses m_inputMethod.
                m_inputMethod = inputMethod.Clone();
            }
            catch (Exception exception)
            {
                // The stack trace goes to the application output and the method returns normally,
                // leaving whatever state had been reached.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes the toolkit's tracking tag, then closes, disposes and nulls each existing box.
        /// Nulling matters because the mouse handlers, HasLockedTextBox, UnlockTextBoxs and the
        /// per-mode checks in SetControlValue all treat null as absent.
        /// </summary>
        internal void DisposeTextBoxs()
        {
            try
            {
                this.m_assistantLineKit.RemoveDrawingTrackingTag();
                if (this.m_textBoxX != null)
                {
                    this.m_textBoxX.Close();
                    this.m_textBoxX.Dispose();
                    this.m_textBoxX = null;
                }

                if (this.m_textBoxY != null)
                {
                    this.m_textBoxY.Close();
                    this.m_textBoxY.Dispose();
                    this.m_textBoxY = null;
                }

                if (this.m_textBoxZ != null)
                {
                    this.m_textBoxZ.Close();
                    this.m_textBoxZ.Dispose();
                    this.m_textBoxZ = null;
                }

                if (this.m_textBoxLength != null)
                {
                    this.m_textBoxLength.Close();
                    this.m_textBoxLength.Dispose();
                    this.m_textBoxLength = null;
                }

                if (this.m_textBoxHeight != null)
                {
                    this.m_textBoxHeight.Close();
                    this.m_textBoxHeight.Dispose();
                    this.m_textBoxHeight = null;
                }

                if (this.m_textBoxAngle != null)
                {
                    this.m_textBoxAngle.Close();
                    this.m_textBoxAngle.Dispose();
                    this.m_textBoxAngle = null;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void SetXYText()
        {
            try
            {
                // For a map, the cursor's screen position is converted to client pixels and then
                // to map coordinates. A map has no height, so an unlocked Z box is set to 0.
                if (m_containControl is MapControl)
                {
                    Point locationPoint = ((MapControl) (m_containControl)).PointToClient(Cursor.Position);
                    Point2D mapPoint2D = ((MapControl) m_containControl).Map.PixelToMap(locationPoint);

                    // Locked boxes keep their typed values; only unlocked boxes follow the cursor.
                    if (m_textBoxX.Locked == false)
                    {
                        m_textBoxX.Text = mapPoint2D.X.ToString();
                    }
                    if (m_textBoxY.Locked == false)
                    {
                        m_textBoxY.Text = mapPoint2D.Y.ToString();
                    }

                    if (m_textBoxZ != null && m_textBoxZ.Locked == false)
                    {
                        m_textBoxZ.Text = "0";
                    }
                }
                else if (m_containControl is SceneControl)
                {
                    // For a scene, the globe point is looked up only when both client coordinates
                    // of the cursor are above 0. Otherwise the boxes keep their current text.
                    Point locationPoint = ((SceneControl) m_containControl).PointToClient(Cursor.Position);
                    if (locationPoint.X > 0 && locationPoint.Y > 0)
                    {
                        // PlaneXY asks PixelToGlobe for an accurate height; every other dimension,
                        // such as LongLat, asks for a quick height.
                        PixelToGlobeMode pixelToGlobeMode = m_inputMethod.ParameterDimension ==
                                                            DrawingParameterDimension.PlaneXY
                            ? PixelToGlobeMode.AccurateHeight
                            : PixelToGlobeMode.QuickHeight;
                        Point3D planeXYZPoint = (m_containControl as SceneControl).Scene.PixelToGlobe(locationPoint,
                            pixelToGlobeMode);
                        if (m_textBoxX.Locked == false)
                        {
                            m_textBoxX.Text = planeXYZPoint.X.ToString();
                        }
                        if (m_textBoxY.Locked == false)
                        {
                            m_textBoxY.Text = planeXYZPoint.Y.ToString();
                        }

                        if (m_textBoxZ != null && m_textBoxZ.Locked == false)
                        {
                            m_textBoxZ.Text = planeXYZPoint.Z.ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Places the Point-mode boxes next to the cursor. A box is flipped left or up when it
        /// would cross the container's bottom-right corner in screen coordinates. Other parameter
        /// types are positioned by SetControlValue instead, and any exception here is ignored.
        /// </summary>
        private void MoveToCursor()
        {
            try
            {
                if (m_inputMethod.ParameterType == DrawingParameterType.Point)
                {
                    Point point = Cursor.Position; // 获取当前鼠标的屏幕坐标位置
                    // The container's bottom-right corner in screen coordinates, which is the
                    // limit for both checks.
                    Point maxPoint = m_containControl.PointToScreen(new Point(m_containControl.Width, m_containControl.Height));

                    // 第一个输入框
                    int textboxXs = point.X + m_textBoxX.OffsetX;
                    int textboxYs = point.Y + m_textBoxX.OffsetY;

                    // Horizontal flip, checked per box. With the cursor at x 900, OffsetX 16, a
                    // box width of 120 and a right edge at 1000, 916 + 120 exceeds 1000, so the
                    // box moves to 916 - 16 - 120 - 18 = 762, left of the cursor.
                    if (textboxXs + m_textBoxX.Width > maxPoint.X)
                    {
                        textboxXs = textboxXs - m_textBoxX.OffsetX - m_textBoxX.Width - MOUSE_ICON_WIDTH;
                    }

                    // The vertical flip uses the whole stack height, not this box's height, so all
                    // boxes flip together. With the cursor at y 500, stack height 65 and a bottom
                    // edge at 560, 565 exceeds 560, and the first box moves from 524 to 524 - 65 -
                    // 18 = 441.
                    if (point.Y + m_totalTextboxsHeight > maxPoint.Y)
                    {
                        textboxYs = textboxYs - m_totalTextboxsHeight - MOUSE_ICON_WIDTH;
                    }

                    m_textBoxX.Location = new Point(textboxXs, textboxYs);

                    // 第二个输入框
                    textboxXs = point.X + m_textBoxY.OffsetX;
                    // Same checks for the Y box. Its larger OffsetY keeps it below the X box
                    // whether or not the stack is flipped.
                    textboxYs = point.Y + m_textBoxY.OffsetY;

                    if (textboxXs + m_textBoxY.Width > maxPoint.X)
                    {
                        textboxXs = textboxXs - m_textBoxY.OffsetX - m_textBoxY.Width - MOUSE_ICON_WIDTH;
                    }

                    if (point.Y + m_totalTextboxsHeight > maxPoint.Y)
                    {
                        textboxYs = textboxYs - m_totalTextboxsHeight - MOUSE_ICON_WIDTH;
                    }

                    m_textBoxY.Location = new Point(textboxXs, textboxYs);

                    // Z坐标文本框
                    if (m_textBoxZ != null)
                    {
                        // The Z box exists only in LongLat mode, so it is positioned only when
                        // present.
                        textboxXs = point.X + m_textBoxZ.OffsetX;
                        textboxYs = point.Y + m_textBoxZ.OffsetY;

                        if (textboxXs + m_textBoxZ.Width > maxPoint.X)
                        {
                            textboxXs = textboxXs - m_textBoxZ.OffsetX - m_textBoxZ.Width - MOUSE_ICON_WIDTH;
                        }

                        if (point.Y + m_totalTextboxsHeight > maxPoint.Y)
                        {
                            textboxYs = textboxYs - m_totalTextboxsHeight - MOUSE_ICON_WIDTH;
                        }

                        m_textBoxZ.Location = new Point(textboxXs, textboxYs);
                    }
                }
            }
            catch
            {
                ;
            }
        }

        // 手动进行绘制对象参数的更改后，将更改的值显示到相应的输入控件中
        internal void SetControlValue(GeometryDrawingParameter parameters)
        {
            // Mirrors mouse-driven parameters into the boxes for the current mode, then positions
            // the boxes and draws assistant lines. An unlocked box is overwritten from the
            // parameters, while a locked box replaces the matching parameter with its parsed text.
            // If the current mode's boxes are missing, only the current point is recorded.
            try
            {
                // Recorded first, so that any GetInputParam call below or later computes from this
                // mouse position.
                m_currentPoint2D = parameters.Point2D;
                double value = 0;

                if (m_inputMethod.ParameterType == DrawingParameterType.Point && m_textBoxX != null &&
                    m_textBoxY != null)
                {
                    #region 两个文本框都更改了

                    // If a locked box's text does not parse, the incoming parameter value is left
                    // unchanged.
                    if (m_textBoxX.Locked == false)
                    {
                        m_textBoxX.Text = parameters.X.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxX.Text, out value))
                        {
                            parameters.X = value;
                        }
                    }

                    if (m_textBoxY.Locked == false)
                    {
                        m_textBoxY.Text = parameters.Y.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxY.Text, out value))
                        {
                            parameters.Y = value;
                        }
                    }
                    if (m_textBoxZ != null)
                    {
                        if (m_textBoxZ.Locked == false)
                        {
                            m_textBoxZ.Text = parameters.Z.ToString();
                        }
                        else
                        {
                            if (double.TryParse(m_textBoxZ.Text, out value))
                            {
                                parameters.Z = value;
                            }
                        }
                    }

                    // When any box is locked, the whole parameter set is rebuilt from the box
                    // texts through GetInputParam.
                    if (HasLockedTextBox())
                    {
                        parameters = GetInputParam();
                    }

                    // Point-mode boxes follow the cursor, not the geometry.
                    MoveToCursor();

                    #endregion
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.Length && m_textBoxLength != null &&
                         m_textBoxAngle != null)
                {
                    #region 长度和角度两个输入控件

                    if (m_textBoxLength.Locked == false)
                    {
                        m_textBoxLength.Text = parameters.Length.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxLength.Text, out value))
                        {
                            parameters.Length = value;
                        }
                    }

                    if (m_textBoxAngle.Locked == false)
                    {
                        m_textBoxAngle.Text = parameters.Angle.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxAngle.Text, out value))
                        {
                            parameters.Angle = value;
                        }
                    }

                    // Rebuilding from the texts recomputes Point2D from the base point, length and
                    // angle, so the lines drawn below end at the constrained point. Reassigning
                    // the argument changes only this method's local reference, not the caller's
                    // variable.
                    if (HasLockedTextBox())
                    {
                        parameters = GetInputParam();
                    }

                    // The length box is placed beside the segment from the base point to Point2D,
                    // with an offset of 23. The angle box is placed by the arc from angle 0 to the
                    // current angle.
                    m_textBoxLength.Location = m_assistantLineKit.GetTextBoxLengthLocation(m_inputMethod.BasePoint2D,
                        parameters.Point2D, parameters.Angle, 23);
                    m_textBoxAngle.Location = m_assistantLineKit.GetTextBoxAngleLocation(m_inputMethod.BasePoint2D,
                        parameters.Length, 0, parameters.Angle);

                    // Draws the angle arc and the offset length line that the two boxes sit next
                    // to.
                    m_assistantLineKit.DrawAngleAssisLine(m_inputMethod.BasePoint2D, parameters.Length, 0,
                        parameters.Angle);
                    m_assistantLineKit.DrawLengthAssisLine(m_inputMethod.BasePoint2D, parameters.Point2D,
                        parameters.Angle, 23, false);

                    #endregion
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.ArcRadius && m_textBoxLength != null)
                {
                    #region 半径

                    // Unlike the other modes, radius mode rebuilds only when the locked box's text
                    // parses. An unparseable locked radius leaves the mouse-driven parameters in
                    // use.
                    if (m_textBoxLength.Locked == false)
                    {
                        m_textBoxLength.Text = parameters.Length.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxLength.Text, out value))
                        {
                            parameters.Length = value;

                            parameters = GetInputParam();
                        }
                    }

                    m_textBoxLength.Location = m_assistantLineKit.GetTextBoxLengthLocation(m_inputMethod.BasePoint2D,
                        parameters.Point2D, parameters.Angle, 0);
                    m_assistantLineKit.DrawLengthAssisLine(m_inputMethod.BasePoint2D, parameters.Point2D,
                        parameters.Angle, 0, false);

                    #endregion
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.ArcAngle && m_textBoxAngle != null)
                {
                    #region 角度

                    // A BaseAngle outside 0 to 360 is treated as 0 for placing and drawing, so -1
                    // and 400 both become 0.
                    double baseAngle = m_inputMethod.BaseAngle;
                    if (baseAngle > 360 || baseAngle < 0)
                    {
                        baseAngle = 0;
                    }
                    if (m_textBoxAngle.Locked == false)
                    {
                        m_textBoxAngle.Text = parameters.Angle.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxAngle.Text, out value))
                        {
                            parameters.Angle = value;

                            // GetInputParam adds a positive BaseAngle to the typed angle, so the
                            // rebuilt Point2D lies in the absolute direction while Angle stays
                            // relative.
                            parameters = GetInputParam();
                        }
                    }

                    // The clamped baseAngle and the current Angle are both passed to the toolkit,
                    // for the box location and for the angle arc.
                    m_textBoxAngle.Location = m_assistantLineKit.GetTextBoxAngleLocation(m_inputMethod.BasePoint2D,
                        parameters.Length, baseAngle, parameters.Angle);
                    m_assistantLineKit.DrawAngleAssisLine(m_inputMethod.BasePoint2D, parameters.Length, baseAngle,
                        parameters.Angle);
                    m_assistantLineKit.DrawLengthAssisLine(m_inputMethod.BasePoint2D, parameters.Point2D,
                        parameters.Angle, 0, false);

                    #endregion
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.Rectangle && m_textBoxLength != null &&
                         m_textBoxHeight != null)
                {
                    #region 矩形

                    // Rectangle mode maps width to m_textBoxLength and height to m_textBoxHeight,
                    // with the same locked and unlocked rule as the other modes.
                    if (m_textBoxLength.Locked == false)
                    {
                        m_textBoxLength.Text = parameters.Width.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxLength.Text, out value))
                        {
                            parameters.Width = value;
                        }
                    }

                    if (m_textBoxHeight.Locked == false)
                    {
                        m_textBoxHeight.Text = parameters.Height.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxHeight.Text, out value))
                        {
                            parameters.Height = value;
                        }
                    }

                    if (HasLockedTextBox())
                    {
                        parameters = GetInputParam();
                    }

                    // Two corners that share one coordinate with the base point: basePoint2DX lies
                    // on the horizontal edge and basePoint2DY on the vertical edge. The boxes and
                    // dimension lines attach to these edges.
                    Point2D basePoint2DX = new Point2D(parameters.Point2D.X, m_inputMethod.BasePoint2D.Y);
                    Point2D basePoint2DY = new Point2D(m_inputMethod.BasePoint2D.X, parameters.Point2D.Y);
                    // The offsets change sign with the cursor's side. A point above the base gives
                    // -23 for the width line, a point left of the base gives -23 for the height
                    // line, and otherwise both are 23.
                    double offsetLengthY = 23;
                    if (parameters.Point2D.Y > m_inputMethod.BasePoint2D.Y)
                    {
                        offsetLengthY = -23;
                    }
                    double offsetLengthX = 23;
                    if (parameters.Point2D.X < m_inputMethod.BasePoint2D.X)
                    {
                        offsetLengthX = -23;
                    }

                    // Angle 0 places the width box along the horizontal edge and angle 90 places
                    // the height box along the vertical edge. The two named tags give the drawn
                    // lines separate identities.
                    m_textBoxLength.Location = m_assistantLineKit.GetTextBoxLengthLocation(m_inputMethod.BasePoint2D,
                        basePoint2DX, 0, offsetLengthY);
                    m_textBoxHeight.Location = m_assistantLineKit.GetTextBoxLengthLocation(m_inputMethod.BasePoint2D,
                        basePoint2DY, 90, offsetLengthX);
                    m_assistantLineKit.DrawLengthAssisLine(m_inputMethod.BasePoint2D, basePoint2DX, 0, offsetLengthY,
                        "LengthAssisLineX");
                    m_assistantLineKit.DrawLengthAssisLine(m_inputMethod.BasePoint2D, basePoint2DY, 90,
                        offsetLengthX, "LengthAssisLineY");

                    #endregion
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.FixedRectangle && m_textBoxLength != null &&
                         m_textBoxHeight != null)
                {
                    #region 固定矩形

                    // FixedRectangle uses the same layout as Rectangle, except that the two boxes
                    // carry the X and Y offsets.
                    if (m_textBoxLength.Locked == false)
                    {
                        m_textBoxLength.Text = parameters.OffsetX.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxLength.Text, out value))
                        {
                            parameters.OffsetX = value;
                        }
                    }

                    if (m_textBoxHeight.Locked == false)
                    {
                        m_textBoxHeight.Text = parameters.OffsetY.ToString();
                    }
                    else
                    {
                        if (double.TryParse(m_textBoxHeight.Text, out value))
                        {
                            parameters.OffsetY = value;
                        }
                    }

                    if (HasLockedTextBox())
                    {
                        parameters = GetInputParam();
                    }

                    Point2D basePoint2DX = new Point2D(parameters.Point2D.X, m_inputMethod.BasePoint2D.Y);
                    Point2D basePoint2DY = new Point2D(m_inputMethod.BasePoint2D.X, parameters.Point2D.Y);
                    double offsetLengthY = 23;
                    if (parameters.Point2D.Y > m_inputMethod.BasePoint2D.Y)
                    {
                        offsetLengthY = -23;
                    }
                    double offsetLengthX = 23;
                    if (parameters.Point2D.X < m_inputMethod.BasePoint2D.X)
                    {
                        offsetLengthX = -23;
                    }

                    m_textBoxLength.Location = m_assistantLineKit.GetTextBoxLengthLocation(m_inputMethod.BasePoint2D,
                        basePoint2DX, 0, offsetLengthY);
                    m_textBoxHeight.Location = m_assistantLineKit.GetTextBoxLengthLocation(m_inputMethod.BasePoint2D,
                        basePoint2DY, 90, offsetLengthX);
                    m_assistantLineKit.DrawLengthAssisLine(m_inputMethod.BasePoint2D, basePoint2DX, 0, offsetLengthY,
                        "LengthAssisLineX");
                    m_assistantLineKit.DrawLengthAssisLine(m_inputMethod.BasePoint2D, basePoint2DY, 90,
                        offsetLengthX, "LengthAssisLineY");

                    #endregion
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #region 文本框相关内置方法

        /// <summary>
        /// Tab and Shift+Tab move focus between the boxes and Enter raises Inputed. Each of these
        /// is marked handled; any other key is passed back unhandled.
        /// </summary>
        private void textBox_CommandKeyPressed(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            if (e.KeyData == Keys.Tab)
            {
                SetTextBoxFocus(false);
            }
            else if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                SetTextBoxFocus(true);
            }
            else if (e.KeyData == Keys.Enter)
            {
                SendInputedEvent();
            }
            else
            {
                e.Handled = false;
            }
        }

        //当输入框的输入内容改变时，根据输入的内容重画几何对象
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // ParameterChanged is raised only when the changed box has focus and holds a
            // non-empty, parseable number, and it is raised with a null sender. Text that
            // SetControlValue writes into an unfocused box raises nothing, and neither does a
            // partial entry such as "-".
            try
            {
                double value = 0;
                TextBox textBox = sender as TextBox;
                if (textBox.Focused && textBox.Text != string.Empty && double.TryParse(textBox.Text, out value))
                {
                    if (ParameterChanged != null)
                    {
                        ParameterChanged(null, new EventArgs());
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        //根据输入文本框中的输入，生成绘制对象的参数
        internal GeometryDrawingParameter GetInputParam()
        {
            // Builds a new parameter object from the box texts for the current mode. If a required
            // text does not parse or the mode's conditions are not met, the returned object keeps
            // its defaults. Several modes also use m_currentPoint2D from SetControlValue.
            GeometryDrawingParameter parameters = new GeometryDrawingParameter();
            if (m_inputMethod.ParameterType == DrawingParameterType.Point && m_textBoxX != null && m_textBoxY != null)
            {
                double value = 0;
                double x2 = 0;
                double y2 = 0;

                // X and Y must both parse. Point3D is set only when a Z box exists and its text
                // parses; otherwise only the 2D values are filled.
                if (double.TryParse(m_textBoxX.Text, out x2) && double.TryParse(m_textBoxY.Text, out y2))
                {
                    parameters.X = x2;
                    parameters.Y = y2;
                    parameters.Point2D = new Point2D(x2, y2);

                    if (m_textBoxZ != null)
                    {
                        if (double.TryParse(this.m_textBoxZ.Text, out value))
                        {
                            parameters.Point3D = new Point3D(x2, y2, value);
                        }
                    }
                }
            }
            else if (m_inputMethod.ParameterType == DrawingParameterType.Length &&
                     m_inputMethod.BasePoint2D != Point2D.Empty)
            {
                double length = 0;
                double angle = 0;

                // The toolkit computes the end point from the base point, the length and the
                // angle.
                if (double.TryParse(m_textBoxLength.Text, out length) && double.TryParse(m_textBoxAngle.Text, out angle))
                {
                    parameters.Length = length;
                    parameters.Angle = angle;
                    parameters.Point2D = DrawingToolkit.GetPoint2D(m_inputMethod.BasePoint2D, length, angle);
                }
            }
            else if (m_inputMethod.ParameterType == DrawingParameterType.ArcRadius &&
                     m_inputMethod.BasePoint2D != Point2D.Empty && m_textBoxLength != null)
            {
                double length = 0;
                double angle = 0;

                // The radius comes from the box. The direction is BaseAngle when it lies within 0
                // to 360; otherwise it is the angle from the base point to the last mouse point.
                if (double.TryParse(m_textBoxLength.Text, out length))
                {
                    double baseAngle = m_inputMethod.BaseAngle;
                    if (baseAngle > 360 || baseAngle < 0)
                    {
                        angle = DrawingToolkit.GetAngle(m_inputMethod.BasePoint2D, m_currentPoint2D);
                    }
                    else
                    {
                        angle = baseAngle;
                    }

                    parameters.Length = length;
                    parameters.Angle = angle;
                    parameters.Point2D = DrawingToolkit.GetPoint2D(m_inputMethod.BasePoint2D, length, angle);
                }
            }
            else if (m_inputMethod.ParameterType == DrawingParameterType.ArcAngle &&
                     m_inputMethod.BasePoint2D != Point2D.Empty)
            {
                double length = 0;
                double angle = 0;
                if (double.TryParse(m_textBoxAngle.Text, out angle))
                {
                    // The arc length is the distance from the base point to the last mouse point,
                    // and Angle keeps the typed value.
                    length = DrawingToolkit.GetLength(m_inputMethod.BasePoint2D, m_currentPoint2D);
                    parameters.Length = length;
                    parameters.Angle = angle;

                    // 应该是以设置的角度为基准,而不是列表第一个.
                    if (m_inputMethod.BaseAngle > 0)
                    {
                        // A positive BaseAngle shifts the typed angle, wrapping once above 360.
                        // Typed 300 with BaseAngle 90 gives 390, then 30, so the end point is
                        // placed at 30 while Angle still reports 300.
                        angle = angle + m_inputMethod.BaseAngle;

                        if (angle > 360)
                        {
                            angle = angle - 360;
                        }
                    }

                    parameters.Point2D = DrawingToolkit.GetPoint2D(m_inputMethod.BasePoint2D, length, angle);
                }
            }
            else if (m_inputMethod.ParameterType == DrawingParameterType.Rectangle &&
                     m_inputMethod.BasePoint2D != Point2D.Empty)
            {
                double x = 0;
                double y = 0;
                Point2D pointOrigin = m_inputMethod.BasePoint2D;
                double basePointX = pointOrigin.X;
                Point2D pointOrigin1 = m_inputMethod.BasePoint2D;
                double basePointY = pointOrigin1.Y;
                double width = 0;
                double height = 0;

                if (double.TryParse(m_textBoxLength.Text, out width) && double.TryParse(m_textBoxHeight.Text, out height))
                {
                    // Width and height are applied toward the cursor's side of the base point.
                    // With base (10, 20), mouse at (5, 30), width 4 and height 3, x is 10 - 4 = 6
                    // and y is 20 + 3 = 23. A mouse exactly on a base coordinate counts as the
                    // negative side.
                    if (m_currentPoint2D.X > basePointX)
                    {
                        x = basePointX + width;
                    }
                    else
                    {
                        x = basePointX - width;
                    }

                    if (m_currentPoint2D.Y > basePointY)
                    {
                        y = basePointY + height;
                    }
                    else
                    {
                        y = basePointY - height;
                    }

                    parameters.Width = width;
                    parameters.Height = height;
                    parameters.Point2D = new Point2D(x, y);
                }
            }
            else if (m_inputMethod.ParameterType == DrawingParameterType.FixedRectangle &&
                     m_inputMethod.BasePoint2D != Point2D.Empty)
            {
                double x = 0;
                double y = 0;
                Point2D pointOrigin = m_inputMethod.BasePoint2D;
                double basePointX = pointOrigin.X;
                double basePointY = m_inputMethod.BasePoint2D.Y;
                double width = 0;
                double height = 0;

                if (double.TryParse(m_textBoxLength.Text, out width) && double.TryParse(m_textBoxHeight.Text, out height))
                {
                    // Offsets are added as typed, whatever the mouse position: base (10, 20) with
                    // offsets 4 and -3 gives (14, 17).
                    x = basePointX + width;
                    y = basePointY + height;
                    parameters.Width = width;
                    parameters.Height = height;
                    parameters.Point2D = new Point2D(x, y);
                }
            }

            return parameters;
        }

        #endregion

        /// <summary>
        /// Runs when Enter is pressed in a box. Any exception raised while firing Inputed,
        /// including one thrown by a handler, is written to the application output.
        /// </summary>
        private void SendInputedEvent()
        {
            try
            {
                Inputed(this, new EventArgs());
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 设置文本框的焦点
        internal void SetTextBoxFocus(bool isBack)
        {
            try
            {
                // In Point mode the focus order depends on the dimension. PlaneXY toggles between
                // X and Y and ignores isBack.
                if (m_inputMethod.ParameterType == DrawingParameterType.Point)
                {
                    if (m_inputMethod.ParameterDimension == DrawingParameterDimension.PlaneXY)
                    {
                        if (m_textBoxX.TextBox.Focused)
                        {
                            m_textBoxY.TextBox.Focus();
                        }
                        else
                        {
                            m_textBoxX.TextBox.Focus();
                        }
                    }
                    else if (m_inputMethod.ParameterDimension == DrawingParameterDimension.LongLat)
                    {
                        // LongLat cycles X, Y, Z going forward and X, Z, Y going back. When Z or
                        // no box has focus, forward goes to X and back goes to Y.
                        if (m_textBoxX.TextBox.Focused)
                        {
                            if (isBack)
                            {
                                m_textBoxZ.TextBox.Focus();
                            }
                            else
                            {
                                m_textBoxY.TextBox.Focus();
                            }
                        }
                        else if (m_textBoxY.TextBox.Focused)
                        {
                            if (isBack)
                            {
                                m_textBoxX.TextBox.Focus();
                            }
                            else
                            {
                                m_textBoxZ.TextBox.Focus();
                            }
                        }
                        else
                        {
                            if (isBack)
                            {
                                m_textBoxY.TextBox.Focus();
                            }
                            else
                            {
                                m_textBoxX.TextBox.Focus();
                            }
                        }
                    }
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.Length)
                {
                    // Length mode toggles between the length and angle boxes in both directions.
                    if (m_textBoxLength.TextBox.Focused)
                    {
                        m_textBoxAngle.TextBox.Focus();
                    }
                    else
                    {
                        m_textBoxLength.TextBox.Focus();
                    }
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.ArcRadius)
                {
                    // Single-box modes only make sure their one box has focus.
                    if (!m_textBoxLength.TextBox.Focused)
                    {
                        m_textBoxLength.TextBox.Focus();
                    }
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.ArcAngle)
                {
                    if (!m_textBoxAngle.TextBox.Focused)
                    {
                        m_textBoxAngle.TextBox.Focus();
                    }
                }
                else if (m_inputMethod.ParameterType == DrawingParameterType.Rectangle ||
                         m_inputMethod.ParameterType == DrawingParameterType.FixedRectangle)
                {
                    // Both rectangle modes toggle between their two boxes in both directions.
                    if (m_textBoxLength.TextBox.Focused)
                    {
                        m_textBoxHeight.TextBox.Focus();
                    }
                    else
                    {
                        m_textBoxLength.TextBox.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #region 绘制对象操作辅助方法

        /// <summary>
        /// Clears the lock flag on every existing box, so SetControlValue writes mouse-driven
        /// values into all of them again. EnableKeyboardInput calls it before any rebuild.
        /// </summary>
        internal void UnlockTextBoxs()
        {
            try
            {
                if (m_textBoxX != null)
                {
                    m_textBoxX.Locked = false;
                }
                if (m_textBoxY != null)
                {
                    m_textBoxY.Locked = false;
                }

                if (m_textBoxZ != null)
                {
                    m_textBoxZ.Locked = false;
                }
                if (m_textBoxLength != null)
                {
                    m_textBoxLength.Locked = false;
                }
                if (m_textBoxHeight != null)
                {
                    m_textBoxHeight.Locked = false;
                }
                if (m_textBoxAngle != null)
                {
                    m_textBoxAngle.Locked = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// True when at least one existing box is locked. SetControlValue uses it to decide whether
        /// to rebuild the parameters from the box texts.
        /// </summary>
        internal bool HasLockedTextBox()
        {
            bool result = false;
            if ((m_textBoxX != null && m_textBoxX.Locked == true) ||
                (m_textBoxY != null && m_textBoxY.Locked == true) ||
                (m_textBoxZ != null && m_textBoxZ.Locked == true) ||
                (m_textBoxLength != null && m_textBoxLength.Locked == true) ||
                (m_textBoxHeight != null && m_textBoxHeight.Locked == true) ||
                (m_textBoxAngle != null && m_textBoxAngle.Locked == true))
            {
                result = true;
            }

            return result;
        }

        #endregion
    }
}
